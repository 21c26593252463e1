/*
 * Stores application settings in a database table through GestorParametros, while each property
 * marked with UserScopedSettingAttribute goes to the LocalFileSettingsProvider base and stays in
 * the usual user file. Reads and writes split each property collection by that attribute. The
 * database side first calls crearConexion, which builds a SqlConnection or OleDbConnection from
 * ConnectionString; that string comes from the SettingsPrincipal object, from a user-scoped
 * ConnectionString setting, or from a value loaded earlier. The connection, the GestorParametros
 * built on it and the failure flags are instance state shared by all these methods, and any
 * database error drops the connection until crearConexion builds a new one.
 */
using System;
using System.Configuration;
using System.Collections.Specialized;
using Aldatix.Negocio;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using Aldatix.Dal;
using System.Data.Common;
using System.ComponentModel;

namespace Aldatix.Dal {
    /// <summary>
    /// Proveedor personalizado para objetos
    /// <see cref="System.Configuration.SettingsBase">SettingsBase</see>
    /// que quieran usar una base de datos para almacenar sus datos.
    /// </summary>
    /// <remarks>Hereda de <see cref="System.Configuration.LocalFileSettingsProvider">LocalFileSettingsProvider</see>
    /// para aprovechar toda su funcionalidad acerca de la gestión de
    /// propiedades <see cref="System.Configuration.UserScopedSettingAttribute">UserScoped</see>
    /// que sí se almacenarán en ficheros como por defecto.
    /// </remarks>
    public class DbSettingsProvider : LocalFileSettingsProvider, IApplicationSettingsProvider, ISettingsPrincipal {
        /// <summary>
        /// Settings object whose ConnectionString entry crearConexion uses first, before it asks
        /// the base file provider.
        /// </summary>
        private SettingsBase mSettingsPrincipal;
        /// <summary>
        /// Set when no connection string could be found or a database call failed; while
        /// ConnectionString is also null, crearConexion returns at once instead of searching or
        /// throwing again.
        /// </summary>
        private bool noHayBaseDatos = false;
        /// <summary>
        /// Null means there is no usable connection: SetPropertyValue then does nothing and
        /// GetPropertyValue returns null.
        /// </summary>
        private System.Data.Common.DbConnection cn;
        private GestorParametros gestorParametros;
        /// <summary>
        /// Last failure: either the exception thrown by crearConexion or the one caught from a
        /// GestorParametros call.
        /// </summary>
        private Exception errorBaseDatos;
        private string mConnectionString = null;

        /// <summary>
        /// Settigns del objeto gestionado por el proveedor.
        /// </summary>
        public SettingsBase SettingsPrincipal {
            get {
                return mSettingsPrincipal;
            }
            set {
                mSettingsPrincipal = value;
            }
        }
        /// <summary>
        /// Cadena de conexión con la base de datos donde se
        /// almacenarán los parámetros.
        /// </summary>
        public string ConnectionString {
            get { return mConnectionString; }
            // A new string discards the current connection and error so the next crearConexion
            // builds a connection for it; noHayBaseDatos is left as is, but it only stops
            // crearConexion while the string is null.
            set {
                mConnectionString = value;
                cn = null;
                errorBaseDatos = null;
            }
        }

