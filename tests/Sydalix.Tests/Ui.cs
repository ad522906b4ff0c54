using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sydalix.Tests
{
	/// <summary>
	/// Runs every test body on one STA thread, as the program runs its forms, and joins the
	/// program's singletons the way it does.
	/// </summary>
	static class Ui
	{
		private static readonly BlockingCollection<Action> cola = new BlockingCollection<Action>();
		private static Exception fallo;

		static Ui()
		{
			Thread hilo = new Thread(() => { foreach (Action accion in cola.GetConsumingEnumerable()) accion(); });
			hilo.IsBackground = true;
			hilo.SetApartmentState(ApartmentState.STA);
			hilo.Start();
		}

		public static void Run(Action cuerpo)
		{
			Exception error = null;
			using (ManualResetEventSlim hecho = new ManualResetEventSlim())
			{
				cola.Add(() => {
					try { cuerpo(); } catch (Exception e) { error = e; }
					finally {
						error = error ?? fallo;
						fallo = null;
						foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is FormLupa)).ToList())
							form.Dispose();
						hecho.Set();
					}
				});
				hecho.Wait();
			}
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		/// <summary>The magnifier off and a new Magnificador and Controlador, as at the start.</summary>
		public static void Reiniciar()
		{
			Controlador.Instance.ShowMagnifier(false);
			Poner(typeof(Magnificador), "_instance", Activator.CreateInstance(typeof(Magnificador), true));
			Poner(typeof(Controlador), "_instance", null);
		}

		public static void Poner(Type tipo, string campo, object valor)
		{
			tipo.GetField(campo, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, valor);
		}

		public static FormPrincipal Principal()
		{
			FormPrincipal principal = new FormPrincipal();
			principal.Show();
			Espera(100);
			return principal;
		}

		public static T Busca<T>(Control raiz, string nombre) where T : Control
		{
			return (T)raiz.Controls.Find(nombre, true).Single();
		}

		public static void Pulsa(Control raiz, string nombre)
		{
			Busca<Button>(raiz, nombre).PerformClick();
		}

		public static ToolStripMenuItem Menu(FormPrincipal principal, string texto)
		{
			return principal.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Text == texto);
		}

		/// <summary>
		/// Runs accion on the next form of type T that shows, inside its modal loop. A failure
		/// closes the form and is thrown again by Run.
		/// </summary>
		public static void AlAbrir<T>(Action<T> accion) where T : Form
		{
			System.Windows.Forms.Timer temporizador = new System.Windows.Forms.Timer { Interval = 50 };
			temporizador.Tick += (s, e) => {
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null)
					return;
				temporizador.Dispose();
				try { accion(form); }
				catch (Exception error) { form.Close(); fallo = error; }
			};
			temporizador.Start();
		}

		public static void Espera(int milisegundos)
		{
			DateTime fin = DateTime.Now.AddMilliseconds(milisegundos);
			while (DateTime.Now < fin) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public static Bitmap Pantalla(Rectangle zona)
		{
			Bitmap imagen = new Bitmap(zona.Width, zona.Height);
			using (Graphics g = Graphics.FromImage(imagen))
				g.CopyFromScreen(zona.Location, Point.Empty, zona.Size);
			return imagen;
		}
	}
}
