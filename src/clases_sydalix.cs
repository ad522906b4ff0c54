using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Soporte;
using System.Xml.Serialization;

namespace Sydalix
{
	public class ColorComboAgent
	{
		private readonly Color[] colorArray = new Color[]{ Color.White, Color.Black, Color.Red, 
			Color.Blue, Color.Yellow, Color.Green, Color.Cyan, Color.Magenta };
		private bool SelectedIndexChangedEventEnabled;
		private ComboBox box;
		private Color currentColor;
		private bool useCustomColor;
		
		public ColorComboAgent(ComboBox comboBox)
		{
			InitializeList(comboBox);
            SelectedIndexChangedEventEnabled = true;
		}
		
		/// <summary>
		/// Accesses the selected color.
		/// </summary>
		public Color Color
		{
		    set
			{
				int i = -1;
				currentColor = value;
			    for (int k = 0; k < colorArray.Length; k++)
				{
					if (colorArray[k] == value)
				    {
						i = k;
				        break;
				    }
				}
				
				// A colour not in the list takes slot 0 and replaces that entry. The box is bound
				// to this array, so the item shown changes with it.
				useCustomColor = i == -1;
				if (useCustomColor)
				{
					colorArray[0] = currentColor;
					i = 0;
				}

		        // Events are off while the index is set from code, so the handler does not
		        // reassign currentColor.
		        SelectedIndexChangedEventEnabled = false;
				box.SelectedIndex = i;
		        SelectedIndexChangedEventEnabled = true;
				box.Refresh();
			}
			get
			{
				return currentColor;
			}
		}

		public Color ColorPersonalizado { get; set; }

		/// <summary>
		/// Creates the color selection combo box and initializes selection values.
		/// </summary>
		private void InitializeList(ComboBox comboBox)
		{
			box = comboBox;
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.DrawMode = DrawMode.OwnerDrawVariable;
			box.DrawItem += DrawItemHandler;
			box.SelectedIndexChanged += box_SelectedIndexChanged;
			LoadColorsToBox();
		}

		/// <summary>
		/// Loads initial color values into the combo box.
		/// </summary>
		private void LoadColorsToBox()
		{
            // The array is bound only when the box holds fewer than two items, so a box that is
            // already filled keeps its items.
            if (box.Items.Count < 2)
			    box.DataSource = colorArray;
		}

        private void box_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!SelectedIndexChangedEventEnabled) 
                return;

