using System;

namespace Aldatix.Dal {
    /// <summary>
    /// Describe la relación inversa de una relación 1:N visible desde entidades de negocio.
    /// Todas las propiedades que sean referencias a entidades de tipo 
    /// <see cref="Aldatix.Negocio.EBase"/>
    /// y que no se hayan marcado como <see cref="Aldatix.Negocio.PropiedadRefObj"/>
    /// se gestionarán como relaciones 1:N.
    /// Si además se marca con <see cref="RelacionInversaAttribute"/>
    /// su contraparte se gestionará como relación N:1.
    /// Si se marca con RelacionBidireccionalAttribute se gestionarán ambas como 1:N
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RelacionInversaAttribute : System.Attribute {
        /// <summary>
        /// Si la propiedad que implementa la relación inversa en la entidad 
        /// destino tiene un nombre distinto al de la clase de esta propiedad,
        /// debe colocarse aquí.
        /// </summary>
        public readonly string NombrePropiedadEnEntidadDestino;
        /// <summary>
        /// Valor por defecto para
        /// <see cref="NombrePropiedadEnEntidadDestino"/>.
        /// </summary>
        public RelacionInversaAttribute()
            :this(null) {
        }
        /// <summary>
        /// Asigna un valor a 
        /// <see cref="NombrePropiedadEnEntidadDestino"/>.
        /// </summary>
        /// <param name="nombrePropiedadEnEntidadDestino">Valor a asignar.</param>
        public RelacionInversaAttribute(string nombrePropiedadEnEntidadDestino) {
            // A null value means the target property is expected to carry the same name as this
            // property's class.
            this.NombrePropiedadEnEntidadDestino = nombrePropiedadEnEntidadDestino;
        }
    }
}