        /// <summary>
        /// Builds the connection once and reuses it while cn is set. When no string can be found it
        /// sets noHayBaseDatos before throwing ClaseNoInicializadaException, so only the first
        /// failing call throws and later calls without a string return quietly.
        /// </summary>
        private void crearConexion(SettingsContext context) {
            if (cn != null) return;

            if (noHayBaseDatos && ConnectionString == null) {
                return;
            }

            // SettingsPrincipal takes priority; if its entry is null or not a string, the else
            // branch further down throws.
            if (ConnectionString == null) {
                if (SettingsPrincipal != null) {
                    ConnectionString = SettingsPrincipal["ConnectionString"] as string;
                }
                else {
                    // Without a principal, a one-off user-scoped string property named
                    // ConnectionString is built so that the base file provider returns the value
                    // stored in the user configuration.
                    SettingsPropertyCollection coleccionProps = new SettingsPropertyCollection();
                    SettingsAttributeDictionary atributos = new SettingsAttributeDictionary();
                    atributos.Add(typeof(UserScopedSettingAttribute), new UserScopedSettingAttribute());
                    coleccionProps.Add(new SettingsProperty(
                        "ConnectionString", typeof(string), this,
                        false, null, SettingsSerializeAs.String, atributos, false, false));
                    SettingsPropertyValueCollection propVals = base.GetPropertyValues(context, coleccionProps);
                    if (propVals.Count > 0) {
                        ConnectionString = propVals["ConnectionString"].PropertyValue as string;
                    }
                    else {
                        noHayBaseDatos = true;
                        errorBaseDatos = new ClaseNoInicializadaException(
                            "DbSettingsProvider",
                            "Debe definir un parámetro de usuario llamado ConnectionString " +
                            "en la clase Settings de este ensamblado o bien, preferiblemente, " +
                            "en el de la aplicación y unificarlo con este usando " +
                            "Aldatix.Negocio.SettingsPersistenciaUnificada.UnificarPersistencia().");
                        throw errorBaseDatos;
                    }
                }
            }
            if (ConnectionString != null) {
                // Strings accepted by FabrDBase.EsSqlServer go to SqlConnection after
                // FabrDSql.QuitarProvider; all other strings go unchanged to OleDbConnection. The
                // connection is only created here, not opened.
                if (FabrDBase.EsSqlServer(ConnectionString)) {
                    cn = new SqlConnection(FabrDSql.QuitarProvider(ConnectionString));
                }
                else {
                    cn = new OleDbConnection(ConnectionString);
                }
                gestorParametros = new GestorParametros(cn);
            }
            else {
                noHayBaseDatos = true;
                errorBaseDatos = new ClaseNoInicializadaException(
                            "DbSettingsProvider",
                            "Debe asignar una ConnectionString para el DbSettingsProvider " +
                            "(puede ser un parámetro de usuario de este Settings o de otro " +
                            "con el que se haya unificado su persistencia).");
                throw errorBaseDatos;
            }
        }
        /// <summary>
        /// Inicializa el proceso. Llama internamente al proveedor de
        /// <see cref="System.Configuration.LocalFileSettingsProvider">LocalFileSettingsProvider</see>
        /// </summary>
        /// <param name="name"></param>
        /// <param name="values"></param>
        public override void Initialize(string name, NameValueCollection values) {
            // Clearing ConnectionString also resets cn and errorBaseDatos, so a reinitialised
            // provider searches for its string again.
            base.Initialize(name, values);
            cn = null;
            ConnectionString = null;
            noHayBaseDatos = false;
        }

        /// <summary>
        /// Devuelve el nombre del proveedor.
        /// </summary>
        public override string Name {
            get {
                return "DbSettingsProvider";
            }
        }

        /// <summary>
        /// Se ejecuta para persistir todas las propiedades.
        /// Las propiedades 
        /// <see cref="System.Configuration.UserScopedSettingAttribute">UserScoped</see>
        /// se encargan a <see cref="LocalFileSettingsProvider">LocalFileSettingsProvider</see>
        /// y las demás a <see cref="SetPropertyValue(SettingsPropertyValue)">SetPropertyValue()</see>
        /// </summary>
        /// <param name="context"></param>
        /// <param name="propvals"></param>
        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection propvals) {
            // User-scoped values are gathered and saved in one base call after the loop, while
            // each other value is written to the database as soon as it is met.
            SettingsPropertyValueCollection coleccionUserScoped = new SettingsPropertyValueCollection();
            
            foreach (SettingsPropertyValue propVal in propvals) {
                if (IsUserScoped(propVal.Property)) {
                    coleccionUserScoped.Add(propVal);
                }
                else {
                    // Once a connection exists this returns immediately; on the first database
                    // property it may throw if no connection string can be found.
                    crearConexion(context);
                    SetPropertyValue(propVal);
                }
            }
            if (coleccionUserScoped.Count > 0) {
                base.SetPropertyValues(context, coleccionUserScoped);
            }
        }

