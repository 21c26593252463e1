namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa una ficha que edita una entidad.
	/// </summary>
	public interface IFichaEntidad
	{
		/// <summary>
		/// Carga la entidad en la ficha.
		/// </summary>
		/// <param name="entidad">Entidad a cargar.</param>
		void Cargar(object entidad);

		/// <summary>
		/// Crea una nueva entidad en la ficha.
		/// </summary>
		void CrearNuevo();
	}
}
