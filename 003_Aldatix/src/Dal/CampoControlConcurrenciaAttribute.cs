using System;

namespace Aldatix.Dal
{
	/// <summary>
	/// Implementa el control típico de concurrencia: cada vez que se modifica una fila, aumenta una propiedad que hace de control.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public sealed class CampoControlConcurrenciaAttribute : CampoAttribute
	{
		/// <summary>
		/// Inicializa una nueva instancia del atributo.
		/// </summary>
		public CampoControlConcurrenciaAttribute() : this(null)
		{
		}

		/// <summary>
		/// Inicializa una nueva instancia del atributo.
		/// </summary>
		/// <param name="nombreCampo">Campo de control de concurrencia de la tabla.</param>
		public CampoControlConcurrenciaAttribute(string nombreCampo)
			: base(nombreCampo)
		{
		}
	}
}