			// currentColor follows the user's selection in the list.
			currentColor = colorArray[box.SelectedIndex];
        }

		/// <summary>
		/// Provides custom drawing for the items in the color combo box.
		/// </summary>
		private void DrawItemHandler(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();

			// The swatch is twice as wide as the item is tall, and the colour name is drawn just
			// to its right.
			Rectangle r = new Rectangle(2, e.Bounds.Top + 1, e.Bounds.Height * 2, e.Bounds.Height - 2);
			using (Brush brocha = new SolidBrush(colorArray[e.Index]))
				e.Graphics.FillRectangle(brocha, r);
			e.Graphics.DrawString(colorArray[e.Index].Name, box.Font, Brushes.Black,
				new RectangleF(e.Bounds.X + r.Width, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
		}
	}

    class FactoriaTiposContenedor
    {
        private static FactoriaTiposContenedor _instance;

        private FactoriaTiposContenedor()
        {
        }

        public static FactoriaTiposContenedor Instance
        {
            // The instance is created on first access and reused after that.
            get { return _instance ?? (_instance = new FactoriaTiposContenedor()); }
        }

        public ContenedorImagenAmpliada GetContenedor(int tipo)
        {
            // Types 2 to 7 each pick a fixed container. Any other value, including 0 and 1, gives
            // full screen.
            switch (tipo)
            {
                case 2:
                    return new ContLineaHorizontal();

                case 3:
                    return new ContLupa();
					
				case 4:
					return new ContMitadSuperiorFija();
					
				case 5:
					return new ContMitadInferiorFija();
					
				case 6:
					return new ContMitadDchaFija();
					
				case 7:
					return new ContMitadIzdaFija();

                default:
                    return new ContPantallaCompleta();
            }
        }
    }

    /// <summary>
    /// Clase abstracta que define los métodos y atributos comunes
    /// a los contenedores de la imagen ampliada.
    /// </summary>
    /// <remarks>Lo hacemos así y no con interface, para poder añadir algún métodos
    ///     común en el futuro.</remarks>
    public abstract class ContenedorImagenAmpliada
    {
        #region Constructores

        /// <summary>
        /// Crea el contenedor con su movimiento, tamaño y posición iniciales.
        /// </summary>
        /// <param name="containerMoviment">Indica si el contenedor se mueve con el cursor.</param>
        /// <param name="containerSize">Tamaño del contenedor.</param>
        /// <param name="containerPosition">Posición inicial del contenedor.</param>
        protected ContenedorImagenAmpliada(bool containerMoviment, Size containerSize, Point containerPosition)
        {
            Dinamico = containerMoviment;
            Dimension = containerSize;
            Posicion = containerPosition;
            Borde = new Borde();
        }

        protected ContenedorImagenAmpliada()
        {
        }

        #endregion

        #region Propiedades

        public Size Dimension { get; set; }
        public Point Posicion { get; set; }
        public bool Dinamico { get; set; }
        
		public Borde Borde { get; set; }

        #endregion

        #region Métodos
        /// <summary>
        /// Crea una copia de la imagen ampliada que rellenará el contenedor en la posición indicada.
        /// </summary>
        /// <remarks>Sólo si contenedor es dinámico se irá cambiando de posición dependiendo
        /// de la posición del cursor.</remarks>
        /// <param name="origen">Punto origen de la zona que se ampliará.</param>
        /// <returns>Imagen ampliada, copia de la zona indicada.</returns>
        public virtual Image CrearImagenAmpliada(Point origen)
        {
            // The size comes from Magnificador's active container, not from this instance's
            // Dimension.
            return Soporte.Soporte.Instance.CreateImage(
                Magnificador.Instance.Alisado,
                Magnificador.Instance.InverseColor,
                Magnificador.Instance.Factor,
                Magnificador.Instance.Contenedor.Dimension,
                origen);
        }

        /// <summary>
        /// Cambia la posición del contenedor para que se adapte a la posición
        /// que está ya ampliada.
        /// </summary>
        /// <remarks>Usado con los magnificadores dinámicos que se van moviendo mientras el
        /// usuario se desplaza por la pantalla.
        /// </remarks>
        /// <param name="x">Posición X actual que debe quedar ampliada.</param>
        /// <param name="y">Posición Y actual que debe quedar ampliada.</param>
	    public abstract void Resituar(int x, int y);

		public int CompruebaX(int x, int anchoContenedor, double factor)
		{
		    // The captured area is anchoContenedor / factor wide, so it must start no further
		    // right than this. Width 1920, container 300 and factor 2 give 1770.
		    int anchoMaxPantalla = (int) (Screen.PrimaryScreen.Bounds.Width - anchoContenedor / factor);
			if (x < 0)
			    x = 0;
			else if (x > anchoMaxPantalla)
				x = anchoMaxPantalla;
				
			return x;
		}
		
		public int CompruebaY(int y, int altoContenedor, double factor)
		{
			int altoMaxPantalla = (int) (Screen.PrimaryScreen.Bounds.Height - altoContenedor / factor);
			if (y < 0)
			    y = 0;
			else if (y > altoMaxPantalla)
				y = altoMaxPantalla;
				
			return y;
		}

        #endregion
    }
        	
	class ContLupa : ContenedorImagenAmpliada
	{
        public ContLupa()
		{
            Borde = new Borde();
			Dimension = new Size(300, 300);
			Dinamico = true;
			// The lens starts at 300 by 300, centred on the pointer.
			Posicion = new Point(Cursor.Position.X - Dimension.Width/2, Cursor.Position.Y - Dimension.Height/2);
		}

        public override void Resituar(int x, int y)
		{
			// The pointer settings choose between centred tracking and margin-band tracking.
			if (Magnificador.Instance.Pointer.AlineaCentrado)
			    SituarCentradoRaton(x, y);
			else
				SituarDentroMargenes(x, y);
		}

		private void SituarCentradoRaton(int x, int y)
		{
			int alt = Screen.PrimaryScreen.Bounds.Height - Dimension.Height;
			int anc = Screen.PrimaryScreen.Bounds.Width - Dimension.Width;
			
			// The lens is first centred on the pointer, then gets the same two bounds as margin
			// mode.
			y = CompruebaY(y - Dimension.Height / 2, Magnificador.Instance.Contenedor.Dimension.Height, Magnificador.Instance.Factor);
			if (y > alt)
			    y = alt;

			x = CompruebaX(x - Dimension.Width / 2, Magnificador.Instance.Contenedor.Dimension.Width, Magnificador.Instance.Factor);
			if (x > anc)
				x = anc;
			Posicion = new Point(x, y);
		}
		
		private void SituarDentroMargenes(int x, int y)
		{
			int alt = Screen.PrimaryScreen.Bounds.Height - Dimension.Height;
			int anc = Screen.PrimaryScreen.Bounds.Width - Dimension.Width;
			int xNueva = Posicion.X;
			int yNueva = Posicion.Y;

			// The lens moves only when the pointer leaves an inner band. With height 300 and
			// margin 0.2, the band runs from 60 to 240 px below the lens top. A pointer at y=100
			// with the top at 50 moves the top to 40.
			double altoMargen = Dimension.Height * Magnificador.Instance.Pointer.AlineaMargenes;
			double altoLimite = Dimension.Height * (1 - Magnificador.Instance.Pointer.AlineaMargenes);
			if (y < Posicion.Y + altoMargen)
			    yNueva = (int)(y - altoMargen);
			else if (y > Posicion.Y + altoLimite)
			    yNueva = (int)(y - altoLimite);
            // CompruebaY bounds the captured area, which is Dimension/Factor tall. The next check
            // bounds the lens itself, which is the full Dimension tall.
            yNueva = CompruebaY(yNueva, Magnificador.Instance.Contenedor.Dimension.Height, Magnificador.Instance.Factor);
			if (yNueva > alt)
			    yNueva = alt;
			
			double anchoMargen = Dimension.Width * Magnificador.Instance.Pointer.AlineaMargenes;
			double anchoLimite = Dimension.Width * (1 - Magnificador.Instance.Pointer.AlineaMargenes);
			if (x < Posicion.X + anchoMargen)
				xNueva = (int)(x - anchoMargen);
			else if (x > Posicion.X + anchoLimite)
				xNueva = (int)(x - anchoLimite);
            xNueva = CompruebaX(xNueva, Magnificador.Instance.Contenedor.Dimension.Width, Magnificador.Instance.Factor);
			if (xNueva > anc)
				xNueva = anc;

            Posicion = new Point(xNueva, yNueva);
		}

	}
	
	class ContLineaHorizontal : ContenedorImagenAmpliada
	{
		public ContLineaHorizontal()
		{
            Borde = new Borde();
			// The strip is full screen width and 50 px tall, starting vertically centred on the
			// pointer.
			Dimension = new Size(Screen.PrimaryScreen.Bounds.Width, 50);
			Dinamico = true;
			Posicion = new Point(0, Cursor.Position.Y - Dimension.Height / 2);
		}

        public override void Resituar(int x, int y)
		{
			if (Magnificador.Instance.Pointer.AlineaCentrado)
			    SituarCentradoRaton(x, y);
			else
			    SituarDentroMargenes(x, y);
		}

        private void SituarCentradoRaton(int x, int y)
		{
			int alt = Screen.PrimaryScreen.Bounds.Height - Dimension.Height;
			y = CompruebaY(y - Dimension.Height / 2, Magnificador.Instance.Contenedor.Dimension.Height, Magnificador.Instance.Factor);
			if (y > alt)
				y = alt;
			// The strip always spans the full width, so only Y follows the pointer.
			Posicion = new Point(0, y);
		}

		private void SituarDentroMargenes(int x, int y)
		{
			int alt = Screen.PrimaryScreen.Bounds.Height - Dimension.Height;
			int yNueva = Posicion.Y;
			
			double altoMargen = Dimension.Height * Magnificador.Instance.Pointer.AlineaMargenes;
			double altoLimite = Dimension.Height * (1 - Magnificador.Instance.Pointer.AlineaMargenes);
			if (y < Posicion.Y + altoMargen)
			    yNueva = (int)(y - altoMargen);
			else if (y > Posicion.Y + altoLimite)
			    yNueva = (int)(y - altoLimite);
            // The captured strip is bounded first, then the strip itself.
            yNueva = CompruebaY(yNueva, Magnificador.Instance.Contenedor.Dimension.Height, Magnificador.Instance.Factor);
			if (yNueva > alt)
			    yNueva = alt;
			
			Posicion = new Point(0, yNueva);
		}

        public override Image CrearImagenAmpliada(Point origen)
        {
            // The strip uses its own capture routine with the same smoothing, inversion and factor
            // settings.
            return Soporte.Soporte.Instance.CreateImageHorizontal(
                Magnificador.Instance.Alisado,
                Magnificador.Instance.InverseColor,
                Magnificador.Instance.Factor,
                Magnificador.Instance.Contenedor.Dimension,
                origen);
        }
	}

	/// <summary>
	/// Contenedor que ocupa una parte fija de la pantalla principal y no se mueve.
	/// </summary>
	abstract class ContenedorFijo : ContenedorImagenAmpliada
	{
		protected ContenedorFijo(Rectangle zona) : base(false, zona.Size, zona.Location)
		{
		}

		public override void Resituar(int x, int y)
		{
		}
	}

	class ContPantallaCompleta : ContenedorFijo
	{
		public ContPantallaCompleta() : base(Screen.PrimaryScreen.Bounds) { }
	}

	class ContMitadSuperiorFija : ContenedorFijo
	{
		public ContMitadSuperiorFija() : base(new Rectangle(0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height / 2)) { }
	}

	class ContMitadInferiorFija : ContenedorFijo
	{
		public ContMitadInferiorFija() : base(new Rectangle(0, Screen.PrimaryScreen.Bounds.Height / 2, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height / 2)) { }
	}

	class ContMitadDchaFija : ContenedorFijo
	{
		public ContMitadDchaFija() : base(new Rectangle(Screen.PrimaryScreen.Bounds.Width / 2, 0, Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height)) { }
	}

	class ContMitadIzdaFija : ContenedorFijo
	{
		public ContMitadIzdaFija() : base(new Rectangle(0, 0, Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height)) { }
	}

	/// <summary>
	/// Métodos de serialización posibles a utilizar.
	/// </summary>
	public enum SerializedFormat
	{
		/// <summary>
		/// Binario
		/// </summary>
		Binary,
		Document
	
	}
}
