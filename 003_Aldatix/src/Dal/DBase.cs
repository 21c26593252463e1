using System.Collections.Generic;
using Aldatix.Negocio;

namespace Aldatix.Dal
{
    /// <summary>
    /// Storage back end for entities; every load, read, save and delete of an ESinClaveBase goes
    /// through an implementation of these members.
    /// </summary>
    public abstract class DBase
    {
        /// <summary>
        /// Obtiene o asigna la fábrica de DBd que ha instanciado este objeto
        /// </summary>
        protected internal abstract FabrDBase FabricaD { get; set; }

        /// <summary>
        /// Realiza el trabajo de cargarElemento en colecciones, pero más seguro (depurable).
        /// </summary>
        /// <param name="obj">Objeto que se construye</param>
        /// <param name="reader">Reader con los datos (no es un reader per se)</param>
        /// <param name="asignaciones">Asignaciones entre los campos y las propiedades del objeto</param>
        /// <param name="ruta">Para todos los objetos que se construyan, ruta por la que se ha llegado a construirlo (herencias)</param>
        /// <param name="dicEntidadesConocidas">Diccionario con objetos ya creados con la misma base de datos</param>
        protected internal abstract void CargarElementoDeColeccion(ESinClaveBase obj, object reader, object asignaciones,
            string ruta, Dictionary<string, ESinClaveBase> dicEntidadesConocidas);

        /// <summary>
        /// Loads only the named properties into the given entity.
        /// </summary>
        protected internal abstract void Cargar(string[] nombresProp, ESinClaveBase obj);
        /// <summary>
        /// Reads one property value from a reader using the same assignment and route arguments as
        /// CargarElementoDeColeccion.
        /// </summary>
        protected internal abstract object ObtenerValor(object reader, object asignaciones, string nombrePropiedad, string ruta);
        protected internal abstract object ConsultarValor(ESinClaveBase obj, string nombreProp);
        protected internal abstract void Guardar(ESinClaveBase obj);
        protected internal abstract void Eliminar(ESinClaveBase obj);
        protected internal abstract void CargarColeccion(IEColeccion col);

    }
}
