using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using Aldatix.Negocio;

namespace Aldatix.Dal
{
    /// <summary>
    /// Parte de DBase encargada de la lectura (consultas).
    /// </summary>
    internal abstract class DBdLectura : DBase
    {
        /// <summary>
        /// Fábrica a la que pertenece esta instancia DBase.
        /// </summary>
        FabrDBase mFabricaD;
        /// <summary>
        /// Almacena la clase que utilizan los objetos capa de negocios.
        /// </summary>
        Type mClaseNegocio;
        /// <summary>
        /// Proporciona información sobre las características de la clase.
        /// </summary>
        protected InspectorDeAtributos mInspector;
        /// <summary>
        /// Convierte provisiones del filtro en cláusulas SQL.
        /// </summary>
        protected TraductorFiltroToSql mTraductor;

        /// <summary>
        /// Constructor protegido.
        /// Burda.
        /// </summary>
        /// <param name="vClaseDelObjeto">
        /// La clase de los objetos de la capa de negocios.
        /// Se utiliza para la lectura de atributos en http://msdn2.microsoft.com/es-es/library/kyaxdd3x.aspx .
        /// </param>
        protected DBdLectura(Type vClaseDelObjeto)
        {
            mClaseNegocio = vClaseDelObjeto;
            mInspector = InspectorDeAtributos.CrearInspector(mClaseNegocio);
            mTraductor = new TraductorFiltroToSql();
        }

        /// <summary>
        /// Fábrica a la que pertenece esta instancia DBase.
        /// </summary>
        protected internal override FabrDBase FabricaD
        {
            set { mFabricaD = value; }
            get { return mFabricaD; }
        }
        #region Lectura
        /// <summary>
        /// Lee los datos de un registro en la tabla física correspondiente a las propiedades persistentes del objeto.
        /// </summary>
        /// <param name="nombresProp">
        /// Nombres de las propiedades del objeto que sirven de parámetros para la consulta.
        /// </param>
        /// <param name="obj">
        /// Objeto que contiene los datos.
        /// </param>
        protected internal override void Cargar(string[] nombresProp, ESinClaveBase obj)
        {
            Dictionary<string, ESinClaveBase> dicEntidadesConocidas = null;

            if (obj == null)
                throw new ArgumentNullException("obj");

            // Starts true so that, if ObtenerConexion throws before assigning it, the finally
            // block does not try to close a connection that was never obtained.
            bool cerrarConnect = true;
            DbConnection cn = null;
            DbCommand cmd = null;
            
            ConstructorSelect select = new ConstructorSelect(mClaseNegocio, obj.TipoComunInstanciaBase, mTraductor, FabricaD);
            object[] valuesPk = new object[nombresProp.Length];

            //Agregar los filtros de búsqueda
            for (int i = 0; i < nombresProp.Length; i++)
            {
                // The filter values are read from obj itself, so the caller must have already set
                // the properties named in nombresProp; a name with no matching public property
                // leaves prop null and fails below.
                PropertyInfo prop = mClaseNegocio.GetProperty(nombresProp[i]);
                valuesPk[i] = obj.GetPropertyValue(nombresProp[i]);
                select.AgregarFiltro(FiltroSimple.GetFiltro(prop, valuesPk[i]));

                // Entity-typed key properties are remembered so the loaded object keeps the very
                // instances it was searched by instead of rebuilding them from the key column.
                if (prop.PropertyType.IsClass && prop.PropertyType != typeof(string))
                {
                    if (dicEntidadesConocidas == null)
                        dicEntidadesConocidas = new Dictionary<string, ESinClaveBase>();
                    dicEntidadesConocidas[nombresProp[i]] = (ESinClaveBase) valuesPk[i];
                }
            }
            
            #region Consulta

            try
            {
                cn = (DbConnection) FabricaD.ObtenerConexion(out cerrarConnect);
                cmd = select.CrearComando(cn);
                Bitacora.Anotar("DBd: Cargar. Consulta SQL:\n{0}", cmd.CommandText);

                // The command must join the ambient transaction, otherwise a read inside an
                // explicit transaction could block on rows that the same transaction has locked.
                if (AmbitoTransa.HayTransaExplicita)
                {
                    cmd.Transaction = AmbitoTransa.Actual.TransaccionInterna as DbTransaction;
                }
                // A connection handed out by the factory may already be open when shared with a
                // transaction, so it is only opened when closed.
                if (cn.State == ConnectionState.Closed) cn.Open();
                // SingleRow lets the provider stop after the first row; when the filters match
                // several rows only the first is loaded and no error is raised.
                using (DbDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleResult | CommandBehavior.SingleRow))
                {
                    // An empty result is reported as a missing entity with the searched names and
                    // values, not as a database error.
                    if (!reader.HasRows)
                    {
                        throw new EntidadNoEncontradaException(mClaseNegocio.Name, nombresProp, valuesPk);
                    }
                    reader.Read();
                    LeerPropiedadesDesdeDataRecord(obj, reader, select, null, dicEntidadesConocidas);
                }
            }
            catch (DalException)
            {
                throw;
            }
            catch (EntidadException)
            {
                throw;
            }
            catch (Exception e)
            {
                // A null command means the failure happened while obtaining or opening the
                // connection, so it is reported as a connection error instead of a command error.
                if (cn == null)
                    throw new ConexionDalException(null, e);
                if (cmd == null)
                    throw new ConexionDalException(cn.ConnectionString, e);
                else
                    throw new ComandoDalException(cmd.CommandText, "Error cargando " + obj.NombreDeLaEntidad + ".", e);
            }
            finally
            {
                // The connection is closed only when the factory reported that it must not be kept
                // open; an open connection owned by a transaction is left alone.
                if (!cerrarConnect && cn != null)
                    cn.Close();
            }

