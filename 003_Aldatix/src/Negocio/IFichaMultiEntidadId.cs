using System;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa una ficha que carga varios tipos de entidad por su identificador.
	/// </summary>
	public interface IFichaMultiEntidadId : IFichaMultiEntidad, IFichaEntidadId
	{
		/// <summary>
		/// Carga la entidad del tipo y el identificador indicados.
		/// </summary>
		/// <param name="tipoEntidad">Tipo de entidad.</param>
		/// <param name="id">Identificador de la entidad.</param>
		void Cargar(Type tipoEntidad, int id);
	}
}
