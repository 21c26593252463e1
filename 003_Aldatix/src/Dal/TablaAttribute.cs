using System;

namespace Aldatix.Dal
{
    /// <summary>
    /// Clase para indica la metadata de la tabla que se usa para una clase
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class TablaAttribute : Attribute
    {
        public readonly string NombreTabla;
        public string Esquema;
        /// <summary>
        /// Nombre del campo que sirve como clave primaria.
        /// </summary>
        public string CampoClave;

        public TablaAttribute() : this(null)
        {
        }

        public TablaAttribute(string nombreTabla)
        {
            NombreTabla = nombreTabla;
        }

        public override bool Equals(object obj)
        {
            TablaAttribute tabAtributo = obj as TablaAttribute;
            if (tabAtributo == null)
                return false;

            // Tables are equal only when both name and schema match; CampoClave is not compared.
            if (NombreTabla != tabAtributo.NombreTabla)
                return false;

            return (Esquema == tabAtributo.Esquema);
        }

        public override int GetHashCode()
        {
            // The hash uses only the name, which is consistent with Equals since equal attributes
            // always share a name.
            if (NombreTabla == null)
                return 1;
            else
                return NombreTabla.GetHashCode();
        }
    }
}
