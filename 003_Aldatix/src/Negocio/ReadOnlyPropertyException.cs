using System;

using Aldatix.Negocio.Properties;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Excepción que indica que no se puede guardar un valor en una propiedad.
	/// </summary>
	/// <remarks>
	/// Típicamente usado cuando el valor de una propiedad es igual a sí misma y por tanto no es válido o se produce
	/// un ciclo componiendo property.
	/// </remarks>
	public class ReadOnlyPropertyException : PropertyException
	{
		#region Constructores
		#pragma warning disable 1591
		protected ReadOnlyPropertyException(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext sc) : 
			base(si, sc)
		{
		}
		#pragma warning restore 1591

		/// <summary>
		/// These three constructors set no property name, so Propiedad is null and Tipo stays
		/// Excepcion. The overloads below store the name. When no message is given, they format
		/// Cadenas.ErrReadOnlyPropertyException with the property name as its {0} argument. The
		/// message comes first in the three-argument overload, ahead of the name.
		/// </summary>
		public ReadOnlyPropertyException()
		{
		}

		public ReadOnlyPropertyException(string message) :
			base(message)
		{
		}

		public ReadOnlyPropertyException(string message, Exception innerException) :
			base(message, innerException)
		{
		}
		/// <summary>
		/// Crea una nueva instancia de <see cref="ReadOnlyPropertyException"/>
		/// </summary>
		/// <param name="nombrePropiedad">Propiedad en la que se está guardando</param>
		/// <param name="o">Objeto original de la excepción</param>
		public ReadOnlyPropertyException(string nombrePropiedad, ESinClaveBase o) :
			this(String.Format(Cadenas.ErrReadOnlyPropertyException, nombrePropiedad), nombrePropiedad, o)
		{
		}

		/// <summary>
		/// Crea una nueva instancia de <see cref="ReadOnlyPropertyException"/>
		/// </summary>
		/// <param name="mensaje">Mensaje de error</param>
		/// <param name="nombrePropiedad">Propiedad en la que se está guardando</param>
		/// <param name="o">Objeto original de la excepción</param>
		public ReadOnlyPropertyException(string mensaje, string nombrePropiedad, ESinClaveBase o)
			: base(nombrePropiedad, o, mensaje)
		{
		}
		#endregion
	}
}
