/*
 * Mutable holder for a point, a centring flag and a margin value.
 */
using System.Drawing;

namespace Sydalix
{
	internal class Caret
	{
		public Point Posicion { get; set; }
		public bool AlineaCentrado { get; set; }
		public double AlineaMargen { get; set; }

		public Caret()
		{
			Posicion = new Point();
		}
	}
}
