// Stand-in for the Windows keyboard hook of Soporte: while enabled, it raises KeyDown and KeyUp for
// the keys that reach this program's windows, seen through an application message filter.
using System.Windows.Forms;

namespace Soporte
{
	public class Hook : IMessageFilter
	{
		private const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105;
		private bool activo;

		public event KeyEventHandler KeyDown;
		public event KeyEventHandler KeyUp;

		public void EnableHook()
		{
			if (!activo)
				Application.AddMessageFilter(this);
			activo = true;
		}

		public void DisableHook()
		{
			if (activo)
				Application.RemoveMessageFilter(this);
			activo = false;
		}

		public bool PreFilterMessage(ref Message m)
		{
			KeyEventHandler evento = null;
			if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
				evento = KeyDown;
			else if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
				evento = KeyUp;
			if (evento != null)
				evento(this, new KeyEventArgs((Keys)(int)(long)m.WParam | Control.ModifierKeys));
			return false;
		}
	}
}
