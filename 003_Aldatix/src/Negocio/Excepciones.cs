/*
 * Defines the exceptions the business layer raises for entity problems: a base exception that
 * carries either a class name or the offending entity, and subclasses for entities that are not
 * found, not valid, not deletable or de baja. A separate exception covers a class used before
 * initialization. Most convenience constructors format a Cadenas resource string with details read
 * from the entity, then chain to a constructor that stores the entity or the class name.
 */
using System;
using System.Runtime.Serialization;
using System.Transactions;
using Aldatix.Negocio.Properties;

namespace Aldatix.Negocio
{
    /// <summary>
    /// Records either a class name or an entity, never both. The class-name constructor nulls the
    /// entity and the entity constructor nulls the name, while the message-only constructors leave
    /// both null.
    /// </summary>
    public class EntidadException : System.Exception
    {
        string mNombreClase;
        ESinClaveBase mEntidad;

        protected EntidadException(SerializationInfo si, StreamingContext sc) : base(si, sc) { }
        public EntidadException() : base() { }
        public EntidadException(string message) : base(message) { }
        public EntidadException(string message, Exception innerException) : base(message, innerException) { }
        public EntidadException(string nombreClase, string message) : base(message)
        {
            mNombreClase = nombreClase;
            mEntidad = null;
        }
        /// <summary>
        /// Chains to the three-argument form with no inner exception.
        /// </summary>
        public EntidadException(ESinClaveBase entidad, string message) : this(entidad, message, null) { }
        public EntidadException(ESinClaveBase entidad, string message, Exception innerException) : base(message, innerException)
        {
            mEntidad = entidad;
            mNombreClase = null;
        }

        /// <summary>
        /// An explicitly given class name wins. Otherwise this returns the runtime type name of the
        /// stored entity, which is its concrete subclass rather than ESinClaveBase. It returns null
        /// when neither was supplied, as with the message-only constructors.
        /// </summary>
        public string NombreClase
        {
            get
            {
                if (mNombreClase != null)
                {
                    return mNombreClase;
                }
                if (Entidad != null)
                {
                    return Entidad.GetType().Name;
                }
                else
                {
                    return null;
                }
            }
        }
        public ESinClaveBase Entidad { get { return mEntidad; } }
    }
    public class EntidadNoEncontradaException : EntidadException
    {
        /// <summary>
        /// These parallel arrays hold the property names and values used in the failed lookup. Both
        /// stay null for the constructors that do not take them.
        /// </summary>
        public readonly string[] NombresPropiedad;
        public readonly object[] Valores;

        protected EntidadNoEncontradaException(SerializationInfo si, StreamingContext sc) : base(si, sc) { }
        public EntidadNoEncontradaException() : base() { }
        public EntidadNoEncontradaException(string message) : base(message) { }
        public EntidadNoEncontradaException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Formats the resource with the class name as argument 0 and valores.ToString() as
        /// argument 1. Because ToString is called on valores, valores must be non-null here.
        /// </summary>
        public EntidadNoEncontradaException(string nombreClase, string[] nombresPropiedad, object[] valores)
            : this(nombreClase, nombresPropiedad, valores, String.Format(Cadenas.ErrEntityNotFoundException, nombreClase, valores.ToString())) { }
        public EntidadNoEncontradaException(string nombreClase, string[] nombresPropiedad, object[] valores, string message)
            : base(nombreClase, message)
        {
            this.NombresPropiedad = nombresPropiedad;
            this.Valores = valores;
        }
    }
    public class EntidadNoValidaException : EntidadException
    {
        protected EntidadNoValidaException(SerializationInfo si, StreamingContext sc) : base(si, sc) { }
        public EntidadNoValidaException() : base() { }
        public EntidadNoValidaException(string message) : base(message) { }
        public EntidadNoValidaException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// The message is built by a static helper because it is evaluated in the constructor
        /// initializer, before any instance exists.
        /// </summary>
        public EntidadNoValidaException(ESinClaveBase entidad) : this(entidad, mensajeError(entidad)) { }
        public EntidadNoValidaException(ESinClaveBase entidad, string message) : base(entidad, message) { }
        /// <summary>
        /// When error is given, its message becomes this exception's message and error becomes the
        /// inner exception. When error is null, the text comes from mensajeError and there is no
        /// inner exception.
        /// </summary>
        public EntidadNoValidaException(ESinClaveBase entidad, PropertyException error) : base(entidad,
            (error != null ? error.Message : mensajeError(entidad)), error) { }

