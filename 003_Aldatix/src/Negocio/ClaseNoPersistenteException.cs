using System;
using Aldatix.Negocio.Properties;

namespace Aldatix.Negocio
{
	/// <summary>
	/// La clase no tiene TablaAttribute, así que no puede leerse ni guardarse.
	/// </summary>
	public class ClaseNoPersistenteException : EntidadException
	{
		public ClaseNoPersistenteException(string nombreClase)
			: base(nombreClase, String.Format(Cadenas.ErrClaseNoPersistenteException, nombreClase))
		{
		}
	}
}
