using Aldatix.Negocio.Colecciones;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa una ficha que edita una entidad de una colección.
	/// </summary>
	public interface IFichaEntidadCol : IFichaEntidad
	{
		/// <summary>
		/// Carga la entidad de la posición indicada de la colección.
		/// </summary>
		/// <param name="col">Colección.</param>
		/// <param name="pos">Posición de la entidad.</param>
		void Cargar(IColeccionVista col, int pos);

		/// <summary>
		/// Crea una nueva entidad en la colección.
		/// </summary>
		/// <param name="col">Colección.</param>
		void CrearNuevo(IEColeccion col);
	}
}