            #endregion Consulta
        }

        /// <summary>
        /// Lee los datos recuperados desde la base de datos para asignarlos en un objeto de la clase de negocio.
        /// </summary>
        /// <param name="obj">
        /// Objeto al que se le asignarán los datos.
        /// </param>
        /// <param name="row">
        /// Datos recuperados desde la base de datos.
        /// </param>
        /// <param name="select">
        /// Información sobre las tablas necesarias para construir el objeto.
        /// </param>
        /// <param name="ruta">
        /// Ruta de acceso directo al objeto al que se le asignarán los datos.
        /// </param>
        /// <param name="dicEntidadesConocidas">
        /// Diccionario de asignaciones ya conocidas para propiedades que retornan entidades.
        /// </param>
        protected void LeerPropiedadesDesdeDataRecord(ESinClaveBase obj, IDataRecord row, ConstructorSelect select, string ruta, Dictionary<string, ESinClaveBase> dicEntidadesConocidas)
        {
            // Names of properties declared on the shared base instance type; those columns belong
            // to the base table and are loaded through the base instance, so they are skipped
            // here.
            List<string> propiedadesBase = new List<string>();

            if (obj.TipoComunInstanciaBase != null)
            {
                foreach (PropertyInfo propiedadOb in obj.TipoComunInstanciaBase.GetProperties())
                {
                    propiedadesBase.Add(propiedadOb.Name);
                }
            }

            foreach (PropertyInfo propiedad in mInspector.PropiedadesPersistentes)
            {
                if (propiedadesBase.Contains(propiedad.Name)) continue;
                
                try
                {
                    // Entities already known from the search filters are assigned directly,
                    // keeping object identity and avoiding a cache lookup or a new instance.
                    if (dicEntidadesConocidas != null && dicEntidadesConocidas.ContainsKey(propiedad.Name))
                        propiedad.SetValue(obj, dicEntidadesConocidas[propiedad.Name], null);
                    else
                    {
                        // Column mapping is taken from the overridden declaration so that a
                        // redefined property still finds the column alias given to its original.
                        PropertyInfo propiedadEjemplar
                            = InspectorDeAtributos.StaticPropiedadPersistenteSobreescritaDe(propiedad);
                        CampoAttribute attrDeProp
                            = InspectorDeAtributos.CampoAttributeDeProp(propiedadEjemplar);
                        CampoNulidadAttribute attrNulidad = attrDeProp as CampoNulidadAttribute;

                        string nombreCampoBD = select.CampoAlias(propiedadEjemplar, ruta);
                        // A property with no alias in this select, or without a setter, is left
                        // untouched rather than treated as an error.
                        if (nombreCampoBD != null && propiedad.CanWrite)
                        {
                            #region Asignar propiedad

                            int ordinalCampo = 0;
                            try
                            {
                                // A failure to resolve the alias is wrapped so the message names
                                // the missing column.
                                ordinalCampo = row.GetOrdinal(nombreCampoBD);
                            }
                            catch (Exception e)
                            {
                                throw new CampoNoEncontradoDalException(nombreCampoBD, e);
                            }

                            #region Informar si no se ha encontrado el campo en el reader

                            // A negative ordinal is tolerated only when a base instance exists and
                            // exposes the same property, because then the value comes from the
                            // base table.
                            if (ordinalCampo < 0)
                                if (obj.InstanciaBase != null)
                                {
                                    if (obj.InstanciaBase.GetType().GetProperty(propiedad.Name) == null)
                                    {
                                        throw new DalException(
                                            string.Format(Negocio.Properties.Cadenas.ErrDBdCampoNoEncontrado,
                                                nombreCampoBD, propiedad.Name));
                                    }
                                }
                                else
                                {
                                    throw new DalException(
                                        string.Format(Negocio.Properties.Cadenas.ErrDBdCampoNoEncontrado,
                                            nombreCampoBD, propiedad.Name));
                                }

                            #endregion

                            object valorBD;
                            // Nullability fields map a column to a bool: true when the column is
                            // NULL, or false when Invertido is set.
                            if (attrNulidad != null)
                            {
                                valorBD = row.IsDBNull(ordinalCampo);
                                if (attrNulidad.Invertido)
                                    valorBD = !((bool) valorBD);
                            }
                            else
                            {
                                valorBD = EvitarDBNull(row.GetValue(ordinalCampo));
                            }

                            
                            // With IgnorarNulos, a NULL column keeps the property's current value
                            // instead of overwriting it.
                            if (!attrDeProp.IgnorarNulos || valorBD != null)
                            {
                                
                                
                                if (attrDeProp is CampoMapeoPersonalizadoAttribute)
                                {
                                    obj.LeerPropiedadConMapeoPersonalizado(propiedad.Name, ref valorBD, row);
                                }
                                else
                                {
                                    if (valorBD == null)
                                    {
                                        // The per-field ValorSiNulo takes precedence over the
                                        // object's own default for that property.
                                        if (attrDeProp.ValorSiNulo != null)
                                            valorBD = attrDeProp.ValorSiNulo;
                                        else
                                            valorBD = obj.ObtenerValorPorDefecto(propiedad.Name);
                                    }
                                    else if (propiedad.PropertyType.IsClass && propiedad.PropertyType != typeof(string))
                                    {
                                        // The column holds the related entity's key; the cached
                                        // instance is reused so the same key yields the same
                                        // object, and only on a miss is a new one built through a
                                        // constructor taking that key.
                                        ESinClaveBase ent =
                                            CacheEntidades.Actual.BuscarInstancia(propiedad.PropertyType, valorBD);
                                        if (ent != null)
                                            valorBD = ent;
                                        else
                                            valorBD = Activator.CreateInstance(propiedad.PropertyType, valorBD);
                                    }
                                    else if (propiedad.PropertyType == typeof (Color))
                                    {
                                        // Colors are stored as Win32 integers, so the column value
                                        // must be an int for this cast to succeed.
                                        valorBD = ColorTranslator.FromWin32((int) valorBD);
                                    }
                                }
                                LeerPropiedadDesdeValor(obj, propiedad, valorBD, row);
                                
                                
                            }
                            
                            #endregion Asignar propiedad
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    // The path is included only for objects loaded through a direct access path,
                    // to tell which nested object failed.
                    if (ruta == null)
                        throw new DalException(string.Format("Error leyendo la propiedad {0}.", propiedad.Name), e);
                    else
                        throw new DalException(string.Format("Error leyendo la propiedad {0} en la ruta {1}.", propiedad.Name, ruta), e);
                }
                
            }
        }



        /// <summary>
        /// Asigna a la propiedad del objeto el valor leído.
        /// </summary>
        /// <param name="obj">
        /// Objeto de la clase de negocio.
        /// </param>
        /// <param name="prop">
        /// Información de la propiedad a asignar.
        /// </param>
        /// <param name="value">
        /// Valor obtenido desde la consulta a la BD.
        /// Se debe asignar en la propiedad, si fuera necesario, luego del cast al tipo correspondiente.
        /// </param>
        /// <param name="row">
        /// Fila de datos leída de la BD.
        /// </param>
        protected virtual void LeerPropiedadDesdeValor(ESinClaveBase obj, PropertyInfo prop, object value, IDataRecord row)
        {
            // Override point for subclasses that need to convert or cast the value before
            // assigning it; the base only assigns it.
            prop.SetValue(obj, value, null);
        }

        /// <summary>
        /// Traduce el valor DBNull a null.
        /// </summary>
        /// <param name="valueInDB">
        /// Valor encontrado en la base de datos.
        /// </param>
        /// <returns>
        /// null si valueInDB es DBNull, en caso contrario devuelve valueInDB.
        /// </returns>
        public static object EvitarDBNull(object valueInDB)
        {
            return EvitarDBNull(valueInDB, null);
        }
        /// <summary>
        /// Traduce el valor DBNull a valueIfNull.
        /// </summary>
        /// <param name="valueInDB">
        /// Valor encontrado en la base de datos.
        /// </param>
        /// <param name="valueIfNull">
        /// Valor a devolver si valueInDB es DBNull.
        /// </param>
        /// <returns>
        /// valueIfNull si valueInDB es DBNull, en caso contrario devuelve valueInDB.
        /// </returns>
        public static object EvitarDBNull(object valueInDB, object valueIfNull)
        {
            // DBNull is mapped to the fallback so callers can test for a missing value with an
            // ordinary null check.
            return Convert.IsDBNull(valueInDB) ? valueIfNull : valueInDB;
        }

        /// <summary>
        /// Permite obtener el valor de una propiedad calculada a partir de un DbDataReader generado por
        /// ConstructorSelect.
        /// </summary>
        /// <param name="reader">
        /// DbDataReader obtenido de una consulta.
        /// </param>
        /// <param name="asignaciones">
        /// Asignaciones realizadas para crear la consulta.
        /// </param>
        /// <param name="nombrePropiedad">
        /// Nombre de la propiedad a calcular.
        /// </param>
        /// <param name="ruta">
        /// Ruta de acceso directo a partir de la cual se obtuvo el reader.
        /// </param>
        /// <returns>
        /// Valor calculado para la propiedad pasada como parámetro.
        /// </returns>
        protected internal override object ObtenerValor(object reader, object asignaciones, string nombrePropiedad, string ruta)
        {
            ConstructorSelect select = asignaciones as ConstructorSelect;
            DbDataReader rd = reader as DbDataReader;
            // The alias is resolved through the same select that built the reader, so the name
            // matches the column it generated.
            string nombreCampoBD = select.CampoAlias(nombrePropiedad, null, ruta);
            return EvitarDBNull(rd[nombreCampoBD]);
        }

        /// <summary>
        /// Realiza una consulta a la BD para obtener el valor de la propiedad calculada de una entidad en particular.
        /// </summary>
        /// <param name="obj">
        /// Entidad a consultar.
        /// </param>
        /// <param name="nombreProp">
        /// Nombre de la propeidad a calcular.
        /// </param>
        /// <returns>
        /// Valor calculado para la propiedad.
        /// </returns>
        protected internal override object ConsultarValor(ESinClaveBase obj, string nombreProp)
        {
            #region Comandos
            bool cerrarConnect = true;
            DbConnection cn = null;
            DbCommand cmd = null;
            #endregion Comandos

            #region Resultado
            string pkObjAltValor;
            object value;
            #endregion Resultado
            try
            {
                cn = (DbConnection) FabricaD.ObtenerConexion(out cerrarConnect);

                // String keys are quoted and their single quotes doubled so the value is embedded
                // as a SQL literal; other key types are embedded through ToString.
                pkObjAltValor = obj.ValorClave() as string;

                if (pkObjAltValor == null)
                {
                    pkObjAltValor = obj.ValorClave().ToString();
                }
                else
                {
                    pkObjAltValor = "'" + pkObjAltValor.Replace("'", "''") + "'";
                }

                cmd = cn.CreateCommand();
                cmd.CommandType = CommandType.Text;

                // Returns the computed column of this single row; ExecuteScalar gives null when no
                // row matches.
                cmd.CommandText = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}",
                    mInspector.NombreCampoDeProp(nombreProp),
                    FabricaD.ComponerNombreTabla(mInspector.TablaAttribute),
                    mInspector.NombreCampoClave,
                    pkObjAltValor);

                Bitacora.Anotar("DBd: ConsultarValor. Consulta SQL:\n{0}", cmd.CommandText);
                if (AmbitoTransa.HayTransaExplicita)
                {
                    cmd.Transaction = AmbitoTransa.Actual.TransaccionInterna as DbTransaction;
                }
                if (cn.State == ConnectionState.Closed) cn.Open();

                value = cmd.ExecuteScalar();
            }
            #region Captura excepciones
            catch (DalException)
            {
                throw;
            }
            catch (EntidadException)
            {
                throw;
            }
            catch (Exception e)
            {
                if (cn == null)
                    throw new ConexionDalException(null, e);
                if (cmd == null)
                    throw new ConexionDalException(cn.ConnectionString, e);
                else
                    throw new ComandoDalException(cmd.CommandText, "Error cargando " + obj.NombreDeLaEntidad + ".", e);
            }
            finally
            {
                if (!cerrarConnect && cn != null)
                    cn.Close();
            }
            #endregion Captura excepciones
            return value;
        }

