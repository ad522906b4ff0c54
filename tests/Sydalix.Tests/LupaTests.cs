/*
 * Checks what the lens shows on screen over a known red and blue pattern, and the geometry behind
 * it. This covers the lens dialog, fixed and movable containers, how the source origin follows the
 * pointer, and when the text caret is tracked instead of the mouse.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Sydalix.Tests
{
	public class LupaTests
	{
		/// <summary>A form at 100,300 of 200 by 200: red on the left half, blue on the right.</summary>
		private static Form Patron()
		{
			// Red covers x 100 to 199 and the blue panel covers x 200 to 299, with y from 300 to
			// 499.
			Form patron = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 300, 200, 200), BackColor = Color.Red };
			patron.Controls.Add(new Panel { Bounds = new Rectangle(100, 0, 100, 200), BackColor = Color.Blue });
			patron.Show();
			return patron;
		}

		private static Color PixelDeLaLupa(int x, int y)
		{
			// The wait lets the lens repaint before its area is captured.
			Ui.Espera(300);
			using (Bitmap lupa = Ui.Pantalla(FormLupa.Instance.Bounds))
				return lupa.GetPixel(x, y);
		}

		[Fact]
		public void LaLupaAmplia_SigueAlRaton_EInvierteLosColores()
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				FormPrincipal principal = Ui.Principal();
				Patron();
				Cursor.Position = new Point(200, 400);
				Ui.Pulsa(principal, "btnEnableMagnifier");
				Size dim = Magnificador.Instance.Contenedor.Dimension;
				// At factor 2 the lens shows a source area half its size, centred on the cursor.
				// The origin is therefore the cursor minus a quarter of the lens size.
				Point origen = new Point(200 - dim.Width / 4, 400 - dim.Height / 4);

				// the points 150,350 (red) and 250,350 (blue), magnified twice from the origin
				Assert.Equal(Color.Red.ToArgb(), PixelDeLaLupa((150 - origen.X) * 2, (350 - origen.Y) * 2).ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), PixelDeLaLupa((250 - origen.X) * 2, (350 - origen.Y) * 2).ToArgb());

				// without smoothing the red and blue edge at 200 stays hard
				Assert.Equal(Color.Red.ToArgb(), PixelDeLaLupa((200 - origen.X) * 2 - 1, (350 - origen.Y) * 2).ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), PixelDeLaLupa((200 - origen.X) * 2, (350 - origen.Y) * 2).ToArgb());

				Cursor.Position = new Point(300, 400);
				// Moving the cursor 100 px right moves the origin 100 source px, so every point
				// appears 200 lens px further left.
				Assert.Equal(Color.Blue.ToArgb(), PixelDeLaLupa((250 - origen.X) * 2 - 200, (350 - origen.Y) * 2).ToArgb());
				// the lens's outermost column shows 140,350 (red), not darkened
				Assert.Equal(Color.Red.ToArgb(), PixelDeLaLupa(0, (350 - origen.Y) * 2).ToArgb());

				Controlador.Instance.SetInverseColor();
				// Inverting blue (0, 0, 255) gives (255, 255, 0), which is yellow.
				Assert.Equal(Color.Yellow.ToArgb(), PixelDeLaLupa((250 - origen.X) * 2 - 200, (350 - origen.Y) * 2).ToArgb());

				// with smoothing the red and blue edge at 200 is blended
				Controlador.Instance.SetSmoothing(true);
				// The edge now sits 200 lens px further left. Both sides are inverted, yet a
				// blended pixel between them still has R and B below 255.
				Color borde = PixelDeLaLupa((200 - origen.X - 100) * 2 - 1, (350 - origen.Y) * 2);
				Assert.True(borde.R < 255 && borde.B < 255, borde.ToString());
			});
		}

		[Fact]
		public void ElDialogoDeLupaAplicaConAceptarYNadaConCancelar()
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				FormPrincipal principal = Ui.Principal();
				// A single Aceptar applies the movable lens, smoothing and inversion together.
				Ui.AlAbrir<FormTipoContenedor>(f => {
					Ui.Busca<RadioButton>(f, "rbLupaMovil").Checked = true;
					Ui.Pulsa(f, "btnLupa");
					Ui.Busca<CheckBox>(f, "chkSuavizado").Checked = true;
					Ui.Busca<CheckBox>(f, "chkInversionColor").Checked = true;
					Ui.Pulsa(f, "botonAceptar");
				});
				Ui.Pulsa(principal, "btnContainer");

				Assert.IsType<ContLupa>(Magnificador.Instance.Contenedor);
				Assert.True(Magnificador.Instance.Alisado);
				Assert.True(Magnificador.Instance.InverseColor);

				Ui.AlAbrir<FormTipoContenedor>(f => {
					Ui.Busca<RadioButton>(f, "rbLupaFija").Checked = true;
					Ui.Pulsa(f, "btnFijaArriba");
					Ui.Busca<CheckBox>(f, "chkSuavizado").Checked = false;
					Ui.Pulsa(f, "botonCancelar");
				});
				Ui.Pulsa(principal, "btnContainer");

				// Cancelar left both the container and smoothing as they were.
				Assert.IsType<ContLupa>(Magnificador.Instance.Contenedor);
				Assert.True(Magnificador.Instance.Alisado);

				// a switch of group with no button pressed applies that group's choice
				Ui.AlAbrir<FormTipoContenedor>(f => {
					Ui.Busca<RadioButton>(f, "rbLupaFija").Checked = true;
					Ui.Pulsa(f, "botonAceptar");
				});
				Ui.Pulsa(principal, "btnContainer");

				Assert.IsType<ContPantallaCompleta>(Magnificador.Instance.Contenedor);
			});
		}

		[Fact]
		public void LosContenedoresFijosOcupanSuParteDeLaPantalla()
		{
			Ui.Run(() => {
				Rectangle p = Screen.PrimaryScreen.Bounds;
				var fabrica = FactoriaTiposContenedor.Instance;
				// Factory ids map to screen zones: 1 is the whole screen, 4 the top half, 5 the
				// bottom half, 6 the right half and 7 the left half.
				Assert.Equal(p, Zona(fabrica.GetContenedor(1)));
				Assert.Equal(new Rectangle(0, 0, p.Width, p.Height / 2), Zona(fabrica.GetContenedor(4)));
				Assert.Equal(new Rectangle(0, p.Height / 2, p.Width, p.Height / 2), Zona(fabrica.GetContenedor(5)));
				Assert.Equal(new Rectangle(p.Width / 2, 0, p.Width / 2, p.Height), Zona(fabrica.GetContenedor(6)));
				Assert.Equal(new Rectangle(0, 0, p.Width / 2, p.Height), Zona(fabrica.GetContenedor(7)));

				ContenedorImagenAmpliada fija = fabrica.GetContenedor(6);
				// A fixed container ignores Resituar and keeps its zone.
				fija.Resituar(10, 10);
				Assert.False(fija.Dinamico);
				Assert.Equal(new Rectangle(p.Width / 2, 0, p.Width / 2, p.Height), Zona(fija));
			});
		}

		private static Rectangle Zona(ContenedorImagenAmpliada contenedor)
		{
			return new Rectangle(contenedor.Posicion, contenedor.Dimension);
		}

		[Fact]
		public void LaLupaMovilSeCentraEnElRatonSinSalirDeLaPantalla()
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				Rectangle p = Screen.PrimaryScreen.Bounds;
				Magnificador.Instance.Contenedor = new ContLupa();
				ContenedorImagenAmpliada lupa = Magnificador.Instance.Contenedor;

				lupa.Resituar(400, 500);
				// The movable lens is 300 px square here, so 400 - 150 = 250 and 500 - 150 = 350
				// centre it on the pointer.
				Assert.Equal(new Point(250, 350), lupa.Posicion);
				lupa.Resituar(10, 20);
				// Near the top-left corner the lens is clamped at 0, 0, and near the bottom-right
				// at the screen size minus 300.
				Assert.Equal(new Point(0, 0), lupa.Posicion);
				lupa.Resituar(p.Width - 5, p.Height - 5);
				Assert.Equal(new Point(p.Width - 300, p.Height - 300), lupa.Posicion);
			});
		}

		[Fact]
		public void EnModoMargenesLaLupaMovilSoloSeMueveAlSalirDeLaBanda()
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				Magnificador.Instance.Pointer.AlineaCentrado = false;
				Magnificador.Instance.Contenedor = new ContLupa();
				ContenedorImagenAmpliada lupa = Magnificador.Instance.Contenedor;
				lupa.Posicion = new Point(300, 300);

				// band of 0.2: from 60 to 240 px inside the lens
				lupa.Resituar(400, 500);
				// Pointer 400, 500 sits at 100, 200 inside the lens, which is within the band, so
				// the lens stays put.
				Assert.Equal(new Point(300, 300), lupa.Posicion);
				lupa.Resituar(340, 560);
				// Pointer 340, 560 sits at 40, 260: that is 20 px left of 60 and 20 px beyond 240,
				// so the lens moves 20 left and 20 down.
				Assert.Equal(new Point(280, 320), lupa.Posicion);
			});
		}

		[Fact]
		public void ElOrigenDeLaImagenFuenteSeCentraYSeAjustaALaPantalla()
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				Rectangle p = Screen.PrimaryScreen.Bounds;
				Magnificador magnificador = Magnificador.Instance;
				Size dim = magnificador.Contenedor.Dimension;

				// The origin is the pointer minus a quarter of the lens size, clamped at 0 and at
				// the screen size minus the half-size source area.
				Assert.Equal(new Point(400 - dim.Width / 4, 500 - dim.Height / 4), magnificador.SetOrigenImagenFuente(400, 500));
				Assert.Equal(Point.Empty, magnificador.SetOrigenImagenFuente(5, 5));
				Assert.Equal(new Point(p.Width - dim.Width / 2, p.Height - dim.Height / 2), magnificador.SetOrigenImagenFuente(p.Width, p.Height));
			});
		}

		[Fact]
		public void EnModoMargenesElOrigenSoloSeMueveAlSalirDeLaRegionInterior()
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				Magnificador magnificador = Magnificador.Instance;
				magnificador.Pointer.AlineaCentrado = false;
				magnificador.Contenedor = new ContLupa();
				// the first origin is centred: 400 - 300 / 4, 500 - 300 / 4
				magnificador.Repintar(400, 500, false);

				// the margin is 300 * 0.2 / 2 = 30 source px: the inner region runs from 355 to 445
				Assert.Equal(new Point(325, 425), magnificador.SetOrigenImagenFuente(410, 510));
				// Pointer 410, 510 lies inside the region, so the origin stays. Here x 500 is 55
				// past 445, so x moves to 325 + 55 = 380, and the y edges are 455 and 545.
				Assert.Equal(new Point(380, 425), magnificador.SetOrigenImagenFuente(500, 510));
				// Here y 430 is 25 above 455, so y moves to 425 - 25 = 400 while x stays.
				Assert.Equal(new Point(325, 400), magnificador.SetOrigenImagenFuente(410, 430));
			});
		}

		[Fact]
		public void ElCursorDeTextoQueSeMueveVaAntesQueElRaton()
		{
			Ui.Run(() => {
				Ui.Reiniciar();
				Form editor = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 300, 300, 100) };
				TextBox texto = new TextBox { Location = new Point(10, 10), Width = 250 };
				editor.Controls.Add(texto);
				Cursor.Position = new Point(200, 330);
				editor.Show();
				texto.Focus();
				Ui.Espera(200);
				Controlador controlador = Controlador.Instance;
				// This first call's result is not checked; it comes before the caret moves.
				controlador.UpdatePosition();

				texto.Text = "Hola";
				texto.SelectionStart = 4;
				Cursor.Position = new Point(210, 340);
				Point caret = texto.PointToScreen(texto.GetPositionFromCharIndex(4));
				Assert.NotEqual(Point.Empty, caret);

				// Right after the caret moves, its position wins over the moved mouse. With the
				// caret still, the next call returns the mouse position.
				Assert.Equal(caret, controlador.UpdatePosition());
				Assert.Equal(new Point(210, 340), controlador.UpdatePosition());
			});
		}
	}
}
