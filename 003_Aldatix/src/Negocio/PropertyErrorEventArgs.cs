using System;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa la información relativa al evento que se produce cuando se produce un error al validar una propiedad.
	/// </summary>
	public class PropertyErrorEventArgs : EventArgs
	{
		private PropertyException mException;

		/// <summary>
		/// Inicializa una nueva instancia de la clase.
		/// </summary>
		public PropertyErrorEventArgs(PropertyException e)
		{
			mException = e;
			// Starts not cancelled; a handler sets Cancel to true.
			Cancel = false;
		}

		/// <summary>
		/// Obtiene la excepción.
		/// </summary>
		public PropertyException Excepcion()
		{
			return mException;
		}

		private bool mCancel;
		/// <summary>
		/// Obtiene o modifica el valor que indica si el evento debe cancelarse o no.
		/// </summary>
		public bool Cancel
		{
			get
			{
				return mCancel;
			}
			set
			{
				mCancel = value;
			}
		}
	}
}
