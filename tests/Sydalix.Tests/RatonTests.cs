/*
 * Checks that the pointer dialog opens showing the current values and applies them only with
 * Aceptar. It also checks that the colour combo places an unlisted colour in its first slot, and
 * that each guide type paints at its own offset from the pointer.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Sydalix.Tests
{
	public class RatonTests
	{
		[Fact]
		public void ElDialogoDelRatonAplicaConAceptar()
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				FormPrincipal principal = Ui.Principal();
				Ui.AlAbrir<FormPersonalizarAspectoRaton>(f => {
					Ui.Busca<RadioButton>(f, "rbPersonalizado").Checked = true;
					Ui.Busca<NumericUpDown>(f, "nudTamanyo").Value = 4;
					Ui.Busca<CheckBox>(f, "chkGuias").Checked = true;
					Ui.Busca<ComboBox>(f, "cbTipo").SelectedIndex = 1;
					// Index 3 of the colour list is blue.
					Ui.Busca<ComboBox>(f, "cbColor").SelectedIndex = 3;
					Ui.Busca<NumericUpDown>(f, "nudGrosor").Value = 3;
					Ui.Pulsa(f, "botonAceptar");
				});
				Ui.Pulsa(principal, "btnPointer");

				Pointer pointer = Magnificador.Instance.Pointer;
				Assert.False(pointer.PorDefecto);
				Assert.Equal(4, pointer.Tamanyo);
				Assert.True(pointer.Localizador.Activo);
				Assert.Equal(1, pointer.Localizador.Tipo);
				Assert.Equal(Color.Blue, pointer.Localizador.Borde.Color);
				Assert.Equal(3, pointer.Localizador.Borde.Grosor);
			});
		}

		[Fact]
		public void ElDialogoDelRatonMuestraLoActualYCancelarNoCambiaNada()
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				FormPrincipal principal = Ui.Principal();
				Pointer pointer = Magnificador.Instance.Pointer;
				pointer.Localizador.Activo = true;
				pointer.Localizador.Tipo = 4;
				pointer.Localizador.Borde = new Borde(Color.Green, 2);
				Ui.AlAbrir<FormPersonalizarAspectoRaton>(f => {
					Assert.True(Ui.Busca<RadioButton>(f, "rbPorDefecto").Checked);
					// With a default pointer, the size shown is the start-up factor, 2.
					Assert.Equal(2, Ui.Busca<NumericUpDown>(f, "nudTamanyo").Value);
					Assert.True(Ui.Busca<CheckBox>(f, "chkGuias").Checked);
					Assert.Equal(4, Ui.Busca<ComboBox>(f, "cbTipo").SelectedIndex);
					Assert.Equal(Color.Green, Ui.Busca<ComboBox>(f, "cbColor").SelectedItem);
					Assert.Equal(2, Ui.Busca<NumericUpDown>(f, "nudGrosor").Value);
					Ui.Busca<RadioButton>(f, "rbPersonalizado").Checked = true;
					Ui.Busca<CheckBox>(f, "chkGuias").Checked = false;
					Ui.Busca<ComboBox>(f, "cbColor").SelectedIndex = 1;
					Ui.Pulsa(f, "botonCancelar");
				});
				Ui.Pulsa(principal, "btnPointer");

				// Cancelar left the default size, the guides and their colour untouched.
				Assert.True(pointer.PorDefecto);
				Assert.True(pointer.Localizador.Activo);
				Assert.Equal(Color.Green, pointer.Localizador.Borde.Color);
			});
		}

		[Fact]
		public void UnColorFueraDeLaListaOcupaElPrimerHueco()
		{
			Ui.Run(() => {
				Form form = new Form();
				ComboBox caja = new ComboBox();
				form.Controls.Add(caja);
				ColorComboAgent agente = new ColorComboAgent(caja);
				form.Show();

				agente.Color = Color.Orange;
				// Orange is not among the combo's colours, so it takes index 0 and reads back
				// unchanged.
				Assert.Equal(0, caja.SelectedIndex);
				Assert.Equal(Color.Orange, agente.Color);

				caja.SelectedIndex = 4;
				Assert.Equal(Color.Yellow, agente.Color);
				caja.SelectedIndex = 0;
				// Index 4 is yellow, and returning to 0 gives orange again, so the first slot
				// keeps the extra colour.
				Assert.Equal(Color.Orange, agente.Color);
			});
		}

		/// <summary>
		/// Each row gives a guide type and the offset from 200, 200 where red must appear: 60 right
		/// for type 0, 100 left for type 1, 190 left for type 2, 30 up for type 3, and 30 right and
		/// 10 down for type 4.
		/// </summary>
		[Theory]
		[InlineData(0, 60, 0)]
		[InlineData(1, -100, 0)]
		[InlineData(2, -190, 0)]
		[InlineData(3, 0, -30)]
		[InlineData(4, 30, 10)]
		public void CadaTipoDeGuiaSePintaAlrededorDelPuntero(int tipo, int dx, int dy)
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				Localizadores guias = new Localizadores { Tipo = tipo, Borde = new Borde(Color.Red, 3) };
				using (Bitmap lienzo = new Bitmap(400, 400))
				using (Graphics g = Graphics.FromImage(lienzo)) {
					guias.PintaGuias(g, 200, 200);

					Assert.Equal(Color.Red.ToArgb(), lienzo.GetPixel(200 + dx, 200 + dy).ToArgb());
					// A new Bitmap starts fully transparent, so alpha 0 at 250, 250 shows the
					// guide drew nothing there.
					Assert.Equal(0, lienzo.GetPixel(250, 250).A);
				}
			});
		}
	}
}
