using System;

namespace Aldatix.Negocio.Vistas
{
	/// <summary>
	/// La vista no puede guardarse tal como está.
	/// </summary>
	public class VistaNoValidaException : Exception
	{
		public readonly Vista Vista;
		public VistaNoValidaException(string message) : base(message) { }
		public VistaNoValidaException(Vista vista, string message) : base(message)
		{
			Vista = vista;
		}
	}
}
