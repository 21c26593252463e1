using System;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa una ficha que edita varios tipos de entidad.
	/// </summary>
	public interface IFichaMultiEntidad : IFichaEntidad
	{
		/// <summary>
		/// Crea una nueva entidad del tipo indicado.
		/// </summary>
		/// <param name="tipoEntidad">Tipo de entidad.</param>
		void CrearNuevo(Type tipoEntidad);
	}
}
