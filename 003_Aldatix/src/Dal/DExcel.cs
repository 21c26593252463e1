/*
 * Reads entities from a spreadsheet source through the base reader and refuses every save or
 * delete. Before a cell value reaches a property, it is coerced: a string becomes a DateTime, and
 * a double becomes a decimal or an int.
 */
using System;
using System.Data;
using System.Reflection;

using Aldatix.Negocio;

namespace Aldatix.Dal
{
    internal class DExcel : DBdLectura
    {
        public DExcel(Type vClaseDelObjeto) : base(vClaseDelObjeto)
        {
        }

        protected internal override void Guardar(ESinClaveBase obj)
        {
            throw new InvalidOperationException("No puede modificarse un archivo Excel.");
        }

        protected internal override void Eliminar(ESinClaveBase obj)
        {
            throw new InvalidOperationException("No puede modificarse un archivo Excel.");
        }

        protected override void LeerPropiedadDesdeValor(ESinClaveBase obj, PropertyInfo prop, 
            object value, IDataRecord row)
        {
            if (prop.PropertyType == typeof(DateTime) && value is string)
            {
                // The text is parsed with the current thread culture.
                value = DateTime.Parse((string)value);
            }
            else if (prop.PropertyType == typeof(decimal) && value is double)
            {
                value = System.Convert.ToDecimal(value);
            }
            else if (prop.PropertyType == typeof(int) && value is double)
            {
                // Convert.ToInt32 rounds a half to the nearest even number, so 2.5 becomes 2 and
                // 3.5 becomes 4. A value outside the int range throws OverflowException.
                value = System.Convert.ToInt32(value);
            }
            
            base.LeerPropiedadDesdeValor(obj, prop, value, row);
        }
    }
}