        /// <summary>
        /// Realiza una consulta en la BD para obtener varios objetos.
        /// </summary>
        /// <param name="col">
        /// Colección en donde obtener los datos.
        /// </param>
        protected internal override void CargarColeccion(IEColeccion col)
        {
            if (col == null)
                throw new ArgumentNullException("col");

            // The business class is replaced by the collection's element type, so this instance's
            // type becomes the type of the last collection loaded.
            mClaseNegocio = col.TipoComponentes;
            ConstructorSelect select = new ConstructorSelect(mClaseNegocio, null, mTraductor, FabricaD);

            if (col.TiposEspeciales != null)
            {
                // Each special type adds its own root table to the select so rows of those
                // subtypes can be read as well.
                foreach (KeyValuePair<Type, IFiltro> kvpFiltro in col.TiposEspeciales)
                {
                    select.AgregarTablaRaiz(kvpFiltro.Key);
                }
            }

            select.AgregarFiltro(col.Filtros);
            select.AgregarFiltro(col.FiltroAdicionalSql);

            if (col.SortProperty != null)
            {
                select.AgregarOrden(col.SortProperty, col.SortDirection);
            }

            // For collections that publish their columns, only those columns are selected.
            ITypedList ctz = col as ITypedList;
            if (ctz != null)
            {
                PropertyDescriptorCollection dscCols = ctz.GetItemProperties(null);
                PropertyDescriptorCollection dscSel = new PropertyDescriptorCollection(null, false);
                foreach (PropertyDescriptor dscCol in dscCols)
                {
                    FiltrosColeccion filtros = col.Filtros.BuscarDePropiedad(dscCol.Name);
                    bool esEqualEntidad = false;
                    // A column filtered by entity equality is left out of the select, since every
                    // row would hold the same entity given by the filter.
                    if (filtros != null)
                        foreach (IFiltro filtro in filtros)
                            if (filtro is FiltroEntidad
                                && ((FiltroEntidad) filtro).Operador == FiltroSimple.TipoOperador.Igual)
                            {
                                esEqualEntidad = true;
                                break;
                            }
                    if (!esEqualEntidad)
                        dscSel.Add(dscCol);
                }
                select.AgregarColumnas(dscSel);
            }

            #region Consulta
            bool cerrarConnect = true;
            DbConnection cn = null;
            DbCommand cmd = null;
            DbDataReader reader = null;
            try
            {
                cn = (DbConnection) FabricaD.ObtenerConexion(out cerrarConnect);
                cmd = select.CrearComando(cn);
                Bitacora.Anotar("DBd: CargarColección de {0}. Consulta SQL:\n{1}", col.TipoComponentes.Name, cmd.CommandText);
                if (AmbitoTransa.HayTransaExplicita)
                {
                    cmd.Transaction = AmbitoTransa.Actual.TransaccionInterna as DbTransaction;
                }
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                // The reader is disposed in finally and not with using, so an early return from
                // the loop still releases it.
                reader = cmd.ExecuteReader(CommandBehavior.SingleResult);
                using (TrabajoEnProgreso tpr = Bitacora.IniciarTrabajo(null))
                {
                    while(reader.Read())
                    {
                        ESinClaveBase item = col.AgregarNuevo(reader, select);
                        // A null item means the collection refuses further rows, so reading stops
                        // early.
                        if (item == null)
                            return;
                        // Progress is reported every 10 rows.
                        tpr.AvanzarCada(10);
                    }
                }
            }
            #region Captura excepciones
            catch (ThreadAbortException)
            {
                throw;
            }
            catch (Exception e)
            {
                // Errors are classified by how far setup got: no connection, no command, or a
                // failure while running the command.
                if (cn == null)
                    throw new ConexionDalException(null, e);
                if (cmd == null)
                    throw new ConexionDalException(cn.ConnectionString, e);
                throw new ComandoDalException(cmd.CommandText, "Error cargando la colección.", e);
            }
            finally
            {
                if (reader != null)
                    reader.Dispose();
                if (!cerrarConnect && cn != null)
                    cn.Close();
            }
            #endregion Captura excepciones
            #endregion Consulta
        }

        protected internal override void CargarElementoDeColeccion(ESinClaveBase obj, object reader, object asignaciones, string ruta, Dictionary<string, ESinClaveBase> dicEntidadesConocidas)
        {
            // Only readers from this layer carry the aliases that ConstructorSelect produced, so
            // other reader types are rejected.
            DbDataReader dbreader = reader as DbDataReader;
            if (dbreader == null)
                throw new ArgumentException(Negocio.Properties.Cadenas.ErrDBdCargarElementoReader, "reader");
            
            LeerPropiedadesDesdeDataRecord(obj, dbreader, (ConstructorSelect) asignaciones, ruta, dicEntidadesConocidas);
        }
        #endregion Lectura
    }
}
