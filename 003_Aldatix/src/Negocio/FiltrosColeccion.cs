/*
 * A composable filter: a list of IFiltro items, nested collections included, combined with And by
 * default or with Or when ActuaComoOr is set. The typed Add overloads route through
 * ComponerFiltroSimple, which picks the concrete filter class from the property's type and the
 * value given. Because the collection itself implements IFiltro, collections can be nested, and
 * EvaluarEntidad recurses through them. BuscarDePropiedad, Remove and ContieneTodos look only at
 * direct FiltroSimple members, matching them by property name or by Equals.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Aldatix.Negocio.Properties;

namespace Aldatix.Negocio
{
    /// <summary>
    /// Una colección de elementos IFiltro. Al evaluarla se realiza un operador contra los elementos incluidos. Si
    /// este operador es And, todos los elementos de la colección tienen que evaluar verdadero. Si es Or, es
    /// suficiente con que uno sólo evalúe verdadero.
    /// </summary>
    public class FiltrosColeccion : Collection<IFiltro>, IFiltro, ICloneable
    {
        #region Constructores

        public FiltrosColeccion(Type tipo)
        {
            TipoComponentes = tipo;
        }

        #endregion

        #region Atributos

        /// <summary>
        /// Component type whose properties are looked up by name when filters are built; it is
        /// passed on to every collection this one creates, such as clones and search results.
        /// </summary>
        public readonly Type TipoComponentes;
        /// <summary>
        /// False by default, so a new collection requires every item to match.
        /// </summary>
        public bool ActuaComoOr;

        #endregion

        #region Métodos

        public object Clone()
        {
            // The new collection holds the same filter instances rather than copies. ActuaComoOr
            // is carried over, so the copy combines the same way.
            FiltrosColeccion res = new FiltrosColeccion(TipoComponentes);
            res.ActuaComoOr = ActuaComoOr;
            foreach (IFiltro f in this)
            {
                res.Add(f);
            }
            return res;
        }

        public override string ToString()
        {
            // An empty collection yields null rather than an empty string or "Y()".
            if (Count == 0)
            {
                return null;
            }
            // Two items render as "Y(a, b)" for And or "O(a, b)" for Or, each part being that
            // item's own ToString; the separator starts as null so nothing precedes the first
            // item.
            StringBuilder sb = new StringBuilder(ActuaComoOr ? "O(" : "Y(");
            string separador = null;
            foreach (IFiltro f in this)
            {
                sb.Append(separador).Append(f.ToString());
                separador = ", ";
            }
            return sb.Append(")").ToString();
        }

        /// <summary>
        /// Only this overload rejects null; an IFiltro such as a nested collection goes to the
        /// inherited Add(IFiltro) instead.
        /// </summary>
        public void Add(FiltroSimple filtro)
        {
            if (filtro == null)
            {
                throw new ArgumentNullException("filtro");
            }
            base.Add(filtro);
        }

        public FiltroSimple Add(string vProp, object value)
        {
            // A bare value means an equality test, and a null value under Igual becomes an "is
            // empty" filter.
            return Add(vProp, FiltroSimple.TipoOperador.Igual, value, null, null);
        }

        public FiltroSimple Add(PropertyDescriptor pd, object value)
        {
            return Add(pd, FiltroSimple.TipoOperador.Igual, value, null, null);
        }

        public FiltroSimple Add(string vProp, FiltroSimple.TipoOperador vOper, object vValor)
        {
            return Add(vProp, vOper, vValor, null, null);
        }

        public FiltroSimple Add(PropertyDescriptor pd, FiltroSimple.TipoOperador vOper, object vValor)
        {
            return Add(pd, vOper, vValor, null, null);
        }

        public FiltroSimple Add(string vProp, FiltroSimple.TipoOperador vOper, object vValor, object vValor2)
        {
            return Add(vProp, vOper, vValor, vValor2, null);
        }

        public FiltroSimple Add(PropertyDescriptor pd, FiltroSimple.TipoOperador vOper, object vValor, object vValor2)
        {
            return Add(pd, vOper, vValor, vValor2, null);
        }

        public FiltroSimple Add(string vProp, FiltroSimple.TipoOperador vOper, object vValor, object vValor2, object vValor3)
        {
            // An empty name is rejected with the same ArgumentNullException as a null one.
            if (String.IsNullOrEmpty(vProp))
            {
                throw new ArgumentNullException("vProp");
            }
            FiltroSimple f = ComponerFiltroSimple(vProp, vOper, vValor, vValor2, vValor3);
            // The filter is both added and returned, so the caller keeps a reference to it.
            base.Add(f);
            return f;
        }

        public FiltroSimple Add(PropertyDescriptor pd, FiltroSimple.TipoOperador vOper, object vValor, object vValor2, object vValor3)
        {
            if (pd == null)
            {
                throw new ArgumentNullException("pd");
            }
            FiltroSimple f = ComponerFiltroSimple(pd, vOper, vValor, vValor2, vValor3);
            base.Add(f);
            return f;
        }

        private FiltroSimple ComponerFiltroSimple(string np, FiltroSimple.TipoOperador vOper, object vValor, object vValor2, object vValor3)
        {
            // The name is resolved against TipoComponentes through TypeDescriptor, so only
            // properties exposed there can be filtered; an unknown name raises EntidadException
            // with the name in its message.
            PropertyDescriptor pd = TypeDescriptor.GetProperties(TipoComponentes)[np];
            if (pd == null)
            {
                throw new EntidadException(TipoComponentes.Name, String.Format(Cadenas.ErrFiltroPropNoEncontrada, np));
            }
            return ComponerFiltroSimple(pd, vOper, vValor, vValor2, vValor3);
        }

        private FiltroSimple ComponerFiltroSimple(PropertyDescriptor pd, FiltroSimple.TipoOperador vOper, object vValor, object vValor2, object vValor3)
        {
            FiltroSimple res = null;
            // Nullable types are unwrapped, so an int? property is filtered like an int.
            Type tipo = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;

            // The null check comes first so that a null value on any property type becomes a
            // FiltroVacio, and only Igual (is empty) or Distinto (is not empty) are allowed with
            // it.
            if (vValor == null)
            {
                switch (vOper)
                {
                    case FiltroSimple.TipoOperador.Igual: // Es vacío
                        res = new FiltroVacio(pd, true);
                        break;
                    case FiltroSimple.TipoOperador.Distinto: // No es vacío
                        res = new FiltroVacio(pd, false);
                        break;
                    default:
                        throw new ArgumentException("Sólo puede compararse null con los operadores Igual y Distinto.", "vOper");
                }
            }
            else if (tipo == typeof(bool))
            {
                // The operator is ignored here, and the value must be a boxed bool or the cast
                // throws InvalidCastException.
                res = new FiltroSiNo(pd, (bool)vValor);

            }
            else if (pd.PropertyType == typeof(string))
            {
                // vValor2 may be null, since casting null to string succeeds.
                res = new FiltroTexto(pd, vOper, (string)vValor, (string)vValor2);

            }
            else if (tipo == typeof(int) || tipo == typeof(decimal) ||
                tipo == typeof(float) || tipo == typeof(double) || tipo == typeof(long) ||
                tipo == typeof(short) || tipo == typeof(byte) || tipo.IsSubclassOf(typeof(Enum)))
            {
                if (vOper == FiltroSimple.TipoOperador.Entre)
                {
                    res = new FiltroNumero(pd, vOper, Convert.ToDouble(vValor), Convert.ToDouble(vValor2));
                }
                else
                {
                    res = new FiltroNumero(pd, vOper, Convert.ToDouble(vValor));
                }
            }
            else if (tipo == typeof(DateTime))
            {
                // The casts to int unbox, so date parts must arrive as boxed int values; a boxed
                // long or short throws InvalidCastException. Anyo takes one number, Mes and
                // Trimestre take two, and Quincena and Semana take three.
                switch (vOper)
                {
                    case FiltroSimple.TipoOperador.Anyo: // año = vValor == año de la fecha
                        res = new FiltroFecha(pd, vOper, (int)vValor);
                        break;
                    case FiltroSimple.TipoOperador.Mes:
                    case FiltroSimple.TipoOperador.Trimestre:
                        res = new FiltroFecha(pd, vOper, (int)vValor, (int)vValor2);
                        break;
                    case FiltroSimple.TipoOperador.Quincena:
                    case FiltroSimple.TipoOperador.Semana:
                        res = new FiltroFecha(pd, vOper, (int)vValor, (int)vValor2, (int)vValor3);
                        break;
                    // Entre expects two DateTime bounds; every other operator compares against the
                    // single date in vValor.
                    case FiltroSimple.TipoOperador.Entre:
                        res = new FiltroFecha(pd, vOper, (DateTime)vValor, (DateTime)vValor2);
                        break;
                    default:
                        res = new FiltroFecha(pd, vOper, (DateTime)vValor);
                        break;
                }
            }
            else if (pd.PropertyType.IsClass)
            {
                // Entity values get a FiltroEntidad; any other object is reduced to its ToString
                // text and compared on the path formed by the property name plus ".NPToString".
                ESinClaveBase entidad = vValor as ESinClaveBase;
                if (entidad != null)
                {
                    res = new FiltroEntidad(pd, vOper, entidad);
                }
                else
                {
                    res = new FiltroTexto(pd.Name + ".NPToString", vOper, vValor.ToString());
                }
            }
            // Types not handled above, such as char or Guid, leave res null, and that null is what
            // is returned.
            return res;
        }

        public void Remove(string nombreProp)
        {
            // Matches are gathered into a separate collection first, so removing them from this
            // one does not change the list being enumerated; a name with no match leaves the
            // collection unchanged.
            FiltrosColeccion col = BuscarDePropiedad(nombreProp);
            if (col != null)
            {
                foreach (IFiltro f in col)
                {
                    // The inherited Remove takes out the first item equal to f.
                    Remove(f);
                }
            }
        }

        public FiltrosColeccion BuscarDePropiedad(string nombreProp)
        {
            FiltrosColeccion res = new FiltrosColeccion(TipoComponentes);
            foreach (IFiltro f in this)
            {
                FiltroSimple fs = f as FiltroSimple;
                // Only direct FiltroSimple items are checked, with a case-sensitive name
                // comparison, so filters inside nested collections are not found.
                if (fs != null && fs.NombrePropiedad == nombreProp)
                {
                    res.Add(fs);
                }
            }
            // No match gives null rather than an empty collection, so callers must check for null.
            if (res.Count == 0)
            {
                return null;
            }
            return res;
        }

        /// <summary>
        /// Determina si esta colección de filtros contiene todos los del otro conjunto (sin tener en cuenta
        /// qué operador se esté utilizando para combinarlos).
        /// </summary>
        public bool ContieneTodos(FiltrosColeccion col2, out FiltrosColeccion dif1)
        {
            // dif1 starts as a copy of this collection and loses each filter that matches one in
            // col2, so on success it holds the filters that col2 lacks: for {A, B, C} against {A,
            // C}, the result is true with dif1 = {B}.
            dif1 = new FiltrosColeccion(TipoComponentes);
            foreach(IFiltro f in this) {
                dif1.Add(f);
            }
            foreach (IFiltro f in col2)
            {
                // Items of col2 that are not FiltroSimple, such as nested collections, are skipped
                // and never cause a false result.
                FiltroSimple fs2 = f as FiltroSimple;
                if (fs2 != null)
                {
                    FiltrosColeccion col = this.BuscarDePropiedad(fs2.NombrePropiedad);
                    if (col == null)
                    {
                        // Returning early leaves dif1 only partly reduced, so its contents are
                        // meaningful only when the result is true.
                        return false;
                    }
                    else
                    {
                        bool encontrado = false;
                        foreach (FiltroSimple f1 in col)
                        {
                            // Matching relies on FiltroSimple.Equals, and candidates are searched
                            // in this collection rather than in dif1, so duplicates in col2 can
                            // all match the same filter.
                            if (f1.Equals(fs2))
                            {
                                encontrado = true;
                                dif1.Remove(f1);
                                break;
                            }
                        }
                        if (!encontrado)
                        {
                            return false;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
            return true;
        }

        #endregion

        #region IFiltro Members

        public bool EvaluarEntidad(ESinClaveBase entidad)
        {
            // With Or, the first item that evaluates true ends the loop, and an empty collection
            // evaluates false.
            if (ActuaComoOr)
            {
                foreach (IFiltro f in this)
                {
                    if (f.EvaluarEntidad(entidad))
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                // With And, the first false ends the loop, and an empty collection evaluates true,
                // so it accepts every entity.
                foreach (IFiltro f in this)
                {
                    if (!f.EvaluarEntidad(entidad))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        #endregion
    }
}
