using System;

namespace Aldatix.Dal
{
	/// <summary>
	/// Excepción que renombra los mensajes para indicar problemas actualizando lel base de datos
	/// </summary>
	public class ActualizandoBaseDatosException : Exception
	{
		/// <summary>
		/// Paso de actualización de la base de datos e que se produjo
		/// </summary>
		public readonly int Paso;
		#region Constructores
		#pragma warning disable 1591
		protected ActualizandoBaseDatosException(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext sc)
			: base(si, sc)
		{
		}
		#pragma warning restore 1591
		/// <summary>
		/// Paso stays 0 in every constructor that takes no step number.
		/// </summary>
		public ActualizandoBaseDatosException()
		{
		}

		public ActualizandoBaseDatosException(string message)
			: base(message)
		{
		}

		public ActualizandoBaseDatosException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Crea una nueva instancia de <see cref="ActualizandoBaseDatosException"/>, modificando el mensaje de error
		/// para indicar el paso de actualización de base de datos.
		/// </summary>
		/// <param name="paso">Número de paso de actualización de base de datos</param>
		/// <param name="innerException">Excepción original que causó el problema</param>
		public ActualizandoBaseDatosException(int paso, Exception innerException)
			: this(string.Format("Actualizando paso {0} : {1}", paso, innerException.Message), innerException)
		{
			// Paso is readonly and set only here. The message is built from innerException.Message
			// before this body runs, so a null innerException throws NullReferenceException. For
			// example, step 3 with inner message "timeout" gives "Actualizando paso 3 : timeout".
			Paso = paso;
		}
		#endregion
	}
}
