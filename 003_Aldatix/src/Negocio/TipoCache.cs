namespace Aldatix.Negocio
{
	/// <summary>
	/// Indica cómo se cachean las instancias de una entidad.
	/// </summary>
	public enum TipoCache
	{
		/// <summary>
		/// Sin cache.
		/// </summary>
		None = 0,

		/// <summary>
		/// Se carga la colección completa en la cache.
		/// </summary>
		Completa = 1,

		/// <summary>
		/// Se agregan las instancias a la cache según se van cargando.
		/// </summary>
		Incremental = 2,
	}
}