        /// <summary>
        /// A null entity falls back to the defaults "La" and "entidad" with a null detail message.
        /// Otherwise the entity supplies the article from ArticuloDeterminado(true), its
        /// NombreDeLaEntidad and the message of its AlgunError, filling format arguments 0, 1 and
        /// 2.
        /// </summary>
        static string mensajeError(ESinClaveBase entidad)
        {
            string articulo = "La";
            string nombreEntidad = "entidad";
            string mensaje = null;
            if (entidad != null)
            {
                articulo = entidad.ArticuloDeterminado(true);
                nombreEntidad = entidad.NombreDeLaEntidad;
                mensaje = entidad.AlgunError.Message;
            }
            return String.Format(Cadenas.ErrEntityNotValidException, articulo, nombreEntidad, mensaje);
        }
    }
    public class EntidadNoEliminableException : EntidadException
    {
        protected EntidadNoEliminableException(SerializationInfo si, StreamingContext sc) : base(si, sc) { }
        public EntidadNoEliminableException() : base() { }
        public EntidadNoEliminableException(string message) : base(message) { }
        public EntidadNoEliminableException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// The entity must be non-null, since its article and name are read while the message is
        /// built. The name is lowercased before formatting.
        /// </summary>
        public EntidadNoEliminableException(ESinClaveBase entidad) : this(entidad,
                    String.Format(Cadenas.ErrEntityCannotBeDeletedException, entidad.ArticuloDeterminado(true), entidad.NombreDeLaEntidad.ToLower()))
        { }
        public EntidadNoEliminableException(ESinClaveBase entidad, string message) : base(entidad, message) { }
    }
    public class EntidadDeBajaException : EntidadException
    {
        protected EntidadDeBajaException(SerializationInfo si, StreamingContext sc) : base(si, sc) { }
        public EntidadDeBajaException() : base() { }
        public EntidadDeBajaException(string message) : base(message) { }
        public EntidadDeBajaException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Like the not-deletable case, but the entity's ToString() is passed as a third format
        /// argument.
        /// </summary>
        public EntidadDeBajaException(ESinClaveBase entidad) : this(entidad,
            String.Format(Cadenas.ErrEntidadDeBajaException, entidad.ArticuloDeterminado(true), entidad.NombreDeLaEntidad.ToLower(), entidad.ToString()))
        { }
        public EntidadDeBajaException(ESinClaveBase entidad, string message) : base(entidad, message) { }
    }
    /// <summary>
    /// Derives directly from System.Exception, so handlers that catch EntidadException do not catch
    /// it.
    /// </summary>
    public class ClaseNoInicializadaException : System.Exception
    {
        string mNombreClase;

        protected ClaseNoInicializadaException(SerializationInfo si, StreamingContext sc) : base(si, sc) { }
        public ClaseNoInicializadaException() : base() { }
        public ClaseNoInicializadaException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Builds the message by formatting ErrNotInitializedClassException with the class name and
        /// stores that name for NombreClase.
        /// </summary>
        public ClaseNoInicializadaException(string nombreClase) : this(nombreClase, String.Format(Cadenas.ErrNotInitializedClassException, nombreClase)) { }
        public ClaseNoInicializadaException(string nombreClase, string message) : base(message)
        {
            mNombreClase = nombreClase;
        }

        public string NombreClase { get { return mNombreClase; } }
    }
}
