using System;

namespace Aldatix.Dal
{
	/// <summary>
	/// Esta clase nace ante la necesidad de subclasificar en las entidades del Nivel de Negocio, y poder sobreescribir 
	/// las propiedades de la clase base, ya que en Reflection no aparecen dos propiedades con el mismo nombre y diferente signatura.
	/// El campo por defecto en este caso se cambia para que tome el valor de la propiedad anterior.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public sealed class SobreescribeAttribute : Attribute
	{
		/// <summary>
		/// Indica la propiedad de entidad que está presuntamente sobreescribiendo esta etiqueta
		/// </summary>
		public readonly string NombrePropiedad;

		/// <summary>
		/// Inicializa una nueva instancia de la clase.
		/// </summary>
		public SobreescribeAttribute()
		{
			// With no name, NombrePropiedad stays null.
			NombrePropiedad = null;
		}

		/// <summary>
		/// Inicializa una nueva instancia de la clase, proporcionando el nombre de la propiedad a sobreescribir
		/// el valor de campo.
		/// </summary>
		public SobreescribeAttribute(string nombrePropiedad)
		{
			// Names the base-class property whose field this property takes over.
			NombrePropiedad = nombrePropiedad;
		}
	}
}
