using System;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa una entidad que puede darse de alta y de baja.
	/// </summary>
	public interface IDeBaja
	{
		/// <summary>
		/// Fecha de alta.
		/// </summary>
		DateTime FechaAlta { get; }

		/// <summary>
		/// Fecha de baja.
		/// </summary>
		DateTime FechaBaja { get; }

		/// <summary>
		/// Indica si la entidad está de baja.
		/// </summary>
		bool DeBaja { get; set; }
	}
}
