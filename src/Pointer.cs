using System.Drawing;

namespace Sydalix
{
	/// <summary>
	/// Puntero ampliado: su tamaño, su alineación en la lupa y sus guías.
	/// Con PorDefecto el tamaño sigue al factor de ampliación.
	/// </summary>
	public class Pointer
	{
		public bool PorDefecto { get; set; }
		public double Tamanyo { get; set; }
		public bool RestringirMovimiento { get; set; }
		public bool AlineaCentrado { get; set; }
		//fraccion de la lupa que se deja de margen
		public double AlineaMargenes { get; set; }
		public Localizadores Localizador { get; set; }
		public Point Posicion { get; set; }

		//punto caliente del puntero del sistema, sin ampliar
		public Point HotSpot {
			get { return Soporte.Soporte.Instance.GetMouse().HotSpot; }
		}

		public Pointer(bool porDefecto)
		{
			PorDefecto = porDefecto;
			Tamanyo = 1;
			RestringirMovimiento = true;
			AlineaCentrado = true;
			AlineaMargenes = 0.2;
			Localizador = new Localizadores();
		}
	}
}
