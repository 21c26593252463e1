using System;
using Aldatix.Negocio.Properties;

namespace Aldatix.Negocio
{
	/// <summary>
	/// La clase no tiene una propiedad con ese nombre.
	/// </summary>
	public class PropertyNotFoundException : PropertyException
	{
		public PropertyNotFoundException(string nombreProp, Type clase)
			: base(nombreProp, null, String.Format(Cadenas.ErrPropertyNotFoundException, nombreProp, clase.Name))
		{
		}
	}
}
