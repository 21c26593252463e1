using System;

namespace Aldatix.Negocio {
	/// <summary>
	/// Classe que contiene la información relativa a la producción
	/// de un evento de excepción. Sube a través de los eventos de
	/// los PersistentBusiness.
	/// </summary>
    public class ExceptionEventArgs  : EventArgs
    {
		/// <summary>
		/// Contiene la excepción que se ha producido internamente
		/// al lanzar alguno de los eventos.
		/// </summary>
		public readonly Exception Exception;

		/// <summary>
		/// Constructor
		/// </summary>
        public ExceptionEventArgs(Exception ex)
        {
            // The exception is stored as received, with no null check.
            Exception = ex;
        }
    }
}
