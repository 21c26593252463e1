using System;

namespace Aldatix.Dal
{
	/// <summary>
	/// Representa informacin relativa al campo de una tabla de una base de datos para este componente.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class CampoAttribute : Attribute
	{
		/// <summary>
		/// Guarda el campo referenciado.
		/// </summary>
		public readonly string NombreCampo;

		/// <summary>
		/// Obtiene o modifica el tamano del campo.
		/// </summary>
		public int Tamanyo;

		/// <summary>
		/// Indica si se deben ignorar los valores nulos.
		/// </summary>
		public bool IgnorarNulos;

		/// <summary>
		/// Contiene el valor que interpretar cuando el campo sea nulo en la base de datos.
		/// </summary>
		public object ValorSiNulo;

		/// <summary>
		/// Inicializa una instancia con el nombre por defecto.
		/// </summary>
		public CampoAttribute() : this(null)
		{
		}

		/// <summary>
		/// Inicializa una instancia con el campo determinado.
		/// </summary>
		/// <param name="nombreCampo">Campo de la tabla que referenciar.</param>
		public CampoAttribute(string nombreCampo)
		{
			// Null when no name is given; the parameterless constructor passes null here.
			NombreCampo = nombreCampo;
		}
	}
}
