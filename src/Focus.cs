namespace Sydalix
{
	/// <summary>
	/// Seguimiento del foco: mientras está activo la lupa sigue al ratón o al cursor de texto.
	/// </summary>
	public class Focus
	{
		public bool Seguimiento { get; set; }

		public Focus()
		{
			Seguimiento = true;
		}
	}
}