        private void SetPropertyValue(SettingsPropertyValue propval) {
            if (cn == null) {
                return;
            }
            try {
                // A value left at its default is removed from the table rather than stored.
                if (propval.UsingDefaultValue) {
                    gestorParametros.Borrar(propval.Name);
                }
                else {
                    // SerializedValue is cast to string, and the text of the property's
                    // DescriptionAttribute, or null, is stored with it.
                    gestorParametros.Escribir(propval.Name, (string)propval.SerializedValue, GetDescription(propval.Property));
                }
            }
            catch (Exception e) {
                //No más intentos
                cn = null;
                // The error is kept and the connection dropped; because ConnectionString stays
                // set, the next crearConexion call, such as the one SetPropertyValues makes for
                // the following property, builds a new connection.
                noHayBaseDatos = true;
                errorBaseDatos = e;
            }
        }
        /// <summary>
        /// Se ejecuta al leer una lista e prpiedades.
        /// Las propiedades 
        /// <see cref="System.Configuration.UserScopedSettingAttribute">UserScoped</see>
        /// se obtienen de <see cref="LocalFileSettingsProvider">LocalFileSettingsProvider</see>
        /// y las demás de <see cref="GetPropertyValue(SettingsProperty)">GetPropertyValue()</see>
        /// </summary>
        /// <param name="context"></param>
        /// <param name="props"></param>
        /// <returns></returns>
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection props) {
            // Properties are split by scope, and the user-scoped ones are read first so that a
            // ConnectionString found among them is in place before the database properties are
            // read.
            SettingsPropertyCollection coleccionUserScoped = new SettingsPropertyCollection();
            SettingsPropertyCollection coleccionOtras = new SettingsPropertyCollection();
            SettingsPropertyValueCollection propiedadesDevueltas = new SettingsPropertyValueCollection();

            foreach (SettingsProperty prop in props) {
                if (IsUserScoped(prop)) {
                    coleccionUserScoped.Add(prop);
                }
                else {
                    coleccionOtras.Add(prop);
                }
            }
            if (coleccionUserScoped.Count > 0) {
                foreach (SettingsPropertyValue propVal in base.GetPropertyValues(context, coleccionUserScoped)) {
                    propiedadesDevueltas.Add(propVal);
                    // A ConnectionString read from the user file replaces the current one, which
                    // forces crearConexion to connect with it.
                    if (propVal.Name == "ConnectionString") {
                        ConnectionString = propVal.PropertyValue as string;
                        cn = null;
                        errorBaseDatos = null;
                    }
                }
            }
            if (coleccionOtras.Count > 0) {
                crearConexion(context);
                foreach (SettingsProperty prop in coleccionOtras) {
                    // Each database value is returned as its raw serialized string with IsDirty
                    // false, so it does not count as changed; it is null when there is no
                    // connection or the read failed.
                    SettingsPropertyValue sProp = new SettingsPropertyValue(prop);
                    sProp.IsDirty = false;
                    sProp.SerializedValue = GetPropertyValue(prop);
                    propiedadesDevueltas.Add(sProp);
                }
            }
            return propiedadesDevueltas;
        }

        /// <summary>
        /// Reads one parameter by name through GestorParametros. Any exception drops the
        /// connection, records the error and makes the method return null.
        /// </summary>
        private object GetPropertyValue(SettingsProperty setting) {
            if (cn == null) {
                return null;
            }
            try {
                return gestorParametros.Leer(setting.Name);
            }
            catch(Exception e) {
                cn = null; 
                noHayBaseDatos = true;
                errorBaseDatos = e;
                return null;
            }
        }

        /// <summary>
        /// A property counts as user-scoped only if UserScopedSettingAttribute is in its attribute
        /// dictionary; every other property, application-scoped ones included, goes to the
        /// database.
        /// </summary>
        private bool IsUserScoped(SettingsProperty prop) {
            return BuscaAtributo(prop, typeof(UserScopedSettingAttribute)) != null;
        }

        private string GetDescription(SettingsProperty prop) {
            DescriptionAttribute descAttr = BuscaAtributo(prop, typeof(DescriptionAttribute)) as DescriptionAttribute;
            if (descAttr != null) {
                return descAttr.Description;
            }
            else return null;
        }

        /// <summary>
        /// Looks the attribute up by its type key in prop.Attributes and returns null when it is
        /// missing.
        /// </summary>
        private Attribute BuscaAtributo(SettingsProperty prop, Type tipoAtributo) {
            if (prop.Attributes.ContainsKey(tipoAtributo)) {
                return prop.Attributes[tipoAtributo] as Attribute;
            }
            else return null;
        }
    }
}
