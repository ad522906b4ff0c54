// Stand-in for the Windows keyboard and caret calls of Soporte: it reads the caret, the Shift key and
// the active form of this program only.
using System.Drawing;
using System.Windows.Forms;

namespace Soporte
{
	public class Keyboard
	{
		//posicion en pantalla del cursor de texto con el foco, o Point.Empty si no lo hay
		public Point GetCaretPos()
		{
			foreach (Form form in Application.OpenForms) {
				Control control = form;
				while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
					control = ((ContainerControl)control).ActiveControl;
				TextBoxBase texto = control as TextBoxBase;
				if (texto != null && texto.Focused)
					return texto.PointToScreen(texto.GetPositionFromCharIndex(texto.SelectionStart));
			}
			return Point.Empty;
		}

		public bool IsShiftPressed()
		{
			return (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
		}

		public Rectangle GetActiveFormBounds()
		{
			Form form = Form.ActiveForm;
			return form != null ? form.Bounds : Screen.PrimaryScreen.Bounds;
		}
	}
}
