/*
 * Shows the magnified image in a borderless, topmost window that never takes focus. Its one lazily
 * created instance paints by passing its Graphics and the live cursor position to Magnificador.
 */
using System.Windows.Forms;

namespace Sydalix
{
	/// <summary>
	/// Ventana de la lupa: muestra la imagen ampliada sin quitar el foco a la ventana principal.
	/// </summary>
	public class FormLupa : Form
	{
		private static FormLupa _instance;

		public static FormLupa Instance {
			get {
				// The form is rebuilt once it has been disposed, so callers never get back a
				// closed form.
				if (_instance == null || _instance.IsDisposed)
					_instance = new FormLupa();
				return _instance;
			}
		}

		private FormLupa()
		{
			InitializeComponent();
			Controlador.Instance.SetLayeredForm(Handle);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormLupa
			// 
			this.AccessibleName = "Lupa";
			this.BackColor = System.Drawing.Color.Black;
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormLupa";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Lupa";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		protected override bool ShowWithoutActivation {
			get { return true; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Magnificador.Instance.CreaGraphics(e.Graphics, Cursor.Position);
		}
	}
}
