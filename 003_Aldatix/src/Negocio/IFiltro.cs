using System;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa un filtro que se aplica sobre entidades.
	/// </summary>
	public interface IFiltro : ICloneable
	{
		/// <summary>
		/// Evalúa si la entidad cumple el filtro.
		/// </summary>
		/// <param name="entidad">Entidad a evaluar.</param>
		/// <returns><see langword="true"/> si la entidad cumple el filtro.</returns>
		bool EvaluarEntidad(ESinClaveBase entidad);
	}
}
