namespace Aldatix.Negocio
{
	/// <summary>
	/// Excepción utilizada para desencadenar el comporatamiendo de excepción de propiedad
	/// de tipo Aviso.
	/// </summary>
	/// <seealso cref="PropertyException">Excepción del grupo de propiedades</seealso>
	public class AvisoPropertyException : PropertyException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public AvisoPropertyException(string vPropiedad, ESinClaveBase o, string message) : base(vPropiedad, o, PropertyException.TipoExcepcion.Aviso, message)	{ }

		/// <summary>
		/// Constructor
		/// </summary>
		public AvisoPropertyException(string[] vPropiedades, ESinClaveBase o, string message) : base(vPropiedades, o, PropertyException.TipoExcepcion.Aviso, message) {}
	}
}
