using System;
using System.Runtime.Serialization;

namespace Aldatix.Negocio
{
    /// <summary>
    /// Exception para cuando no hay transaccion activa en el hilo
    /// de ejecucion actual
    /// </summary>
    public class TransaRequeridaException : Exception
    {
        /// <summary>
        /// Serialization constructor. The base restores the message, inner exception and stack
        /// trace from the SerializationInfo. It is protected so only the runtime and derived
        /// exceptions call it.
        /// </summary>
        protected TransaRequeridaException(SerializationInfo si,StreamingContext sc) : base(si,sc) { }


        /// <summary>
        /// Re-encamina hacia el constructor de la base <code>Exception</code>
        /// </summary>
        public TransaRequeridaException() { }
        /// <summary>
        /// Re-encamina hacia constructor de la base <code>Exception</code>
        /// </summary>
        /// <param name="message"></param>
        public TransaRequeridaException(string message) : base(message) { }
        /// <summary>
        /// Re-encamina hacia constructor de la base <code>Exception</code>
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public TransaRequeridaException(string message, Exception innerException) : base(message, innerException) { }

    }
}
