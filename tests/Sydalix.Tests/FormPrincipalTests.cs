/*
 * Drives the main window through its buttons and menus: the start-up factor, switching the lens on
 * and off, stepping the zoom, the About box and exiting.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Sydalix.Tests
{
	public class FormPrincipalTests
	{
		[Fact]
		public void ArrancaConFactorDosYSusMenus()
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				FormPrincipal principal = Ui.Principal();

				// Numbers are compared through ToString, so the decimal separator follows the
				// current culture.
				Assert.Equal(2.ToString(), Ui.Busca<Label>(principal, "tbFactor").Text);
				Assert.Equal(new[] { "&Archivo", "&Lupa", "&Ratón", "A&yuda" },
				             principal.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
			});
		}

		[Fact]
		public void ActivarMuestraLaLupaYApagarLaOculta()
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				FormPrincipal principal = Ui.Principal();
				Button boton = Ui.Busca<Button>(principal, "btnEnableMagnifier");

				boton.PerformClick();
				Ui.Espera(200);
				Assert.True(FormLupa.Instance.Visible);
				Assert.Equal("Apagar", boton.Text);
				// The lens form takes exactly the container's position and size.
				Assert.Equal(new System.Drawing.Rectangle(Magnificador.Instance.Contenedor.Posicion, Magnificador.Instance.Contenedor.Dimension), FormLupa.Instance.Bounds);

				boton.PerformClick();
				Assert.False(FormLupa.Instance.Visible);
				Assert.Equal("Encender", boton.Text);
			});
		}

		[Fact]
		public void ElZoomSubeYBajaPorLosMismosPasos()
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				FormPrincipal principal = Ui.Principal();
				Label etiqueta = Ui.Busca<Label>(principal, "tbFactor");
				// The steps go up by a quarter as far as 3, then by whole units from 3 to 16.
				double[] pasos = { 1, 1.25, 1.5, 1.75, 2, 2.25, 2.5, 2.75, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };

				// Starting from 2, the last four reversed steps are 1.75, 1.5, 1.25 and 1. The
				// extra 1 checks that pressing at the bottom stays at 1.
				foreach (double paso in pasos.Reverse().Skip(pasos.Length - 4).Concat(new double[] { 1 })) {
					Ui.Pulsa(principal, "btnSubstractFactor");
					Assert.Equal(paso.ToString(), etiqueta.Text);
				}
				// Goes upwards from 1 through every step to 16, and then one more press must stay
				// at 16.
				foreach (double paso in pasos.Skip(1).Concat(new double[] { 16 })) {
					Ui.Pulsa(principal, "btnAddFactor");
					Assert.Equal(paso.ToString(), etiqueta.Text);
				}
				foreach (double paso in pasos.Reverse().Skip(1)) {
					Ui.Pulsa(principal, "btnSubstractFactor");
					Assert.Equal(paso.ToString(), etiqueta.Text);
				}
			});
		}

		[Fact]
		public void AcercaDeSeAbreYAceptarLaCierra()
		{
			Ui.Run(() => {
				FormPrincipal principal = Ui.Principal();
				bool abierta = false;
				// The handler runs when the About box opens and presses its Aceptar button.
				Ui.AlAbrir<FormAcercaDe>(f => { abierta = true; Ui.Pulsa(f, "botonAceptar"); });

				Ui.Menu(principal, "Acerca &de ...").PerformClick();

				Assert.True(abierta);
				Assert.Empty(Application.OpenForms.OfType<FormAcercaDe>());
			});
		}

		[Fact]
		public void SalirQuitaLaLupaYDevuelveElSuavizado()
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				// Font smoothing is read before the lens turns it off, so the test can check that
				// exit restores that value.
				bool suavizado = Soporte.Soporte.Instance.GetFontSmoothing();
				FormPrincipal principal = Ui.Principal();
				Ui.Pulsa(principal, "btnEnableMagnifier");
				FormLupa lupa = FormLupa.Instance;
				Assert.False(Soporte.Soporte.Instance.GetFontSmoothing());

				Ui.Menu(principal, "&Salir").PerformClick();

				Assert.True(principal.IsDisposed);
				Assert.True(lupa.IsDisposed);
				Assert.False(Magnificador.Instance.Activo);
				Assert.Equal(suavizado, Soporte.Soporte.Instance.GetFontSmoothing());
			});
		}
	}
}
