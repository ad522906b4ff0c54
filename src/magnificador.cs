using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sydalix
{
    /// <summary>
    /// Description of Magnificador.
    /// </summary>
    
    //clase singleton
    //Esta clase implementa el comportamiento del magnificador
    internal sealed class Magnificador
    {  
    	#region atributos
        //datos principales
        private double _factor;
        private Image _image;
        private Point _origen;
        
        //datos de los puntos
        private ContenedorImagenAmpliada contenedor;
        private bool activo;
        private bool inverseColor;
        private bool alisado;
        private Pointer pointer;
        private Caret caret;
        private Focus focus;
		#endregion
		
        #region propiedades		
		public ContenedorImagenAmpliada Contenedor {
			get { return contenedor; }
			set { contenedor = value; }
		}
		public bool Activo {
			get { return activo; }
			set { activo = value; }
		}
		/// <summary>
		/// When the pointer is in default mode its drawn size follows the zoom, so a Factor of 2
		/// draws the pointer icon twice as large.
		/// </summary>
		public double Factor {
			get { return _factor; }
			set {
				_factor = value;
				if (Pointer.PorDefecto)
					Pointer.Tamanyo = value;
			}
		}
		public bool InverseColor {
			get { return inverseColor; }
			set { inverseColor = value; }
		}
		public bool Alisado {
			get { return alisado; }
			set { alisado = value; }
		}
		public Pointer Pointer {
			get { return pointer; }
			set { pointer = value; }
		}
		public Caret Caret {
			get { return caret; }
			set { caret = value; }
		}
		public Focus Focus {
			get { return focus; }
			set { focus = value; }
		}	
		
		/// <summary>
		/// The previous image is disposed before being replaced, so a reference taken from Image is
		/// invalid after the next repaint.
		/// </summary>
		public Image Image {
			get {return _image;}
	        private set {
				if (_image != null)
            {
                _image.Dispose();
                _image = null;
            }
            _image = value;
        }
    }
    #endregion
		
		//singleton
		private static Magnificador _instance = new Magnificador();
		public static Magnificador Instance {
			get{
				return _instance ?? (_instance = new Magnificador() );
			}
		}
		
		//---- constructora ---------------------------
		private Magnificador() {
			//inicializaciones
			this.Pointer 	= new Pointer(true);
			this.Focus 	= new Focus();
			this.Caret 	= new Caret();

	        // Factor must be set after Pointer exists, because the setter reads
	        // Pointer.PorDefecto.
	        Factor		= 2;
	        Contenedor	= FactoriaTiposContenedor.Instance.GetContenedor(6);
	        Activo		= false;
	    }
		
		//incrementa el factor: de 0.25 en 0.25 entre 1 y 3, de 1 en 1 entre 3 y 16
		public void  IncrementaFactor()
		{
			// Below 1 or at 16 and above nothing changes. For example, 2.75 goes to 3, then 3 to
			// 4, up to a maximum of 16.
			if (Factor < 3 && Factor >= 1) {
				Factor += 0.25;
			} else {
				if (Factor < 16 && Factor >= 3)
					Factor += 1;
			}
		}

		//decrementa el factor: de 0.25 en 0.25 entre 1 y 3, de 1 en 1 entre 3 y 16
		public void  DecrementaFactor()
		{
			// The value never goes below 1, and above 16 it is left unchanged.
			if (Factor <= 3 && Factor > 1)
				Factor -= 0.25;
			else {
				if (Factor <= 16 && Factor > 3)
					Factor -= 1;
			}
		}
		
		//establece la posición de la imagen ampliada en general
		public Point SetOrigenImagenFuente(int x, int y)
		{
			return (Pointer.AlineaCentrado) ? SetPosImagenFuenteCentrando(x,y) : SetPosImagenFuenteDentroMargenes(x,y);
		}
		
		//establece la posición de la imagen ampliada en modo seguimiento de foco
		public Point SetOrigenImagenFuenteFoco(int x, int y)
		{
			return (Pointer.AlineaCentrado) ? SetPosImagenFuenteCentrando(x,y) : SetPosImagenFuenteFocoInteligente(x,y);
		}

		//establece la posición de la imagen ampliada en modo seguimiento de foco (solo para seguimiento de foco de edición)
		private Point SetPosImagenFuenteFocoInteligente(int x, int y)
		{
			// This keeps the caret about 50 screen pixels from the top left of the view. At Factor
			// 2 that is 25 source pixels. The first call, or a horizontal line container, falls
			// back to centring.
			if (!Contenedor.GetType().Equals(typeof(ContLineaHorizontal)) && _origen != new Point(0, 0))
				return new Point(CompruebaX((int)(x - (50 / Factor)), Contenedor.Dimension.Width, Factor),
				                CompruebaY((int)(y - (50 / Factor)), Contenedor.Dimension.Height, Factor));
			else
				return SetPosImagenFuenteCentrando(x,y);
		}
		
		//establece la posición de la imagen ampliada en modo centrado
		private Point SetPosImagenFuenteCentrando(int x, int y)
		{
			int _x, _y;
			
			//x = posicion x del raton
			//y = posicion y del raton
			//_factor = factor de ampliacion actual
			
			_x = (int)(x - Contenedor.Dimension.Width / (2 * Factor));
			_y = (int)(y - Contenedor.Dimension.Height / (2 * Factor));
			// The horizontal line container always shows the source from x = 0.
			if (Contenedor.GetType().Equals(typeof(ContLineaHorizontal)))
				_x = 0;
			
			return CompruebaXY(_x,_y,Contenedor.Dimension.Width, Contenedor.Dimension.Height, Factor);
		}
		
		//establece la posición de la imagen ampliada en modo dentro de los margenes respecto al borde de la pantalla
		private Point SetPosImagenFuenteDentroMargenes(int x, int y)
		{
			// The origin stays put until the point leaves an inner region inset by AlineaMargenes
			// of the view. It then moves just enough to bring the point back to the margin.
			Point res = _origen;
			
			// A (0,0) origin is taken to mean no origin yet, so an origin at the top left corner
			// also re-centres.
			if (_origen == new Point(0,0))
				return SetPosImagenFuenteCentrando(x,y);
			else {
				double margenProporcionalX, margenProporcionalY;
				double origenRegionX, topeRegionX;
				double origenRegionY, topeRegionY;
				
				// With a width of 800, AlineaMargenes of 0.1 and Factor 2, the margin is 40 source
				// pixels. With origin 100 the inner region is 140 to 460, and x 470 moves the
				// origin to 110.
				margenProporcionalX = Contenedor.Dimension.Width * Pointer.AlineaMargenes / Factor;
				margenProporcionalY = Contenedor.Dimension.Height * Pointer.AlineaMargenes / Factor;
				
				origenRegionX = _origen.X + margenProporcionalX;
				topeRegionX = _origen.X + Contenedor.Dimension.Width / Factor - margenProporcionalX;
				origenRegionY = _origen.Y + margenProporcionalY;
				topeRegionY = _origen.Y + Contenedor.Dimension.Height / Factor - margenProporcionalY;
				
				if (x < origenRegionX)
					res.X = (int)(x - margenProporcionalX);
				else
				if (x > topeRegionX)
					res.X = (int)(x - Contenedor.Dimension.Width / Factor + margenProporcionalX);
				
				if (y < origenRegionY)
					res.Y = (int)(y - margenProporcionalY);
				else
				if (y > topeRegionY)
					res.Y = (int)(y - Contenedor.Dimension.Height / Factor + margenProporcionalY);
				
				if (Contenedor.GetType().Equals(typeof(ContLineaHorizontal)))
					res.X = 0;

				return CompruebaXY(res.X,res.Y,Contenedor.Dimension.Width, Contenedor.Dimension.Height, Factor);
			}
		}
		
		internal void Repintar(int x, int y, bool foco)
		{		
			//established values
			if (Contenedor.Dinamico)
				Contenedor.Resituar(x, y);
			
			// On a positioning error the message is shown and the image is still built from the
			// last origin.
			try {
				_origen = (foco) ? SetOrigenImagenFuenteFoco(x, y) : SetOrigenImagenFuente(x, y);
				
				Soporte.Soporte.Instance.ActualizaAmpliacion(FormLupa.Instance.Handle, Contenedor.Posicion, Contenedor.Dimension);
			}
			//show error messagebox
			catch(Exception e) {
				MessageBox.Show(e.ToString());
			}

			//crear la imagen ampliada en memoria
			Image = Contenedor.CrearImagenAmpliada(_origen);
			
			IntPtr iScreenDC = Soporte.Soporte.Instance.GetMouse().CapturaRaton(x, y);
			Soporte.Soporte.Instance.GetMouse().ActualizaIconoRaton(x, y, Contenedor.Posicion, Contenedor.Dimension, iScreenDC);
			Soporte.Soporte.Instance.GetMouse().DibujaIconoRaton(iScreenDC);
		}
		
		internal void CreaGraphics(Graphics g, Point pmouse) {
			if (Image != null) {
				//pinta la region del mapa de pixels
				if (Alisado)
				{
					int anchoAuxiliar;
					int altoAuxiliar;
									
					// Only the top left Width/Factor by Height/Factor part of Image is stretched
					// over the whole container.
					anchoAuxiliar = (int)(Contenedor.Dimension.Width / Factor);
					altoAuxiliar = (int)(Contenedor.Dimension.Height / Factor);
					
					g.DrawImage ( Image, new Rectangle(0,0,Contenedor.Dimension.Width,Contenedor.Dimension.Height), 
					             		new Rectangle(0,0,anchoAuxiliar, altoAuxiliar), GraphicsUnit.Pixel);							
				}
				else
					g.DrawImage(Image, 0, 0);
					
				Soporte.Mouse m = Soporte.Soporte.Instance.GetMouse();
				// The pointer's screen position is mapped into magnified coordinates, minus the
				// hotspot scaled by the pointer size. Mouse 310, origin 300 and Factor 2 with a
				// zero hotspot gives 20.
				int xRaton = (int)((pmouse.X - _origen.X) * Factor - m.HotSpot.X * Pointer.Tamanyo);
				int yRaton = (int)((pmouse.Y - _origen.Y) * Factor - m.HotSpot.Y * Pointer.Tamanyo);
				
				// On the horizontal line container the X coordinate is the raw mouse X and is not
				// scaled by Factor.
				if (Contenedor.GetType().Equals(typeof(ContLineaHorizontal)))
					xRaton = (int) (pmouse.X - m.HotSpot.X * Factor);
				
				Pointer.Posicion	= new Point(xRaton, yRaton);
				Icon icon			= m.Icon;			

				//pinta el raton
				if (icon != null) {
					g.DrawIcon(icon, new Rectangle(Pointer.Posicion.X, Pointer.Posicion.Y, (int)(icon.Width * Pointer.Tamanyo), (int)(icon.Height * Pointer.Tamanyo)));
				}
				
				if (Pointer.Localizador.Activo) {
					//factor para adaptar el localizador a la punta del raton
					//recalculate acording to pointersize
					int ajuste = (int)((Pointer.Tamanyo - 1) * 10);
					Pointer.Localizador.PintaGuias(g, Pointer.Posicion.X + Pointer.HotSpot.X + ajuste, Pointer.Posicion.Y + Pointer.HotSpot.Y + ajuste);
				}
			}
		}

		
    /// <summary>
		///	AXIS X 
		///  Assert anchoContenedor use in x position
    /// </summary>
		public int CompruebaX(int x, int anchoContenedor, double factor) {
			// Clamp between 0 and the screen width minus the visible source width. A 1920 wide
			// screen, width 800 and factor 2 gives 1520. If width/factor exceeds the screen, final
			// is negative and so is the result.
			int final = (int)(Screen.PrimaryScreen.Bounds.Width - anchoContenedor / factor);
			
			if (x < 0)
				x = 0;
			else
			if (x > final)
					x = final;
			
			return x;
		}
		
    /// <summary>
		///	AXIS Y 
		///  Assert altoContenedor y position
    /// </summary>
		public int CompruebaY(int y, int altoContenedor, double factor) 
		{
			int final = (int)(Screen.PrimaryScreen.Bounds.Height - altoContenedor / factor);
			
			if (y < 0)
				y = 0;
			else
			if (y > final)
				y = final;
			
			return y;
		}
		
    /// <summary>
		///	SIMPLEST OPTION 
    /// </summary>
		public Point CompruebaXY(int x, int y, int anchoContenedor, int altoContenedor, double factor) 
		{
			// Both axes are clamped against the primary screen only.
			int finalX = (int)(Screen.PrimaryScreen.Bounds.Width - anchoContenedor / factor);
			int finalY = (int)(Screen.PrimaryScreen.Bounds.Height - altoContenedor / factor);
			
			if (x < 0)
				x = 0;
			else
			if (x > finalX)
				x = finalX;
			
			if (y < 0)
				y = 0;
			else
			if (y > finalY)
				y = finalY;
			
			return new Point(x, y);
		}
	}
}
