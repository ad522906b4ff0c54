namespace Sydalix
{
    /// <summary>
    /// Magnifier settings kept in the public configuration file. The lens type is kept as its
    /// FactoriaTiposContenedor code.
    /// </summary>
    public class PublicSettings
    {
        public double Factor { get; set; }
        public bool Activo { get; set; }
        public int TipoContenedor { get; set; }
        public bool Alisado { get; set; }
        public bool InverseColor { get; set; }

        public void GetPublicSettings()
        {
            Magnificador magnificador = Magnificador.Instance;
            Factor = magnificador.Factor;
            Activo = magnificador.Activo;
            // Codes 0 and 1 both give full screen, so the search stops at 1.
            for (TipoContenedor = 7; TipoContenedor > 1; TipoContenedor--)
                if (FactoriaTiposContenedor.Instance.GetContenedor(TipoContenedor).GetType() == magnificador.Contenedor.GetType())
                    break;
            Alisado = magnificador.Alisado;
            InverseColor = magnificador.InverseColor;
        }

        public void SetPublicSettings()
        {
            Magnificador magnificador = Magnificador.Instance;
            magnificador.Factor = Factor;
            magnificador.Activo = Activo;
            magnificador.Contenedor = FactoriaTiposContenedor.Instance.GetContenedor(TipoContenedor);
            magnificador.Alisado = Alisado;
            magnificador.InverseColor = InverseColor;
        }
    }
}
