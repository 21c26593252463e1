using System;

namespace Aldatix.Negocio.Vistas
{
	/// <summary>
	/// El permiso actual no alcanza para usar la vista.
	/// </summary>
	public class VistaSinPermisoException : Exception
	{
		public readonly Vista Vista;
		public VistaSinPermisoException(Vista vista)
			: base("No tiene permiso para usar la vista " + vista.Nombre + ".")
		{
			Vista = vista;
		}
	}
}
