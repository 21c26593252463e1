using System;
using System.Transactions;
using System.Collections.Generic;
using Aldatix.Negocio;
using Aldatix.Negocio.Vistas;
using System.Data.Common;
using System.Reflection;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Aldatix.Dal
{
    /// <summary>
    /// Base de las fábricas de datos
    /// </summary> 
    public abstract class FabrDBase
    {
        /// <summary>
        /// Default factory, used when the key is null. Every other factory lives in dicFabricas
        /// under its key.
        /// </summary>
        private static FabrDBase mActual = null;
        private static Dictionary<string, FabrDBase> dicFabricas = new Dictionary<string,FabrDBase>();

        /// <summary>
        /// Maps an extension base type to the concrete class that ObtenerExtension creates. Adding
        /// the same base type twice throws, because Dictionary.Add rejects duplicates.
        /// </summary>
        private Dictionary<Type, Type> mapeo = new Dictionary<Type,Type>();
        /// <summary>
        /// Cache holding one DBase per persistent type, filled lazily by ObtenerD. It is not
        /// synchronized.
        /// </summary>
        private Dictionary<Type, DBase> dicDBase = new Dictionary<Type, DBase>();

        /// <summary>
        /// Constructor sin parámetros.
        /// </summary>
        protected FabrDBase()
        {
        }

        /// <summary>
        /// Constructor que acepta la cadena de conexión como parámetro.
        /// </summary>
        /// <param name="oCn">Cadena de conexión.</param>
        /// <remarks>
        /// El parmámetro por motivos de compabilidad es tipo object, 
        /// pero suponiendo que la base de datos usada es Access o SQL Server,
        /// el objeto será de tipo string.
        /// </remarks>
        protected FabrDBase(object oCn)
        {
            cn = oCn;
        }

        private object cn;

        /// <summary>
        /// Expone la cadena de conexión.
        /// </summary>
        public virtual object Conexion
        {
            get { return cn; }
            private set { cn = value; }
        }

        /// <summary>
        /// Operación que devuelve la conexión adecuada
        /// </summary>
        protected virtual object ObtenerConexion()
        {
            return cn;
        }

        /// <summary>
        /// Indica si otra fábrica está usando la misma fuente de datos que ésta.
        /// </summary>
        public virtual bool CompararConexion(FabrDBase otraFabrD)
        {
            // Two factories with a null connection count as equal. Otherwise this compares the
            // connection objects with Equals, which means string equality for connection strings.
            if (otraFabrD == null)
                throw new ArgumentNullException("otraFabrD");
            if (Conexion == null)
                return otraFabrD.Conexion == null;
            return Conexion.Equals(otraFabrD.Conexion);
        }

        /// <summary> 
        /// Añade una extensión especial para un tipo persistente, usando por defecto el CrudBase,
        /// que no suele suponer ningún problema salvo que el CRUD del tipo necesite llamar a una función específica
        /// de no implementar ICrud que se defina en la propia entidad,
        /// o incluso a una función definida en la clase especializada de DBase que sea
        /// </summary> 
        protected void AgregarExtension(Type tipoBaseExtension, Type tipoExtension)
        {
            if (tipoBaseExtension == null)
                throw new ArgumentNullException("tipoBaseExtension");
            if (tipoExtension == null)
                throw new ArgumentNullException("tipoExtension");
            if (!tipoExtension.IsClass)
                throw new ArgumentException("Argument td must be a class", "tipoExtension");
            mapeo.Add(tipoBaseExtension, tipoExtension);
        }

        /// <summary>
        /// Copiar todas las extensiones de otra fábrica, por ejemplo de la actual.
        /// </summary>
        public void AgregarExtensionesDe(FabrDBase fabrD)
        {
            // Uses Add, so copying from a factory that shares a base type with this one throws
            // ArgumentException.
            foreach (var item in fabrD.mapeo)
            {
                AgregarExtension(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Obtiene una extensión de forma genérica, sin necesidad de conocer el tipo de la clase de extensión.
        /// </summary> 
        public object ObtenerExtension(Type tipoBaseExtension)
        {
            if (tipoBaseExtension == null)
                throw new ArgumentNullException("tipoBaseExtension");
            Type typeExtension;
            // if not found use the base type itself
            if (!mapeo.TryGetValue(tipoBaseExtension, out typeExtension))
                typeExtension = tipoBaseExtension;
            // if it is an interface or abstract class cannot match it
            if (typeExtension.IsInterface || typeExtension.IsAbstract)
                throw new ArgumentException("El tipo {0} no tiene ninguna extensión definida en esta fábrica, y además no puede usarse el propio tipo ya que no es instanciable.", "tipoBaseExtension");
            return Activator.CreateInstance(typeExtension);
        }

        /// <summary> 
        /// Obtiene el objeto genérico base para los acceso de datos, uno por cada tipo
        /// persistente, creándolo la primera vez que se pide.
        /// </summary> 
        internal DBase ObtenerD(Type oClaseDelObjeto)
        {
            // The DBase is created and bound to this factory only once. Later calls get the same
            // instance, with its FabricaD already set.
            if (dicDBase.ContainsKey(oClaseDelObjeto))
                return dicDBase[oClaseDelObjeto];
            else
            {
                DBase d = ObtenerDGenerico(oClaseDelObjeto);
                d.FabricaD = this;
                dicDBase.Add(oClaseDelObjeto, d);
                return d;
            }
        }

        /// <summary>
        /// Implementado por las fábricas de cada tecnología, para obtener el objeto generico
        /// propio que se utilizará para ejecutar las operaciones en esa tecnología.
        /// </summary>
        protected abstract DBase ObtenerDGenerico(Type oClaseDelObjeto);

        /// <summary>
        /// Crea un ámbito de transacción de base de datos, o bien lo reutiliza si ya hay uno actual.
        /// </summary>
        /// <returns>Un ámbito de transacción actual, o bien uno nuevo si no lo había ya.</returns>
        public AmbitoTransa CrearAmbitoTransa(string nombre)
        {
            return CrearAmbitoTransa(nombre, false);
        }

        /// <summary>
        /// Crea un ámbito de transacción de base de datos, o bien lo reutiliza si ya hay uno actual. Si ya había
        /// un ámbito de transacción actual pero venía con la opción NotSupported, se puede forzar el
        /// usar un nuevo ámbito parental haciendo el parámetro nuevaTransa igual a true.
        /// </summary>
        /// <returns>Un ámbito de transacción actual, o bien uno nuevo si es que el anterior venía con NotSupported, o no había ya.</returns>
        public AmbitoTransa CrearAmbitoTransa(string nombre, bool nuevaTransa)
        {
            return CrearAmbitoTransa(nombre, nuevaTransa, AmbitoTransa.TipoDuracion.Normal);
        }

        /// <summary>
        /// Crea un ámbito de transacción de base de datos con la duración especificada.
        /// </summary>
        /// <returns>Un ámbito de transacción actual, o bien uno nuevo si no lo había ya.</returns>
        /// <param name="duracionTimeout">Duración que se usará como Timeout de la transacción.</param>
        public AmbitoTransa CrearAmbitoTransa(string nombre, AmbitoTransa.TipoDuracion duracionTimeout)
        {
            return CrearAmbitoTransa(nombre, false, duracionTimeout);
        }

        /// <summary>
        /// Crea un ámbito de transacción de base de datos con la duración especificada.
        /// </summary>
        /// <returns>Un ámbito de transacción actual, o bien uno nuevo si no lo había ya.</returns>
        /// <param name="segundosTimeout">Duración en segundos que se usará como Timeout de la transacción.</param>
        public AmbitoTransa CrearAmbitoTransa(string nombre, int segundosTimeout)
        {
            return CrearAmbitoTransa(nombre, false, segundosTimeout);
        }

        /// <summary>
        /// Crea un ámbito de transacción de base de datos con la duración especificada.
        /// </summary>
        /// <returns>Un ámbito de transacción actual, o bien uno nuevo si no lo había ya.</returns>
        /// <param name="spanTimeout">Duración que se usará como Timeout de la transacción.</param>
        public AmbitoTransa CrearAmbitoTransa(string nombre, TimeSpan spanTimeout)
        {
            return CrearAmbitoTransa(nombre, false, spanTimeout);
        }

        /// <summary>
        /// Crea un ámbito de transacción de base de datos con la duración especificada.
        /// </summary>
        /// <returns>Un ámbito de transacción actual, o bien uno nuevo si no lo había ya.</returns>
        /// <param name="duracionTimeout">Duración que se usará como Timeout de la transacción.</param>
        public AmbitoTransa CrearAmbitoTransa(string nombre, bool nuevaTransa, AmbitoTransa.TipoDuracion duracionTimeout)
        {
            return CrearAmbitoTransa(nombre, nuevaTransa, AmbitoTransa.CalcularSegundosDeDuracion(duracionTimeout));
        }

        /// <summary>
        /// Crea un ámbito de transacción de base de datos con la duración especificada.
        /// </summary>
        /// <param name="segundosTimeout">Duración en segundos que se usará como Timeout de la transacción.</param>
        /// <returns>Un ámbito de transacción actual, o bien uno nuevo si no lo había ya.</returns>
        public AmbitoTransa CrearAmbitoTransa(string nombre, bool nuevaTransa, int segundosTimeout)
        {
            // The seconds become a TimeSpan, so 90 gives 00:01:30.
            return CrearAmbitoTransa(nombre, nuevaTransa, new TimeSpan(0, 0, segundosTimeout));
        }

        /// <summary>
        /// Crea un ámbito de transacción de base de datos con la duración especificada.
        /// </summary>
        /// <returns>Un ámbito de transacción actual, o bien uno nuevo si no lo había ya.</returns>
        /// <param name="spanTimeout">Duración que se usará como Timeout de la transacción.</param>
        public virtual AmbitoTransa CrearAmbitoTransa(string nombre, bool nuevaTransa, TimeSpan spanTimeout)
        {
            return new AmbitoTransa(nombre, nuevaTransa, spanTimeout);
        }

        /// <summary>
        /// Regresa la conexión en uso por el momento
        /// </summary> 
        public object ObtenerConexion(out bool hayQueMantenerlaAbierta)
        {
            // With a non-DbConnection source the flag stays false and the raw object is returned.
            hayQueMantenerlaAbierta = false;
            object o = ObtenerConexion();
            DbConnection cx = o as DbConnection;
            if (cx == null)
                return o;

            // Inside a transaction scope, the first connection becomes the scope's single
            // connection and must stay open. Later calls reuse it when the connection string
            // matches, so work runs on one connection instead of enlisting a second one.
            if (AmbitoTransa.Actual != null)
            {
                if (AmbitoTransa.Actual.ConexionUnica == null)
                {
                    AmbitoTransa.Actual.ConexionUnica = cx;
                    hayQueMantenerlaAbierta = true;
                }
                else
                {
                    DbConnection cxActual = AmbitoTransa.Actual.ConexionUnica as DbConnection;
                    // With a different connection string, the fresh connection is returned and the
                    // caller may close it.
                    if (cxActual != null && cx != null && cxActual.ConnectionString == cx.ConnectionString)
                    {
                        hayQueMantenerlaAbierta = true;
                        return cxActual;
                    }
                }
            }

            return cx;
        }

        /// <summary> 
        /// Carga las propiedades de la entidad suministrada desde una fuente de datos. El nu
        /// mero y tipo de propiedades, tiene que ser tal que pueda designarse a cada una 
        /// de ellas. El número y tipo de valores también deben ser adecuados.
        /// </summary> 
        /// <param name="nombresProp">
        /// El nombre de las propiedades que se rellenarán. No puede ser null.
        /// </param>
        /// <param name="obj">
        /// La entidad cuyas propiedades serán rellenadas.
        /// </param>
        protected internal void Cargar(string[] nombresProp, ESinClaveBase obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");
            DBase d = ObtenerD(obj.GetType());
            d.Cargar(nombresProp, obj);
        }

        /// <summary> 
        /// Consulta un valor al vuelo
        /// </summary> 
        protected internal object ConsultarValor(ESinClaveBase obj, string nombreProp)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");
            DBase d = ObtenerD(obj.GetType());
            return d.ConsultarValor(obj, nombreProp);
        }

        /// <summary>
        /// Actualizar los cambios a
        /// la fuente de datos. Se determinan los campos a modificar y el tipo de sentencia (INSERT o UPDATE)
        /// </summary> 
        protected internal void Guardar(ESinClaveBase obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");
            DBase d = ObtenerD(obj.GetType());
            d.Guardar(obj);
        }

        /// <summary> 
        /// Elimina la entidad de la fuente de datos.
        /// </summary> 
        protected internal void Eliminar(ESinClaveBase obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");
            DBase d = ObtenerD(obj.GetType());
            d.Eliminar(obj);
        }

        /// <summary> 
        /// Carga la colección con los datos de la fuente de datos.
        /// </summary> 
        protected internal void CargarColeccion(IEColeccion col, Type tipoPersistente)
        {
            if (col == null)
                throw new ArgumentNullException("col");
            DBase d = ObtenerD(tipoPersistente);
            d.CargarColeccion(col);
        }

        /// <summary>
        /// Obtiene un valor del current row de la fila dada la ruta, para poder
        /// asignar el valor a una propiedad determinada.
        /// </summary> 
        protected internal object ObtenerValor(
            Type tipoPersistente,
            object reader,
            object asignaciones,
            string nombrePropiedad,
            string ruta)
        {
            if (tipoPersistente == null)
                throw new ArgumentNullException("tipoPersistente");
            DBase d = ObtenerD(tipoPersistente);
            return d.ObtenerValor(reader, asignaciones, nombrePropiedad, ruta);
        }

        /// <summary>
        /// Carga una entidad en una colección entera.
        /// </summary> 
        protected internal void CargarElementoDeColeccion(
            ESinClaveBase obj,
            object reader,
            object asignaciones,
            string ruta,
            Dictionary<string, ESinClaveBase> dicEntidadesConocidas)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");
            DBase d = ObtenerD(obj.GetType());
            d.CargarElementoDeColeccion(obj, reader, asignaciones, ruta, dicEntidadesConocidas);
        }

        /// <summary>
        /// Fábrica actual.
        /// </summary>
        public static FabrDBase Actual { get { return mActual; } set { mActual = value; } }

        /// <summary>
        /// Establece una nueva fábrica actual, o bien, la cambia si ya había una.
        /// </summary>
        /// <remarks>
        /// Sólo afecta a las instancias de objetos de datos creadas a partir de
        /// entonces.
        /// </remarks>
        public static void AgregarFabrica(string clave, FabrDBase fabrD)
        {
            // A null key replaces the default factory instead of adding an entry to the
            // dictionary.
            if (clave == null)
            {
                Actual = fabrD;
                return;
            }
            // The indexer overwrites any factory already registered under this key.
            dicFabricas[clave] = fabrD;
        }

        public static void AgregarFabrica(string clave, string cns)
        {
            AgregarFabrica(clave, CrearFabrD(cns));
        }

        /// <summary>
        /// Toma una fábrica actual.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Si no se ha inicializado la fábrica, se producirá una excepción al tratar de
        /// obtenerla mediante este método. Además, se producirá una excepción cuando
        /// se intente crear una instancia de objeto PersistentBusiness sin antes haber
        /// establecido una fabrica vigente.
        /// </exception>
        public static FabrDBase ObtenerFabrica(string clave)
        {
            if (clave == null)
            {
                if (Actual != null)
                    return Actual;
                throw new InvalidOperationException("Debe inicializar la fábrica Aldatix.Dal.FabrDBase.Actual antes de poder trabajar con nuevas entidades.");
            }
            if (dicFabricas.ContainsKey(clave))
                return dicFabricas[clave];
            throw new InvalidOperationException("Debe inicializar la fábrica de clave " + clave + " usando el método Aldatix.Dal.FabrDBase."
                + "AgregarFabrica antes de poder trabajar con nuevas entidades.");
        }

        /// <summary>
        /// Anything that is not recognised as SQL Server falls back to Access.
        /// </summary>
        public static FabrDBase CrearFabrD(string cns)
        {
            if (EsSqlServer(cns))
                return new FabrDSql(cns);
            return new FabrDAccess(cns);
        }

        public static bool EsSqlServer(string cns)
        {
            if (cns == null)
                throw new ArgumentNullException("cns");
            DbConnectionStringBuilder cb = new DbConnectionStringBuilder();
            cb.ConnectionString = cns;
            // Without a Provider key, the string is taken to be a native SqlClient string, so it
            // counts as SQL Server.
            if (cb.ContainsKey("Provider"))
            {
                string prov = (string)cb["Provider"];
                // Only the two SQL Server OLE DB provider names match, compared case-sensitively.
                // Any other provider means Access.
                return prov == FabrDSql.NombreProveedorNativo || prov == FabrDSql.NombreProveedorOleDb;
            }
            return true;
        }

        protected internal abstract string ComponerNombreTabla(string nombreTabla, string nombreEsquema);

        protected internal string ComponerNombreTabla(TablaAttribute ta)
        {
            return ComponerNombreTabla(ta.NombreTabla, ta.Esquema);
        }

        /// <summary> 
        /// Revisa si el valor de la propiedad elegida coincide con el valorAntiguo y
        /// de ser así lo cambia por el valorNuevo.
        /// </summary> 
        public abstract int SustituirValor(
            PropertyInfo propertyInfo,
            Type tipoPersistente,
            object valorAntiguo,
            object valorNuevo);

        public virtual bool SoportaConsultasDeMultiplesTablas {
            get { return true; }
        }

        /// <summary> 
        /// Inserta una entidad en la misma tabla con una nueva clave, copiando los datos.
        /// </summary> 
        public abstract int DuplicarEntidad(Type tipo, object claveNueva, object claveVieja);
    }

    /// <summary>
    /// Factory for SQL Server through SqlClient. Each ObtenerConexion call builds a new
    /// SqlConnection unless a transaction scope already holds one.
    /// </summary>
    public class FabrDSql : FabrDBase
    {
        public const string NombreProveedorNativo = "SQLNCLI";
        public const string NombreProveedorOleDb = "SQLOLEDB";

        /// <summary>
        /// Recibe una cadena de conexión para SQL Server compatible con el proveedor nativo,
        /// y la normaliza quitando el Provider, que en este caso no hace falta.
        /// </summary>
        public FabrDSql(string cns) : base(QuitarProvider(cns))
        {
        }

        /// <summary>
        /// SqlClient rejects a Provider keyword, so it is removed. For example,
        /// "Provider=SQLOLEDB;Data Source=x" becomes "data source=x".
        /// </summary>
        public static string QuitarProvider(string cns)
        {
            DbConnectionStringBuilder cb = new DbConnectionStringBuilder();
            cb.ConnectionString = cns;
            cb.Remove("Provider");
            return cb.ConnectionString;
        }

        protected override object ObtenerConexion()
        {
            return new SqlConnection(Conexion as string);
        }

        protected override DBase ObtenerDGenerico(Type oClaseDelObjeto)
        {
            return new DSql(oClaseDelObjeto);
        }

        protected internal override string ComponerNombreTabla(string nombreTabla, string nombreEsquema)
        {
            // An empty schema defaults to dbo, so "Clientes" becomes "dbo.Clientes".
            if (string.IsNullOrEmpty(nombreEsquema))
                return "dbo." + nombreTabla;
            return nombreEsquema + "." + nombreTabla;
        }

        /// <summary> 
        /// Revisa si el valor de la propiedad elegida coincide con el valorAntiguo y
        /// de ser así lo cambia por el valorNuevo.
        /// </summary> 
        public override int SustituirValor(PropertyInfo propertyInfo, Type tipoPersistente, object valorAntiguo, object valorNuevo)
        {
            bool hayQueMantenerlaAbierta;
            // The command is created before Open. That works because the command only takes effect
            // when it is executed.
            SqlConnection cx = (SqlConnection)ObtenerConexion(out hayQueMantenerlaAbierta);
            InspectorDeAtributos ia = InspectorDeAtributos.CrearInspector(tipoPersistente);
            SqlCommand cmd = cx.CreateCommand();
            if (cx.State == System.Data.ConnectionState.Closed)
                cx.Open();
            string tabla = ComponerNombreTabla(ia.TablaAttribute);
            // Only the table and column names are formatted into the SQL; both values go in as
            // parameters. A null value becomes DBNull, and in SQL "= NULL" matches no row, so a
            // null valorAntiguo updates nothing.
            cmd.CommandText = string.Format("UPDATE {0} SET {1} = @valorNuevo WHERE {1} = @valorAntiguo",
                tabla, ia.NombreCampoDeProp(propertyInfo));
            cmd.Parameters.AddWithValue("@valorNuevo", valorNuevo ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@valorAntiguo", valorAntiguo ?? DBNull.Value);
            try { return cmd.ExecuteNonQuery(); }
            finally { cmd.Dispose(); if (!hayQueMantenerlaAbierta) cx.Close(); }
        }

        public override int DuplicarEntidad(Type tipo, object claveNueva, object claveVieja)
        {
            bool hayQueMantenerlaAbierta;
            SqlConnection cx = (SqlConnection)ObtenerConexion(out hayQueMantenerlaAbierta);
            InspectorDeAtributos ia = InspectorDeAtributos.CrearInspector(tipo);
            SqlCommand cmd = cx.CreateCommand();
            string tabla = ComponerNombreTabla(ia.TablaAttribute);

            System.Text.StringBuilder sbCampos = new System.Text.StringBuilder();
            // Column list for the copy: the concurrency columns plus this table's special fields.
            // The key is left out, because it is written separately as @claveNueva.
            foreach (PropertyInfo pi in ia.PropiedadesControlConcurrencia)
            {
                sbCampos.Append(',').Append(ia.NombreCampoDeProp(pi));
            }
            foreach (string campoEspecial in ia.CamposEstaTabla.Keys)
            {
                sbCampos.Append(',').Append(campoEspecial);
            }

            if (cx.State == System.Data.ConnectionState.Closed)
                cx.Open();
            // {2} and {1} are both the key field. The copy is skipped if claveNueva already
            // exists, so the returned count is 0 (already present or source missing) or the rows
            // copied.
            cmd.CommandText = string.Format(@"INSERT INTO {0} ({2}{3})
SELECT @claveNueva{3}
FROM {0} WHERE {1} = @claveVieja
AND NOT EXISTS(SELECT {1} FROM {0} WHERE {1} = @claveNueva)",
                tabla, ia.NombreCampoClave, ia.NombreCampoClave, sbCampos);
            cmd.Parameters.AddWithValue("@claveNueva", claveNueva ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@claveVieja", claveVieja ?? DBNull.Value);
            try { return cmd.ExecuteNonQuery(); }
            finally { cmd.Dispose(); if (!hayQueMantenerlaAbierta) cx.Close(); }
        }
    }

    /// <summary>
    /// Factory for Access through OleDb (Jet). It has no schemas and uses its own transaction scope
    /// type.
    /// </summary>
    public class FabrDAccess : FabrDBase
    {
        public const string NombreProveedor = "Microsoft.Jet.OLEDB.4.0";

        public FabrDAccess(string cns) : base(cns)
        {
        }

        protected override object ObtenerConexion()
        {
            return new OleDbConnection(Conexion as string);
        }

        protected override DBase ObtenerDGenerico(Type oClaseDelObjeto)
        {
            return new DAccess(oClaseDelObjeto);
        }

        public override AmbitoTransa CrearAmbitoTransa(string nombre, bool nuevaTransa, TimeSpan spanTimeout)
        {
            // Every scope here is a new AmbitoTransaJet on a fresh connection; nuevaTransa and
            // spanTimeout are not used.
            return new AmbitoTransaJet(nombre, ObtenerConexion() as OleDbConnection, true);
        }

        protected internal override string ComponerNombreTabla(string nombreTabla, string nombreEsquema)
        {
            return nombreTabla;
        }

        /// <summary> 
        /// Revisa si el valor de la propiedad elegida coincide con el valorAntiguo y
        /// de ser así lo cambia por el valorNuevo.
        /// </summary> 
        public override int SustituirValor(PropertyInfo propertyInfo, Type tipoPersistente, object valorAntiguo, object valorNuevo)
        {
            bool hayQueMantenerlaAbierta;
            OleDbConnection cx = (OleDbConnection)ObtenerConexion(out hayQueMantenerlaAbierta);
            InspectorDeAtributos ia = InspectorDeAtributos.CrearInspector(tipoPersistente);
            OleDbCommand cmd = cx.CreateCommand();
            // OleDb binds "?" markers by position, not by name, so the parameters must be added in
            // the order new value, then old value.
            cmd.CommandText = string.Format("UPDATE {0} SET {1} = ? WHERE {1} = ?",
                ComponerNombreTabla(ia.TablaAttribute), ia.NombreCampoDeProp(propertyInfo));
            cmd.Parameters.AddWithValue("@valorNuevo", valorNuevo ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@valorAntiguo", valorAntiguo ?? DBNull.Value);
            if (cx.State == System.Data.ConnectionState.Closed)
                cx.Open();

            try { return cmd.ExecuteNonQuery(); }
            finally { cmd.Dispose(); if (!hayQueMantenerlaAbierta) cx.Close(); }
        }

        public override int DuplicarEntidad(Type tipo, object claveNueva, object claveVieja)
        {
            bool hayQueMantenerlaAbierta;
            OleDbConnection cx = (OleDbConnection)ObtenerConexion(out hayQueMantenerlaAbierta);
            InspectorDeAtributos ia = InspectorDeAtributos.CrearInspector(tipo);
            OleDbCommand cmd = cx.CreateCommand();
            string tabla = ComponerNombreTabla(ia.TablaAttribute);
            System.Text.StringBuilder sbCampos = new System.Text.StringBuilder();
            foreach (PropertyInfo pi in ia.PropiedadesControlConcurrencia)
            {
                sbCampos.Append(',').Append(ia.NombreCampoDeProp(pi));
            }
            foreach (string campoEspecial in ia.CamposEstaTabla.Keys)
            {
                sbCampos.Append(',').Append(campoEspecial);
            }
            // The key column takes the new key; the other columns are copied from the old row. The
            // parameter order must match the "?" markers: new key, old key, then new key again.
            cmd.CommandText = string.Format("INSERT INTO {0} ({1}{2}) SELECT ?{2} FROM {0} WHERE {1} = ? AND NOT EXISTS(SELECT {1} FROM {0} WHERE {1} = ?)",
                tabla, ia.NombreCampoClave, sbCampos);
            cmd.Parameters.AddWithValue("@claveNueva", claveNueva ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@claveVieja", claveVieja ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@claveNueva2", claveNueva ?? DBNull.Value);
            if (cx.State == System.Data.ConnectionState.Closed)
                cx.Open();

            try { return cmd.ExecuteNonQuery(); }
            finally { cmd.Dispose(); if (!hayQueMantenerlaAbierta) cx.Close(); }
        }
    }
}
