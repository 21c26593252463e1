using System;
using System.Text;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Excepción para definir situaciones en las que no hay que guardar, pero permite al código superior continuar
	/// o abortar el proceso. Por ejemplo para evitar guardar mientras el difundirSiCambiaAlguna
	/// </summary>
	public class PropertyException : Exception
	{
		#region TipoExcepcion ENUM
		/// <summary>
		/// Tipo de excepción, por ejemplo aviso.
		/// </summary>
		public enum TipoExcepcion
		{
			/// <summary>
			/// Excepción sin clasificar
			/// </summary>
			Excepcion,
			/// <summary>
			/// Aviso
			/// </summary>
			Aviso
		}
		#endregion

		#region Miembros
		/// <summary>
		/// Holds either one property name or several names joined by ComponerClave. It is null when
		/// a constructor without property names is used.
		/// </summary>
		string mNombrePropiedad;
		/// <summary>
		/// Defaults to Excepcion, the first enum member, unless the protected overloads or the Tipo
		/// setter change it.
		/// </summary>
		TipoExcepcion mTipo;
		#endregion

		#region Constructores
		
		#pragma warning disable 1591
		protected PropertyException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#pragma warning restore 1591

		/// <summary>
		/// Crea una nueva instancia de <see cref="PropertyException"/>
		/// </summary>
		public PropertyException()
		{
		}
		/// <summary>
		/// Crea una nueva instancia de <see cref="PropertyException"/>
		/// </summary>
		/// <param name="message">Mensaje de error</param>
		public PropertyException(string message) :
			base(message)
		{
		}

		/// <summary>
		/// Crea una nueva instancia de <see cref="PropertyException"/>
		/// </summary>
		/// <param name="message">Mensaje de error</param>
		/// <param name="innerException">Metodo o propiedad en la que se causó el error</param>
		public PropertyException(string message, Exception innerException) :
			base(message, innerException)
		{
		}

		/// <summary>
		/// Crea una nueva instancia de <see cref="PropertyException"/>
		/// </summary>
		/// <param name="vPropiedad">Propiedad en la que salta el aviso</param>
		/// <param name="o">Objeto al que pertence la propiedad</param>
		/// <param name="message">Mensaje de error</param>
		/// <remarks>
		/// Este tipo de excepcioones no suelen indicar "errores" de programación, sino situaciones en las que no se
		/// resuelve un proceso porque el usuario no lo ha configurado correctamente, lo cual salta como excepción que
		/// indica el problema.
		/// </remarks>
		public PropertyException(string vPropiedad, ESinClaveBase o, string message) :
			this(vPropiedad, o, message, null)
		{
		}

		/// <summary>
		/// Crea una nueva instancia de <see cref="PropertyException"/>
		/// </summary>
		/// <param name="vPropiedad">Conjunto de propiedades en las que salta el aviso</param>
		/// <param name="o">Objeto al que pertence la propiedad</param>
		/// <param name="message">Mensaje de error de la excepción</param>
		/// <remarks>
		/// Este tipo de excepcioones no suelen indicar "errores" de programación, sino situaciones en las que no se
		/// resuelve un proceso porque el usuario no lo ha configurado correctamente, lo cual salta como excepción que
		/// indica el problema.
		/// </remarks>
		public PropertyException(string[] vPropiedad, ESinClaveBase o, string message) :
			this(ComponerClave(vPropiedad), o, message, null)
		{
		}

		/// <summary>
		/// Crea una nueva instancia de <see cref="PropertyException"/>
		/// </summary>
		/// <param name="vPropiedad">Propiedad en la que salta el aviso</param>
		/// <param name="o">Objeto al que pertence la propiedad</param>
		/// <param name="t">Tipo de excepción que se genera</param>
		/// <param name="message">Mensaje de error</param>
		/// <remarks>
		/// Este tipo de excepcioones no suelen indicar "errores" de programación, sino situaciones en las que no se
		/// resuelve un proceso porque el usuario no lo ha configurado correctamente, lo cual salta como excepción que
		/// indica el problema.
		/// </remarks>
		protected PropertyException(string vPropiedad, ESinClaveBase o, PropertyException.TipoExcepcion t, string message) :
			this(vPropiedad, o, message, null)
		{
			// Assigned after the chained constructor has run, because that constructor leaves the
			// kind at its default.
			mTipo = t;
		}

		/// <summary>
		/// Crea una nueva instancia de <see cref="PropertyException"/>
		/// </summary>
		/// <param name="vPropiedad">Conjunto de propiedades en las que salta el aviso</param>
		/// <param name="o">Objeto al que pertence la propiedad</param>
		/// <param name="t">Tipo de excepción que se genera</param>
		/// <param name="message">Mensaje de error de la excepción</param>
		/// <remarks>
		/// Este tipo de excepcioones no suelen indicar "errores" de programación, sino situaciones en las que no se
		/// resuelve un proceso porque el usuario no lo ha configurado correctamente, lo cual salta como excepción que
		/// indica el problema.
		/// </remarks>
		protected PropertyException(string[] vPropiedad, ESinClaveBase o, PropertyException.TipoExcepcion t, string message) :
			this(ComponerClave(vPropiedad), o, t, message)
		{}

		/// <summary>
		/// Crea una nueva instancia de <see cref="PropertyException"/>
		/// </summary>
		/// <param name="vPropiedad">Propiedad en la que salta el aviso</param>
		/// <param name="o">Objeto al que pertence la propiedad</param>
		/// <param name="message">Mensaje de error</param>
		/// <param name="innerException">Excepción originadora</param>
		/// <remarks>
		/// Este tipo de excepcioones no suelen indicar "errores" de programación, sino situaciones en las que no se
		/// resuelve un proceso porque el usuario no lo ha configurado correctamente, lo cual salta como excepción que
		/// indica el problema.
		/// </remarks>
		public PropertyException(string vPropiedad, ESinClaveBase o, string message, Exception innerException) :
			base(message, innerException)
		{
			// Every overload that takes property names ends here, so this is the only place the
			// name is stored. The array overloads arrive with the names already joined into one
			// string.
			mNombrePropiedad = vPropiedad;
		}

		/// <summary>
		/// Crea una nueva instancia de <see cref="PropertyException"/>
		/// </summary>
		/// <param name="vPropiedades">Conjunto de propiedades en las que salta el aviso</param>
		/// <param name="o">Objeto al que pertence la propiedad</param>
		/// <param name="message">Mensaje de error</param>
		/// <param name="innerException">Excepción originadora</param>
		/// <remarks>
		/// Este tipo de excepcioones no suelen indicar "errores" de programación, sino situaciones en las que no se
		/// resuelve un proceso porque el usuario no lo ha configurado correctamente, lo cual salta como excepción que
		/// indica el problema.
		/// </remarks>
		public PropertyException(string[] vPropiedades, ESinClaveBase o, string message, Exception innerException)
			: this(ComponerClave(vPropiedades), o, message, innerException)
		{
		}
		#endregion

		/// <summary>
		/// Clase de la que proviene este error
		/// </summary>
		public string Clase
		{
			// Returns Exception.Source. When Source has not been set explicitly, the runtime fills
			// it with the name of the assembly of the method that threw.
			get { return Source; }
		}
		/// <summary>
		/// Propiedad en la que ocurre el error.
		/// </summary>
		public string Propiedad
		{
			// Null for the constructors that take only a message and/or an inner exception.
			get { return mNombrePropiedad; }
		}
		/// <summary>
		/// Tipo de exceptcion que se produce (aviso, excepción...)
		/// </summary>
		public TipoExcepcion Tipo
		{
			get { return mTipo; }
			// Writable, so the kind can be changed after construction whichever constructor was
			// used.
			set { mTipo = value; }
		}

		/// <summary>
		/// Convierte un array de propiedades en una cadena formateado lista de clave:valor
		/// </summary>
		/// <param name="vProp">Array de nombres de propiedades de las que generar la lista de clave</param>
		/// <returns>Una cadena con la información de las propiedades.</returns>
		public static string ComponerClave(string[] vProp)
		{
			// Joins the names with ", ". For example, {"Nombre", "Codigo"} gives "Nombre, Codigo".
			// An empty array gives an empty string, and a null array throws NullReferenceException
			// at vProp.Length.
			StringBuilder sb = new StringBuilder();
			// Empty on the first pass so no separator comes before the first name. A null element
			// appends nothing but still gets the separator, so {"A", null} gives "A, ".
			string s = "";
			for (int j = 0; j < vProp.Length; j++)
			{
				sb.Append(s).Append(vProp[j]);
				s = ", ";
			}
			return sb.ToString();
		}
	}
}
