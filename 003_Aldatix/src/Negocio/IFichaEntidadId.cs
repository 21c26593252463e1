namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa una ficha que carga una entidad por su identificador.
	/// </summary>
	public interface IFichaEntidadId : IFichaEntidad
	{
		/// <summary>
		/// Carga la entidad con el identificador indicado.
		/// </summary>
		/// <param name="id">Identificador de la entidad.</param>
		void Cargar(int id);
	}
}
