using System;

namespace Aldatix.Negocio
{
    /// <summary>
    /// Atributo que indica si un campo debe ser obligatoriamente insertado, o si también lo puede cumplimentar
    /// luego. Por defecto siempre se coge NO REQUERIDO.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RequeridoAttribute : Attribute
    {
        /// <summary>
        /// Set only by the constructors; with no attribute a property is treated as not required.
        /// </summary>
        public readonly bool EsRequerido;

        /// <summary>
        /// Inicializa con TRUE
        /// </summary>
        public RequeridoAttribute() : this(true)
        {
        }

        public RequeridoAttribute(bool esRequerido)
        {
            EsRequerido = esRequerido;
        }
    }
}
