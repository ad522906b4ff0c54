using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sydalix
{
	/// <summary>
	/// Description of Controlador.
	/// </summary>
	//singleton
	//se ha de crear una, ya que no hay herencia estructural
	//las caracteristicas de esta clase son:
	//- altera procesos del sistema
	//- controlara la representación del magnificador
	//- decide cuando y como se representa el magnificador
	public class Controlador
	{
		//atributos
		private Point _pMouse; //punteroRaton anterior
		private Point _pCaret; //punteroRaton anterior en espera de cambio de foco
		private Point _pFocus; //punto del mouse o caret dependiendo de lo que se haya elegido como "seguir"

		/// <summary>
		/// The constructor is public, so further instances can exist, and each one subscribes its
		/// own key handlers.
		/// </summary>
		private static Controlador _instance;
        private Soporte.Soporte soporte;
		private Magnificador sydalix;
		private bool fontSmoothing;
		private Point _point;
		private Timer temporizador = new Timer { Interval = 40 };

		public Point PointMouse {
			get { return _pMouse; }
		}
		
		public Point Point {
			get { return _point; }
			set { _point = value; }
		}
		
		public static Controlador Instance {
			get {
				return _instance ?? (_instance = new Controlador());
			}
		}
		
		//constructora - singleton

		public Controlador()
        {
        	soporte	= Soporte.Soporte.Instance;
			sydalix	= Magnificador.Instance;
			// The smoothing state is captured once here, and hiding the magnifier restores
			// smoothing only if it was on at that moment.
			fontSmoothing = soporte.GetFontSmoothing();

			//itialize events
			soporte.GetControlTeclado().KeyDown += new KeyEventHandler(MyKeyDown);
			soporte.GetControlTeclado().KeyUp += new KeyEventHandler(MyKeyUp);
			temporizador.Tick += (sender, e) => Controlador_RefreshMagnifier(sender, UpdatePosition());
        }
		
        public void SetLayeredForm(IntPtr handle) {
        	soporte.SetLayeredTransparent(handle, sydalix.Contenedor.Posicion, sydalix.Contenedor.Dimension);
        }
		
		public void SetSmoothing(bool enable)
		{
			sydalix.Alisado = enable;
		}
		
		public void SetInverseColor() 
		{
			sydalix.InverseColor = !sydalix.InverseColor;
		}
		

		
		//lanza la impresion de la imagen ampliada
		//activo = true, muestra imagen ampliada
		//activo = false, aplica transparencia y oculta imagen ampliada
		public void ShowMagnifier(bool enable)
		{	
			sydalix.Activo = enable;
			temporizador.Enabled = enable;
            if (sydalix.Activo)
            {
            	// Font smoothing is switched off while magnifying.
            	if (soporte.GetFontSmoothing())
            		soporte.DisableFontSmoothing();
            	
                FormLupa.Instance.Show();
                // Any failure here, including the cast, is silently ignored.
                try {
					((Soporte.Hook)soporte.GetControlTeclado()).EnableHook();
				} catch (Exception) {
				}
            }
            else
            {            	
            	if (fontSmoothing)
            		soporte.EnableFontSmoothing();
            	
            	FormLupa.Instance.Hide();
                // The system cursors are restored even if disabling the hook fails.
                try {      
					((Soporte.Hook)soporte.GetControlTeclado()).DisableHook();
				} catch (Exception e) {
					MessageBox.Show("Error Disable Hook"+e.ToString());
				}
				finally {
					//asegurarse que va a terminar con los cursores del sistema
					soporte.GetMouse().RecuperaCursoresDelSistema();
				}
            }			
		}
		
		//mueve la imagen ampliada en la posicion del raton
		public Point UpdatePosition()
		{
			// A caret move takes priority over a mouse move. If neither has moved, the last stored
			// Point is returned. Both stored points start at (0,0).
			Point myMouse = Cursor.Position;
			Point myCaret = soporte.GetKeyboard().GetCaretPos();
			
			if (myCaret != _pCaret) {
        		_pCaret = myCaret;
				return _pCaret;
			}
			else
			if (myMouse != _pMouse)
			{
				_pMouse = myMouse;
				return _pMouse;
			}
			else
				return Point;          
		}
		
		private void MyKeyDown(object sender, KeyEventArgs e)
		{
			// While Shift is held and restriction is on, the cursor is confined to the active
			// form's bounds.
			if (Magnificador.Instance.Pointer.RestringirMovimiento)
				if (soporte.GetKeyboard().IsShiftPressed())
	            	Cursor.Clip = soporte.GetKeyboard().GetActiveFormBounds();
		}

		private void MyKeyUp(object sender, KeyEventArgs e)
		{
			if  (Magnificador.Instance.Pointer.RestringirMovimiento)
				if (!soporte.GetKeyboard().IsShiftPressed()) {
					Cursor.Clip = Screen.PrimaryScreen.Bounds;
				}
		}
		
		//Funcion manejadora para cuando se mueve el magnificador
		private void Controlador_RefreshMagnifier(object sender, Point point)
		{
			// An empty point skips the repaint, but the form is still refreshed.
			if (Magnificador.Instance.Focus.Seguimiento) {
				Point = UpdatePosition(point.X, point.Y);
				if (Point != Point.Empty)
					sydalix.Repintar(Point.X, Point.Y, true);
				
				FormLupa.Instance.Refresh();
			}
		}
		
        /*
         * Actualizar posición de la lupa según lo característico del indicador de ampliación seleccionado. 
         */
        private Point UpdatePosition(double x, double y)
        {
            _pFocus = new Point( (int)x, (int) y );
            return _pFocus;
        }
	}
}
