using System;

using Aldatix.Negocio.Properties;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Excepción que indica que se necesita un valor de una requerida para ejecutar un método..
	/// </summary>
	public class RequeridoPropertyException : PropertyException
	{
		#region Constructores
		#pragma warning disable 1591
		protected RequeridoPropertyException(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext sc) : 
			base(si, sc)
		{
		}
		#pragma warning restore 1591

		/// <summary>
		/// These three constructors set no property name, so Propiedad is null and Tipo stays
		/// Excepcion. The overloads below store the name. When no message is given, they format
		/// Cadenas.ErrCannotBeEmptyPropertyException with the property name as its {0} argument.
		/// </summary>
		public RequeridoPropertyException()
		{
		}

		public RequeridoPropertyException(string message) :
			base(message)
		{
		}

		public RequeridoPropertyException(string message, Exception innerException) :
			base(message, innerException)
		{
		}

		/// <summary>
		/// Crea una nueva instancia de <see cref="RequeridoPropertyException"/>
		/// </summary>
		/// <param name="nombrePropiedad">Propiedad en la que se está guardando</param>
		/// <param name="o">Objeto original de la excepción</param>
		public RequeridoPropertyException(string nombrePropiedad, ESinClaveBase o) : 
			this(String.Format(Cadenas.ErrCannotBeEmptyPropertyException, nombrePropiedad), nombrePropiedad, o)
		{
		}

		/// <summary>
		/// Crea una nueva instancia de <see cref="RequeridoPropertyException"/>
		/// </summary>
		/// <param name="message">Mensaje de error</param>
		/// <param name="nombrePropiedad">Propiedad en la que se está guardando</param>
		/// <param name="o">Objeto original de la excepción</param>
		public RequeridoPropertyException(string message, string nombrePropiedad, ESinClaveBase o)
			: base(nombrePropiedad, o, message)
		{
		}
		#endregion
	}
}
