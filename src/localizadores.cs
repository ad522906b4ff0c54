/*
 * Holds the settings for a marker drawn around the pointer in the magnified image: a Borde with
 * colour and width, and a shape code. PintaGuias draws that shape on a given Graphics at the given
 * point. Magnificador.CreaGraphics calls it only when Activo is set, passing the pointer position
 * plus its hot spot.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Sydalix
{
    /// <summary>
    /// Description of Localizadores.
    /// </summary>
    public class Localizadores
    {		
    	#region atributos
        /// <summary>
        /// PintaGuias never reads this flag, so callers must check it themselves.
        /// </summary>
        private bool activo;
        private Borde borde;		//pen
        /// <summary>
        /// Shape code: 0 circle, 1 cross, 2 full-screen crosshair, 3 twin arrows, 4 square; any
        /// other value draws nothing.
        /// </summary>
        private int  tipo;			//localizadores indicando donde esta el puntero
        #endregion
		
        #region constrictora
		public Localizadores() {
			borde = new Borde(Color.Red, 1);
			tipo = 0;
		}
		#endregion
			
        #region propiedades
        public bool Activo {
			get { return activo; }
			set { activo = value; }
		}
		public Borde Borde {
			get { return borde; }
			set { borde = value; }
		}
		public int Tipo {
			get { return tipo; }
			set { tipo = value; }
		}
						
		#endregion
				
		///<summary>
        /// pinta simbolo indicando posicion de raton
		/// </summary>
		public void PintaGuias(Graphics hdcGrafico, int xPos, int yPos)
		{
			// Created and disposed on every call; only shape 3 uses the brush, and the others use
			// the pen.
			SolidBrush br = new SolidBrush(borde.Color);
			Pen lapiz = new Pen(borde.Color,borde.Grosor);
			
			//CIRCULO
			if (tipo == 0) {
				// Radius 60: at (200,150) the circle spans (140,90) to (260,210).
				hdcGrafico.DrawEllipse(lapiz, xPos - 60, yPos - 60, 
				                       120, 120);
			}
			else {
				//CRUZ
				if (tipo == 1) {
					//no dinamica
					Point [] pHorizontal1 = new Point [2]; 
					// Each arm is 100 pixels long and starts 60 from the point, so the pointer
					// stays uncovered; with x=200 the left arm runs from 140 back to 40.
					pHorizontal1[0] = new Point(xPos - 160, yPos);
					pHorizontal1[1] = new Point(xPos - 60, yPos);
					Point [] pHorizontal2 = new Point [2]; 
					pHorizontal2[0] = new Point(xPos + 60, yPos);
					pHorizontal2[1] = new Point(xPos + 160, yPos);
				
					Point [] pVertical1 = new Point [2]; 
					pVertical1[0] = new Point(xPos, yPos - 160);
					pVertical1[1] = new Point(xPos, yPos - 60);
					Point [] pVertical2 = new Point [2]; 
					pVertical2[0] = new Point(xPos, yPos + 60);
					pVertical2[1] = new Point(xPos, yPos + 160);
				
					hdcGrafico.DrawPolygon(lapiz, pHorizontal1);
					hdcGrafico.DrawPolygon(lapiz, pHorizontal2);
					hdcGrafico.DrawPolygon(lapiz, pVertical1);
					hdcGrafico.DrawPolygon(lapiz, pVertical2);
				}
				else {
					//FOCO
					if (tipo == 2) {
						//no dinamica
						Point [] pH= new Point [2]; 
						// The lines use the primary screen size, not the Graphics bounds.
						pH[0] = new Point(0, yPos);
						pH[1] = new Point(Screen.PrimaryScreen.Bounds.Width, yPos);
						Point [] pV = new Point [2]; 
						pV[0] = new Point(xPos, 0);
						pV[1] = new Point(xPos, Screen.PrimaryScreen.Bounds.Height);
						hdcGrafico.DrawPolygon(lapiz, pH);
						hdcGrafico.DrawPolygon(lapiz, pV);
					}
					else {
						//ESFERA
						if (tipo == 3) {
							// Two triangles above and below the point that move outward with the
							// zoom factor: at factor 2 the upper tip is 16 above and its base 48
							// above, spanning 15 to each side.
							Point [] flechas = new Point [8]; 
							flechas[0] = new Point(	xPos, 
							                               	yPos - (int)(8 * Magnificador.Instance.Factor));
							flechas[1] = new Point(	xPos - 15, 
							                               	yPos - 38 - (int)(5 * Magnificador.Instance.Factor));
							flechas[2] = new Point(	xPos + 15, 
							                               	yPos - 38 - (int)(5 * Magnificador.Instance.Factor));
							flechas[3] = new Point(	xPos, 
							                               	yPos - (int)(8 * Magnificador.Instance.Factor));
							flechas[4] = new Point(	xPos, 
							                               	yPos + (int)(8 * Magnificador.Instance.Factor));
							flechas[5] = new Point(	xPos + 15, 
							                               	yPos + 38 + (int)(5 * Magnificador.Instance.Factor));
							flechas[6] = new Point(	xPos - 15, 
							                               	yPos + 38 + (int)(5 * Magnificador.Instance.Factor));
							flechas[7] = new Point(	xPos, 
							                               	yPos + (int)(8 * Magnificador.Instance.Factor));
							// The vertical edge joining points 3 and 4 encloses no area, so only
							// the two triangles fill.
							hdcGrafico.FillPolygon(br, flechas, System.Drawing.Drawing2D.FillMode.Winding);
						}
						else {
							//MARCO
							if (tipo == 4) {
								Point [] pMarco = new Point [4]; 
								pMarco[0] = new Point(xPos - 30, yPos - 30);
								pMarco[1] = new Point(xPos + 30, yPos - 30);
								pMarco[2] = new Point(xPos + 30, yPos + 30);
								pMarco[3] = new Point(xPos - 30, yPos + 30);
								hdcGrafico.DrawPolygon(lapiz, pMarco);
							}
						}
					}
				}
			}
			br.Dispose();
			lapiz.Dispose();
		}
    }
}
