using System;

namespace Aldatix.Negocio
{
    /// <summary>
    /// Este atributo sirve para indicar si una entidad se guarda en memoria para reutilizar instancias que
    /// apuntan a la misma tupla (y por tanto representan la misma entidad). Es especialmente interesante
    /// para entidades que se consultan mucho (como las relativas a países o provincias, por ejemplo).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public class CacheableAttribute : Attribute
    {
        /// <summary>
        /// Without arguments the cache type is TipoCache.Incremental.
        /// </summary>
        public readonly TipoCache Tipo;

        public CacheableAttribute() : this(TipoCache.Incremental)
        {
        }

        public CacheableAttribute(TipoCache tipo)
        {
            Tipo = tipo;
        }
    }
}
