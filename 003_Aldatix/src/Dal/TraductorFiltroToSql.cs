using System;
using System.Globalization;
using System.Text;

using Aldatix.Negocio;

namespace Aldatix.Dal
{
    /// <summary>
    /// Traduce filtros a comandos SQL.
    /// </summary>
    /// <remarks>
    /// Se separó de la clase DBdAbstracta por tener tareas diferentes: DBdAbstracta encapsula 
    /// la mentalidad de un motor de bases de datos, pero no conoce los filtros de negocio.
    /// Entre DBdAbstracta y este traductor puede armarse un DAL a cualquier motor de bases de datos.
    /// 
    /// Una implementación que usa este traductor es DBdSql.
    /// </remarks>
    public class TraductorFiltroToSql
    {
        /// <summary>
        /// Retorna el valor suministrado traducido al valor literal correspondiente a un valor booleano.
        /// </summary>
        /// <param name="value">Valor booleano a traducir.</param>
        /// <returns>Valor literal de un booleano, por ejemplo "1".</returns>
        public virtual string ToSql(bool value)
        {
            // Any false value becomes "0" and anything else "1", so a bit-style column is assumed;
            // a subclass for another engine overrides this to change the literal.
            if (value == false)
                return "0";
            else
                return "1";
        }

        /// <summary>
        /// Retorna el valor suministrado traducido al valor literal correspondiente a una fecha y hora.
        /// </summary>
        /// <param name="fecha">Fecha y hora a traducir</param>
        /// <returns>Valor literal, por ejemplo "'2007-06-28T00:00:00.000'".</returns>
        public virtual string ToSql(DateTime fecha)
        {
            // ISO 8601 in the invariant culture, which the database parses whatever the thread
            // culture; the filter's FechaDesde and FechaHasta both go through here.
            return String.Format("'{0}'", fecha.ToString ("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Duplica las comillas simples de un texto para incluirlo en un literal SQL.
        /// </summary>
        /// <param name="texto">Texto a escapar.</param>
        /// <returns>El texto escapado.</returns>
        private static string EscaparLiteral(string texto)
        {
            // A null text stays null, and concatenating null yields an empty string, so a null
            // value compares against '' rather than producing IS NULL. Example: O'Brien becomes
            // O''Brien.
            return texto == null ? null : texto.Replace("'", "''");
        }

        #region ToSql(IFiltro,ConstructorSelect)

        /// <summary>
        /// Retorna la instrucción SQL que corresponde al filtro suministrado.
        /// </summary>
        /// <param name="oFiltro">Filtro a traducir.</param>
        /// <param name="select">Select en construccion.</param>
        /// <param name="claseActual">Tipo persistente asociado.</param>
        /// <returns>La traducción del filtro a instrucción SQL.</returns>
        public string ToSql(IFiltro oFiltro, ConstructorSelect select, Type claseActual)
        {
            return ToSql (oFiltro, select, claseActual, null);
        }

        /// <summary>
        /// Retorna la instrucción SQL que corresponde al filtro suministrado.
        /// </summary>
        /// <param name="oFiltro">Filtro a traducir.</param>
        /// <param name="select">Select en construccion.</param>
        /// <param name="claseActual">Tipo persistente asociado.</param>
        /// <param name="rutaActual">Ruta al tipo persistente asociado (tabla).</param>
        /// <returns>La traducción del filtro a instrucción SQL.</returns>
        public string ToSql(IFiltro oFiltro, ConstructorSelect select, Type claseActual, string rutaActual)
        {
            // Dispatch compares exact runtime types, so a subclass of any filter type falls
            // through to the unknown-filter exception rather than reaching its base overload.
            if (oFiltro == null)
                throw new ArgumentNullException("oFiltro");

            string SQL = null;

            Type t = oFiltro.GetType();
            if (t == typeof(FiltroSiNo))
                SQL = ToSql((FiltroSiNo)oFiltro, select, claseActual, rutaActual);
            else if (t == typeof(FiltroTexto))
                SQL = ToSql((FiltroTexto)oFiltro, select, claseActual, rutaActual);
            else if (t == typeof(FiltroNumero))
                SQL = ToSql((FiltroNumero)oFiltro, select, claseActual, rutaActual);
            else if (t == typeof(FiltroFecha))
                SQL = ToSql((FiltroFecha)oFiltro, select, claseActual, rutaActual);
            else if (t == typeof(FiltroVacio))
                SQL = ToSql((FiltroVacio)oFiltro, select, claseActual, rutaActual);
            else if (t == typeof(FiltroEntidad))
                SQL = ToSql((FiltroEntidad)oFiltro, select, claseActual, rutaActual);
            else if (t == typeof(FiltrosColeccion))
                SQL = ToSql ((FiltrosColeccion) oFiltro, select, claseActual, rutaActual);
            else
                throw new System.ArgumentException(String.Format(Aldatix.Negocio.Properties.Cadenas.ErrFiltroNoConocidoEnDBd, t.Name), "oFiltro");

            return SQL;
        }

        /// <summary>
        /// Retorna la instrucción SQL que corresponde a una colección de filtros suministrada.
        /// </summary>
        /// <param name="col">Colección de filtros a traducir.</param>
        /// <param name="select">Select en construccion.</param>
        /// <param name="claseActual">Tipo persistente asociado.</param>
        /// <param name="rutaActual">Ruta al tipo persistente asociado (tabla).</param>
        /// <returns>La traducción de la colección a instrucción SQL.</returns>
        public string ToSql(FiltrosColeccion col, ConstructorSelect select, Type claseActual, string rutaActual)
        {
            // An empty collection yields null instead of "()", letting callers omit the condition;
            // as an item inside a parent collection it is appended as nothing, leaving the
            // parent's operator dangling.
            if (col.Count == 0) return null;

            StringBuilder result = new StringBuilder ("(");
            string strOp = null;
            foreach (IFiltro iFiltro in col)
            {
                // The separator is null on the first pass and set only after it, so operators
                // appear between items only. Example: three items with ActuaComoOr give "(a OR b
                // OR c)".
                result.Append (strOp);
                // Nested collections recurse with the same select, class and route, and bring
                // their own parentheses, so mixed AND/OR groups keep their precedence.
                result.Append (ToSql (iFiltro, select, claseActual, rutaActual));
                strOp = col.ActuaComoOr ? " OR " : " AND ";
            }
            return result.Append(")").ToString();
        }

        /// <summary>
        /// Retorna la instrucción SQL que corresponde al filtro suministrado.
        /// </summary>
        /// <param name="oFiltro">Filtro a traducir.</param>
        /// <param name="select">Select en construccion.</param>
        /// <param name="claseActual">Tipo persistente asociado.</param>
        /// <param name="rutaActual">Ruta al tipo persistente asociado (tabla).</param>
        /// <returns>La traducción del filtro a instrucción SQL.</returns>
        public string ToSql(FiltroEntidad oFiltro, ConstructorSelect select, Type claseActual, string rutaActual)
        {
            if (oFiltro == null)
                throw new ArgumentNullException("oFiltro");

            if (oFiltro.Entidad == null)
            {
                // A null entity means "has no value": Distinto and NoComo become IS NOT NULL, and
                // every other operator becomes IS NULL.
                bool esVacio = !((oFiltro.Operador == FiltroSimple.TipoOperador.Distinto)
                    || (oFiltro.Operador == FiltroSimple.TipoOperador.NoComo));
                return ToSql(new FiltroVacio(oFiltro.NombrePropiedad, esVacio),
                    select, claseActual, rutaActual);
            }

            string campo = select.CampoConTabla(oFiltro.NombrePropiedad, claseActual, rutaActual);
            if (string.IsNullOrEmpty(campo))
                throw new DalException(string.Format(Aldatix.Negocio.Properties.Cadenas.ErrFiltroPropSinCampo, oFiltro.NombrePropiedad, claseActual.Name));

            switch (oFiltro.Operador)
            {
                case FiltroSimple.TipoOperador.Igual:
                case FiltroSimple.TipoOperador.Distinto:
                    string strOp = oFiltro.Operador == FiltroSimple.TipoOperador.Igual ? " = " : " <> ";
                    // The key value is inserted as it comes from ValorClave, with no quoting or
                    // escaping here.
                    return campo + strOp + oFiltro.Entidad.ValorClave();

                case FiltroSimple.TipoOperador.Como:
                case FiltroSimple.TipoOperador.NoComo:
                    // Como/NoComo compare the related entity's display text, so the related table
                    // is joined into the select before its column is resolved; CampoConTabla below
                    // depends on that join existing.
                    select.AgregarTabla(rutaActual, claseActual.GetProperty(oFiltro.NombrePropiedad));

                    // This resolves the related type's NPToString property, on the same route,
                    // instead of the foreign key column on the current class.
                    campo = select.CampoConTabla(oFiltro.Entidad.NPToString, oFiltro.Entidad.GetType(), rutaActual);
                    if (string.IsNullOrEmpty(campo))
                        throw new DalException(String.Format(Aldatix.Negocio.Properties.Cadenas.ErrFiltroPropSinCampo, 
                            oFiltro.Entidad.NPToString, oFiltro.Entidad.GetType().Name));

                    if (oFiltro.Operador == FiltroSimple.TipoOperador.NoComo)
                        campo = campo + " NOT";
                    campo = campo + " LIKE '%" + EscaparLiteral(oFiltro.Entidad.ToString()) + "%'";
                    return campo;

                // Operators such as Mayor or Entre have no meaning for entities and return null,
                // which a collection would append as an empty condition.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Retorna la instrucción SQL que corresponde al filtro suministrado.
        /// </summary>
        /// <param name="oFiltro">Filtro a traducir.</param>
        /// <param name="select">Select en construccion.</param>
        /// <param name="claseActual">Tipo persistente asociado.</param>
        /// <param name="rutaActual">Ruta al tipo persistente asociado (tabla).</param>
        /// <returns>La traducción del filtro a instrucción SQL.</returns>
        public string ToSql(FiltroSiNo oFiltro, ConstructorSelect select, Type claseActual, string rutaActual)
        {
            if (oFiltro == null)
                throw new ArgumentNullException("oFiltro");

            // Properties mapped with a nullity attribute have no boolean column: true/false is
            // expressed as NULL versus NOT NULL on the field.
            CampoAttribute ca = InspectorDeAtributos.CampoAttributeDeProp(oFiltro.NombrePropiedad, claseActual);
            CampoNulidadAttribute na = ca as CampoNulidadAttribute;
            if (na != null)
            {
                // Without inversion, true means the field is null; with Invertido, false means
                // null. Example: Valor=true and Invertido=false gives "IS NULL".
                bool esVacio = na.Invertido ? (oFiltro.Valor == false) : (oFiltro.Valor == true);
                return ToSql(new FiltroVacio(oFiltro.NombrePropiedad, esVacio), select, claseActual, rutaActual);
            }

            string strCampo = select.CampoConTabla(oFiltro.NombrePropiedad, claseActual, rutaActual);
            if (string.IsNullOrEmpty(strCampo))
                throw new DalException(string.Format(Aldatix.Negocio.Properties.Cadenas.ErrFiltroPropSinCampo, oFiltro.NombrePropiedad, claseActual.Name));

            return strCampo + " = " + ToSql(oFiltro.Valor);
        }

        /// <summary>
        /// Retorna la instrucción SQL que corresponde al filtro suministrado.
        /// </summary>
        /// <param name="oFiltro">Filtro a traducir.</param>
        /// <param name="select">Select en construccion.</param>
        /// <param name="claseActual">Tipo persistente asociado.</param>
        /// <param name="rutaActual">Ruta al tipo persistente asociado (tabla).</param>
        /// <returns>La traducción del filtro a instrucción SQL.</returns>
        public string ToSql(FiltroTexto oFiltro, ConstructorSelect select, Type claseActual, string rutaActual)
        {
            if (oFiltro == null)
                throw new ArgumentNullException("oFiltro");

            string strCampo = select.CampoConTabla(oFiltro.NombrePropiedad, claseActual, rutaActual);
            if (string.IsNullOrEmpty(strCampo))
                throw new DalException(string.Format(Aldatix.Negocio.Properties.Cadenas.ErrFiltroPropSinCampo, 
                    oFiltro.NombrePropiedad, claseActual.Name));

            // Only these five operators apply to text; any other returns null.
            switch (oFiltro.Operador)
            {
                case FiltroSimple.TipoOperador.Igual:
                    return strCampo + " = '" + EscaparLiteral(oFiltro.Valor) + "'";

                case FiltroSimple.TipoOperador.Distinto:
                    return strCampo + " <> '" + EscaparLiteral(oFiltro.Valor) + "'";

                case FiltroSimple.TipoOperador.Como:
                    return strCampo + " LIKE '%" + EscaparLiteral(oFiltro.Valor) + "%'";

                case FiltroSimple.TipoOperador.NoComo:
                    return strCampo + " NOT LIKE '%" + EscaparLiteral(oFiltro.Valor) + "%'";

                case FiltroSimple.TipoOperador.Entre:
                    return strCampo + " BETWEEN '" + EscaparLiteral(oFiltro.Valor) + "' AND '" + EscaparLiteral(oFiltro.Valor2) + "'";

                default:
                    return null;
            }
        }

        /// <summary>
        /// Retorna la instrucción SQL que corresponde al filtro suministrado.
        /// </summary>
        /// <param name="oFiltro">Filtro a traducir.</param>
        /// <param name="select">Select en construccion.</param>
        /// <param name="claseActual">Tipo persistente asociado.</param>
        /// <param name="rutaActual">Ruta al tipo persistente asociado (tabla).</param>
        /// <returns>La traducción del filtro a instrucción SQL.</returns>
        public string ToSql(FiltroNumero oFiltro, ConstructorSelect select, Type claseActual, string rutaActual)
        {
            if (oFiltro == null)
                throw new ArgumentNullException("oFiltro");

            string strCampo = select.CampoConTabla(oFiltro.NombrePropiedad, claseActual, rutaActual);
            if (string.IsNullOrEmpty(strCampo))
                throw new DalException(string.Format(Aldatix.Negocio.Properties.Cadenas.ErrFiltroPropSinCampo, oFiltro.NombrePropiedad, claseActual.Name));

            string strOp = null;
            switch (oFiltro.Operador)
            {
                case FiltroSimple.TipoOperador.Igual:
                    strOp = " = ";
                    break;
                case FiltroSimple.TipoOperador.Distinto:
                    strOp =  " <> ";
                    break;
                case FiltroSimple.TipoOperador.Como:
                    // Numbers are matched as text with LIKE, and ToString uses the current
                    // culture, so decimal separators in the literal follow the thread culture.
                    return strCampo + " LIKE '%" + oFiltro.Valor.ToString() + "%'";
                case FiltroSimple.TipoOperador.NoComo:
                    return strCampo + " NOT LIKE '%" + oFiltro.Valor.ToString() + "%'";
                case FiltroSimple.TipoOperador.Mayor:
                    strOp =  " > ";
                    break;
                case FiltroSimple.TipoOperador.MayorIgual:
                    strOp =  " >= ";
                    break;
                case FiltroSimple.TipoOperador.Menor:
                    strOp =  " < ";
                    break;
                case FiltroSimple.TipoOperador.MenorIgual:
                    strOp = " <= ";
                    break;
                case FiltroSimple.TipoOperador.Entre:
                    // Entre is the only operator that reads Valor2; both bounds are inclusive
                    // under BETWEEN.
                    return strCampo + " BETWEEN " + Convert.ToString(oFiltro.Valor, CultureInfo.InvariantCulture) + " AND " +
                        Convert.ToString(oFiltro.Valor2, CultureInfo.InvariantCulture);
            }

            // Any operator not listed leaves strOp null, so the result is the field followed
            // directly by the value with no operator between them.
            return strCampo + strOp + Convert.ToString(oFiltro.Valor, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Retorna la instrucción SQL que corresponde al filtro suministrado.
        /// </summary>
        /// <param name="oFiltro">Filtro a traducir.</param>
        /// <param name="select">Select en construccion.</param>
        /// <param name="claseActual">Tipo persistente asociado.</param>
        /// <param name="rutaActual">Ruta al tipo persistente asociado (tabla).</param>
        /// <returns>La traducción del filtro a instrucción SQL.</returns>
        public string ToSql(FiltroFecha oFiltro, ConstructorSelect select, Type claseActual, string rutaActual)
        {
            if (oFiltro == null)
                throw new ArgumentNullException("oFiltro");

            string strCampo = select.CampoConTabla(oFiltro.NombrePropiedad, claseActual, rutaActual);
            if (string.IsNullOrEmpty(strCampo))
                throw new DalException(string.Format(Aldatix.Negocio.Properties.Cadenas.ErrFiltroPropSinCampo, oFiltro.NombrePropiedad, claseActual.Name));

            string strOp = null;
            switch (oFiltro.Operador)
            {
                case FiltroSimple.TipoOperador.Igual:
                    strOp = " = ";
                    break;
                case FiltroSimple.TipoOperador.Distinto:
                    strOp =  " <> ";
                    break;
                case FiltroSimple.TipoOperador.Como:
                    // LIKE here matches the text of Valor, while every other branch uses
                    // FechaDesde and FechaHasta.
                    return strCampo + " LIKE '%" + oFiltro.Valor.ToString () + "%'";
                case FiltroSimple.TipoOperador.NoComo:
                    return strCampo + " NOT LIKE '%" + oFiltro.Valor.ToString () + "%'";
                case FiltroSimple.TipoOperador.Mayor:
                    strOp =  " > ";
                    break;
                case FiltroSimple.TipoOperador.MayorIgual:
                    strOp =  " >= ";
                    break;
                case FiltroSimple.TipoOperador.Menor:
                    strOp =  " < ";
                    break;
                case FiltroSimple.TipoOperador.MenorIgual:
                    strOp =  " <= ";
                    break;
                // Every operator not listed, not just Entre, falls to BETWEEN FechaDesde AND
                // FechaHasta.
                default:
                    return strCampo + " BETWEEN " + ToSql(oFiltro.FechaDesde) + " AND " +
                        ToSql(oFiltro.FechaHasta);
            }

            return strCampo + strOp + ToSql(oFiltro.FechaDesde);
        }

        /// <summary>
        /// Retorna la instrucción SQL que corresponde al filtro suministrado.
        /// </summary>
        /// <param name="oFiltro">Filtro a traducir.</param>
        /// <param name="select">Select en construccion.</param>
        /// <param name="claseActual">Tipo persistente asociado.</param>
        /// <param name="rutaActual">Ruta al tipo persistente asociado (tabla).</param>
        /// <returns>La traducción del filtro a instrucción SQL.</returns>
        public string ToSql(FiltroVacio oFiltro, ConstructorSelect select, Type claseActual, string rutaActual)
        {
            if (oFiltro == null)
                throw new ArgumentNullException("oFiltro");

            string strCampo = select.CampoConTabla(oFiltro.NombrePropiedad, claseActual, rutaActual);
            if (string.IsNullOrEmpty(strCampo))
                throw new DalException(string.Format(Aldatix.Negocio.Properties.Cadenas.ErrFiltroPropSinCampo, oFiltro.NombrePropiedad, claseActual.Name));

            // This overload is also the target that FiltroEntidad with a null entity and
            // FiltroSiNo on nullity properties are rewritten into.
            if (oFiltro.EstaVacio)
                return strCampo + " IS NULL";
            else
                return strCampo + " IS NOT NULL";
        }

        #endregion
    }
}
