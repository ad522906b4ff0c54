using System.Drawing;

namespace Sydalix
{
	/// <summary>
	/// Color y grosor del trazo.
	/// </summary>
	public class Borde
	{
		public Color Color { get; set; }
		public int Grosor { get; set; }

		public Borde() : this(Color.Black, 1)
		{
		}

		public Borde(Color color, int grosor)
		{
			Color = color;
			Grosor = grosor;
		}
	}
}
