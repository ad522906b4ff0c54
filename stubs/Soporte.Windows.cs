// Stand-in for what only Windows gives Soporte: the system's font smoothing setting and layered,
// click-through windows. The smoothing value is only held here, and the lens window is only placed.
using System;
using System.Drawing;

namespace Soporte
{
	public partial class Soporte
	{
		private bool fontSmoothing;

		public bool GetFontSmoothing()
		{
			return fontSmoothing;
		}

		public void DisableFontSmoothing()
		{
			fontSmoothing = false;
		}

		public void EnableFontSmoothing()
		{
			fontSmoothing = true;
		}

		public void SetLayeredTransparent(IntPtr handle, Point posicion, Size dimension)
		{
			ActualizaAmpliacion(handle, posicion, dimension);
		}
	}
}
