/*
 * Checks that saving writes the two settings files and that loading restores every magnifier,
 * pointer and guide option. It also checks that loading with no files shows two notices and
 * changes nothing. Each test first points the configuration at a new temporary folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Sydalix.Tests
{
	public class ConfiguracionTests
	{
		/// <summary>A Configuration whose files go to a new empty folder.</summary>
		private static string CarpetaNueva()
		{
			// A random folder name keeps each run's files apart. XDG_CONFIG_HOME is set before a
			// new Configuration is installed, and the files are then expected in its sydalix
			// subfolder.
			string carpeta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", carpeta);
			Ui.Poner(typeof(Configuration), "_instance", new Configuration());
			return Path.Combine(carpeta, "sydalix");
		}

		[Fact]
		public void LoGuardadoVuelveAlCargar()
		{
			Ui.Run(() => {
				string carpeta = CarpetaNueva();
				Ui.Reiniciar();
				FormPrincipal principal = Ui.Principal();
				Magnificador m = Magnificador.Instance;
				m.Factor = 4;
				m.Contenedor = new ContLupa();
				m.InverseColor = true;
				m.Alisado = true;
				m.Focus.Seguimiento = false;
				m.Pointer.PorDefecto = false;
				m.Pointer.Tamanyo = 3;
				m.Pointer.AlineaCentrado = false;
				m.Pointer.AlineaMargenes = 0.1;
				m.Pointer.RestringirMovimiento = false;
				m.Pointer.Localizador.Activo = true;
				m.Pointer.Localizador.Tipo = 2;
				m.Pointer.Localizador.Borde = new Borde(Color.FromArgb(10, 20, 30), 5);
				// The magnifier is switched on before saving, so the loaded state can be checked
				// as active.
				Ui.Pulsa(principal, "btnEnableMagnifier");

				Ui.Menu(principal, "&Guardar configuración").PerformClick();
				Assert.Equal(new[] { "privateSettings.xml", "publicSettings.xml" }, Directory.GetFiles(carpeta).Select(Path.GetFileName).OrderBy(n => n));

				Ui.Reiniciar();
				Ui.Menu(principal, "&Cargar configuración").PerformClick();

				m = Magnificador.Instance;
				Assert.Equal(4.ToString(), Ui.Busca<Label>(principal, "tbFactor").Text);
				Assert.True(m.Activo);
				Assert.True(FormLupa.Instance.Visible);
				Assert.Equal("Apagar", Ui.Busca<Button>(principal, "btnEnableMagnifier").Text);
				Assert.IsType<ContLupa>(m.Contenedor);
				Assert.True(m.InverseColor && m.Alisado);
				Assert.False(m.Focus.Seguimiento);
				Assert.False(m.Pointer.PorDefecto);
				Assert.Equal(3, m.Pointer.Tamanyo);
				Assert.False(m.Pointer.AlineaCentrado);
				Assert.Equal(0.1, m.Pointer.AlineaMargenes);
				Assert.False(m.Pointer.RestringirMovimiento);
				Assert.True(m.Pointer.Localizador.Activo);
				Assert.Equal(2, m.Pointer.Localizador.Tipo);
				// Colours are compared by ARGB because Color equality also compares names, and a
				// colour read back from text may carry one.
				Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), m.Pointer.Localizador.Borde.Color.ToArgb());
				Assert.Equal(5, m.Pointer.Localizador.Borde.Grosor);
			});
		}

		[Fact]
		public void CargarSinFicheroAvisaYNoCambiaNada()
		{
			Ui.Run(() => {
				CarpetaNueva();
				Ui.Reiniciar();
				FormPrincipal principal = Ui.Principal();
				Magnificador.Instance.Factor = 3;
				Magnificador.Instance.Pointer.Localizador.Activo = true;
				int avisos = 0;
				// Every 50 ms, visible forms whose type is defined in the Windows Forms assembly,
				// not the application's own forms, are counted and closed so the modal load can
				// return.
				Timer cierraAvisos = new Timer { Interval = 50 };
				cierraAvisos.Tick += (s, e) => {
					foreach (Form aviso in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Assembly == typeof(Form).Assembly).ToList()) {
						avisos++;
						aviso.Close();
					}
				};
				cierraAvisos.Start();

				Ui.Menu(principal, "&Cargar configuración").PerformClick();
				cierraAvisos.Dispose();

				Assert.Equal(2, avisos);
				Assert.Equal(3, Magnificador.Instance.Factor);
				Assert.True(Magnificador.Instance.Pointer.Localizador.Activo);
				// The default container is still in place, so nothing was loaded.
				Assert.IsType<ContMitadDchaFija>(Magnificador.Instance.Contenedor);
			});
		}
	}
}
