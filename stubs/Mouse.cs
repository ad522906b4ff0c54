// Stand-in for the Windows pointer calls of Soporte (screen DC, system cursors): the icon is drawn
// from this program's current cursor, and the system pointer is hidden with Cursor.Hide.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Soporte
{
	public class Mouse
	{
		private Cursor cursor;
		private bool oculto;

		public Icon Icon { get; private set; }
		public Point HotSpot { get; private set; }

		//devuelve un manejador del puntero actual, que libera DibujaIconoRaton
		public IntPtr CapturaRaton(int x, int y)
		{
			return GCHandle.ToIntPtr(GCHandle.Alloc(Cursor.Current ?? Cursors.Default));
		}

		//toma el icono del puntero y oculta el del sistema mientras esta sobre la lupa
		public void ActualizaIconoRaton(int x, int y, Point posicion, Size dimension, IntPtr handle)
		{
			Cursor actual = (Cursor)GCHandle.FromIntPtr(handle).Target;
			if (actual != cursor) {
				cursor = actual;
				HotSpot = actual.HotSpot;
				//Mono no da el tamaño de los punteros estandar
				Size tamanyo = actual.Size.IsEmpty ? SystemInformation.CursorSize : actual.Size;
				using (Bitmap dibujo = new Bitmap(tamanyo.Width, tamanyo.Height)) {
					using (Graphics g = Graphics.FromImage(dibujo))
						actual.Draw(g, new Rectangle(Point.Empty, tamanyo));
					Icon = Icon.FromHandle(dibujo.GetHicon());
				}
			}

			bool dentro = new Rectangle(posicion, dimension).Contains(x, y);
			if (dentro != oculto) {
				if (dentro)
					Cursor.Hide();
				else
					Cursor.Show();
				oculto = dentro;
			}
		}

		public void DibujaIconoRaton(IntPtr handle)
		{
			GCHandle.FromIntPtr(handle).Free();
		}

		public void RecuperaCursoresDelSistema()
		{
			if (oculto)
				Cursor.Show();
			oculto = false;
		}
	}
}
