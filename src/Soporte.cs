using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Soporte
{
	/// <summary>
	/// Soporte del magnificador: captura y amplía la pantalla, coloca la ventana de la lupa
	/// y da acceso al ratón y al teclado.
	/// </summary>
	public partial class Soporte
	{
		private static Soporte _instance;
		private readonly Mouse mouse = new Mouse();
		private readonly Keyboard keyboard = new Keyboard();
		private readonly Hook hook = new Hook();

		public static Soporte Instance {
			get { return _instance ?? (_instance = new Soporte()); }
		}

		private Soporte()
		{
			fontSmoothing = SystemInformation.IsFontSmoothingEnabled;
		}

		public Mouse GetMouse()
		{
			return mouse;
		}

		public Keyboard GetKeyboard()
		{
			return keyboard;
		}

		public Hook GetControlTeclado()
		{
			return hook;
		}

		//situa la ventana de la lupa
		public void ActualizaAmpliacion(IntPtr handle, Point posicion, Size dimension)
		{
			Control.FromHandle(handle).Bounds = new Rectangle(posicion, dimension);
		}

		/// <summary>
		/// Copia de la pantalla la zona de tamaño dim / factor que empieza en origen.
		/// Sin alisado la devuelve ampliada por factor, pixel a pixel; con alisado la devuelve
		/// sin ampliar, ya que Magnificador.CreaGraphics la estira.
		/// </summary>
		public Image CreateImage(bool alisado, bool inverse, double factor, Size dim, Point origen)
		{
			Size zona = new Size(Math.Max(1, (int)(dim.Width / factor)), Math.Max(1, (int)(dim.Height / factor)));
			Bitmap imagen = new Bitmap(zona.Width, zona.Height);

			using (Bitmap captura = new Bitmap(zona.Width, zona.Height))
			using (Graphics g = Graphics.FromImage(imagen))
			using (ImageAttributes atributos = new ImageAttributes())
			{
				using (Graphics gCaptura = Graphics.FromImage(captura))
					gCaptura.CopyFromScreen(origen, Point.Empty, zona);

				if (inverse)
					atributos.SetColorMatrix(new ColorMatrix(new float[][] {
						new float[] {-1, 0, 0, 0, 0},
						new float[] {0, -1, 0, 0, 0},
						new float[] {0, 0, -1, 0, 0},
						new float[] {0, 0, 0, 1, 0},
						new float[] {1, 1, 1, 0, 1}}));
				g.DrawImage(captura, new Rectangle(Point.Empty, zona), 0, 0, zona.Width, zona.Height, GraphicsUnit.Pixel, atributos);
			}
			if (alisado)
				return imagen;

			// sin alisado cada pixel pasa a ser un bloque de factor por factor de un solo color
			Bitmap ampliada = new Bitmap(dim.Width, dim.Height);
			using (imagen)
			using (Graphics g = Graphics.FromImage(ampliada))
			{
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				g.PixelOffsetMode = PixelOffsetMode.Half;
				g.DrawImage(imagen, new Rectangle(0, 0, (int)(zona.Width * factor), (int)(zona.Height * factor)));
			}
			return ampliada;
		}

		/// <summary>
		/// Como CreateImage para la línea horizontal. El puntero se pinta en su X de pantalla,
		/// así que la zona empieza donde el punto bajo el puntero queda en esa misma X.
		/// </summary>
		public Image CreateImageHorizontal(bool alisado, bool inverse, double factor, Size dim, Point origen)
		{
			int x = Cursor.Position.X;
			int maximo = (int)(Screen.PrimaryScreen.Bounds.Width - dim.Width / factor);
			origen.X = Math.Max(0, Math.Min(maximo, (int)(x - x / factor)));
			return CreateImage(alisado, inverse, factor, dim, origen);
		}
	}
}
