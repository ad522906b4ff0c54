/*
 * Carries the pointer, guide and tracking options between Magnificador and the private settings
 * file. GetPrivateSettings copies the live values into plain properties before saving, and
 * SetPrivateSettings pushes loaded values back. Both act on the shared Magnificador instance.
 */
namespace Sydalix
{
    using System.Drawing;

    /// <summary>
    /// Pointer and guide settings kept in the private configuration file. The guide colour is kept
    /// as its HTML name.
    /// </summary>
    public class PrivateSettings
    {
        public bool PorDefecto { get; set; }
        public double Tamanyo { get; set; }
        public bool AlineaCentrado { get; set; }
        public double AlineaMargenes { get; set; }
        public bool RestringirMovimiento { get; set; }
        public bool Seguimiento { get; set; }
        public bool GuiasActivas { get; set; }
        public int TipoGuias { get; set; }
        public string ColorGuias { get; set; }
        public int GrosorGuias { get; set; }

        public void GetPrivateSettings()
        {
            Pointer pointer = Magnificador.Instance.Pointer;
            PorDefecto = pointer.PorDefecto;
            Tamanyo = pointer.Tamanyo;
            AlineaCentrado = pointer.AlineaCentrado;
            AlineaMargenes = pointer.AlineaMargenes;
            RestringirMovimiento = pointer.RestringirMovimiento;
            // Tracking lives on Magnificador's Focus rather than on the pointer, but it is stored
            // together with the pointer options.
            Seguimiento = Magnificador.Instance.Focus.Seguimiento;
            GuiasActivas = pointer.Localizador.Activo;
            TipoGuias = pointer.Localizador.Tipo;
            // ToHtml yields a colour name or #RRGGBB, so any alpha value is lost.
            ColorGuias = ColorTranslator.ToHtml(pointer.Localizador.Borde.Color);
            GrosorGuias = pointer.Localizador.Borde.Grosor;
        }

        public void SetPrivateSettings()
        {
            Pointer pointer = Magnificador.Instance.Pointer;
            pointer.PorDefecto = PorDefecto;
            pointer.Tamanyo = Tamanyo;
            pointer.AlineaCentrado = AlineaCentrado;
            pointer.AlineaMargenes = AlineaMargenes;
            pointer.RestringirMovimiento = RestringirMovimiento;
            Magnificador.Instance.Focus.Seguimiento = Seguimiento;
            pointer.Localizador.Activo = GuiasActivas;
            pointer.Localizador.Tipo = TipoGuias;
            // A new Borde replaces the old one. If FromHtml cannot parse ColorGuias it throws, and
            // by then Activo and Tipo have already been set.
            pointer.Localizador.Borde = new Borde(ColorTranslator.FromHtml(ColorGuias), GrosorGuias);
        }
    }
}
