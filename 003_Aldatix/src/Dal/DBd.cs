/*
 * Builds and runs the parameterized INSERT, UPDATE and DELETE commands that persist
 * attribute-mapped business entities, adding the write side on top of the reads in DBdLectura. The
 * command builders declare one parameter per mapped column through the provider-specific
 * AddParameter and ParameterEnCommand, leaving values empty; Guardar and Eliminar then fill those
 * parameters by name and execute. When an entity's hierarchy spans several tables, Guardar first
 * saves the parent-table level and Eliminar removes it after its own row, both inside a
 * transaction scope opened here when none is active. Concurrency columns hold a DateTime stamp or
 * an int version that an UPDATE checks in its WHERE clause, so a zero row count raises
 * ConcurrenciaDalException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Text;
using System.Drawing;
using Aldatix.Negocio;

namespace Aldatix.Dal
{
    /// <summary>
    /// Derived provider classes supply parameter naming and creation, and may override how a
    /// generated key is recovered after an INSERT.
    /// </summary>
    internal abstract class DBd : DBdLectura
    {
        /// <summary>
        /// Appended to a concurrency field name to name the parameter holding the value read
        /// earlier, so a field "Version" is checked against a parameter built from
        /// "VersionOriginal".
        /// </summary>
        protected const string SUFIJOORIGINAL = "Original";

        /// <summary>
        /// The base constructor builds mInspector from this entity type, and every command below
        /// reads its table, key and field map from it.
        /// </summary>
        protected DBd(Type vClaseDelObjeto) : base(vClaseDelObjeto)
        {}

        #region DBLib independiente
        /// <summary>
        /// Crea un objeto del tipo Comando para el UPDATE.
        /// </summary>
        /// <returns>
        /// Retorna un objeto de la conexión apropiada para el provider actual.
        /// </returns>
        protected virtual DbCommand CommandUpdate(DbConnection cn)
        {
            DbCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.Text;

            // UPDATE TABLA SET campo1 = ?, campo2 = ?, ... WHERE campoid = ?

            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE ").Append(FabricaD.ComponerNombreTabla(mInspector.TablaAttribute)).Append("\nSET ");
            string sufijoWhereConcurr = "";

            // Starts as null so the first Append(null) writes no separator; from the second column
            // on it writes ", ".
            string andUpdate = null;
            // Every mapped column except the key goes into SET, and its parameter is declared with
            // the field's type but no value, which Guardar assigns later by the same name.
            foreach (string campo in mInspector.CamposEstaTabla.Keys)
                if (campo != mInspector.NombreCampoClave)
                {
                    string nombParam = ParameterEnCommand(campo);
                    sql.Append(andUpdate).Append(campo).Append(" = ").Append(ParameterEnConsulta(campo));
                    andUpdate = ", ";
                    AddParameter(cmd, nombParam, mInspector.TipoDeCampo(campo));
                }

            // Each concurrency column appears twice: its new value in SET and its previous value
            // in WHERE. With one int column Version, the text is "UPDATE T SET A = pA, Version =
            // pVersion WHERE Id = pId AND Version = pVersionOriginal", with placeholders as
            // ParameterEnConsulta formats them.
            foreach (PropertyInfo propC in mInspector.PropiedadesControlConcurrencia)
            {
                string nombCampo = mInspector.NombreCampoDeProp(propC);
                string nombParam = ParameterEnCommand(nombCampo);
                sql.Append(andUpdate).Append(nombCampo).Append(" = ").Append(ParameterEnConsulta(nombCampo));
                andUpdate = ", ";
                AddParameter(cmd, nombParam, propC.PropertyType);

                string nombOriginal = ParameterEnCommand(nombCampo + SUFIJOORIGINAL);
                sufijoWhereConcurr += "\n  AND " + nombCampo + " = " + ParameterEnConsulta(nombCampo + SUFIJOORIGINAL);
                AddParameter(cmd, nombOriginal, propC.PropertyType);
            }

            sql.Append("\nWHERE ").Append(mInspector.NombreCampoClave).Append(" = ").Append(ParameterEnConsulta(mInspector.NombreCampoClave))
                .Append(sufijoWhereConcurr);

            // The key parameter is declared last, after every SET and WHERE parameter, with type
            // int.
            AddParameter(cmd, ParameterEnCommand(mInspector.NombreCampoClave), typeof(int));

            cmd.CommandText = sql.ToString();

            return cmd;
        }

        /// <summary>
        /// Crea un objeto del tipo Comando para el INSERT.
        /// </summary>
        /// <returns>
        /// Retorna un objeto de la conexión apropiada para el provider actual.
        /// </returns>
        protected virtual DbCommand CommandInsert(DbConnection cn)
        {
            DbCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.Text;

            // INSERT INTO TABLA (campo1, campo2, ...) VALUES (?, ?, ...)

            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO ").Append(FabricaD.ComponerNombreTabla(mInspector.TablaAttribute)).Append(" (");
            // Placeholders are collected separately in the same order as the column list, so the
            // nth column pairs with the nth value when both are joined.
            StringBuilder sqlVals = new StringBuilder();
            
            string andInsert = null;
            // The key is left out here; it is written only in the parent-table case below, where
            // it is not generated by this INSERT.
            foreach (string campo in mInspector.CamposEstaTabla.Keys)
                if (campo != mInspector.NombreCampoClave)
                {
                    sql.Append(andInsert).Append(campo);
                    sqlVals.Append(andInsert).Append(ParameterEnConsulta(campo));
                    AddParameter(cmd, ParameterEnCommand(campo), mInspector.TipoDeCampo(campo));

                    andInsert = ", ";
                }

            foreach (PropertyInfo propC in mInspector.PropiedadesControlConcurrencia)
            {
                string nombCampo = mInspector.NombreCampoDeProp(propC);
                sql.Append(andInsert).Append(nombCampo);
                sqlVals.Append(andInsert).Append(ParameterEnConsulta(nombCampo));
                // Concurrency parameters are declared with the property's type: a DateTime stamp
                // or an int version.
                AddParameter(cmd, ParameterEnCommand(nombCampo), propC.PropertyType);
                andInsert = ", ";
            }

            // When the entity inherits from a class stored in another table, this row reuses the
            // key of the parent row already inserted, so the key column is written explicitly.
            if (mInspector.PrimerPadreConOtraTabla != null)
            {
                sql.Append(andInsert).Append(mInspector.NombreCampoClave);
                sqlVals.Append(andInsert).Append(ParameterEnConsulta(mInspector.NombreCampoClave));
                AddParameter(cmd, ParameterEnCommand(mInspector.NombreCampoClave), typeof (int));
                andInsert = ", ";
            }

            sql.Append(")\nVALUES (").Append(sqlVals.ToString()).Append(')');

            // Only when this table generates the key, the batch also selects the new identity, for
            // example "INSERT INTO T (A, B)\nVALUES (pA, pB);\nSELECT @@IDENTITY;", which Guardar
            // reads with ExecuteScalar.
            if (SePuedeRecuperarAutonumericoAlInsertar
                && mInspector.PrimerPadreConOtraTabla == null)
                sql.Append(";\nSELECT @@IDENTITY;");

            cmd.CommandText = sql.ToString();

            return cmd;
        }

        /// <summary>
        /// Crea un objeto del tipo Comando para el DELETE.
        /// </summary>
        /// <param name="clausulaWhere">
        /// Cláusula a añadir a la instrucción DELETE.
        /// </param>
        /// <returns>
        /// Retorna un objeto de la conexión apropiada para el provider actual.
        /// </returns>
        protected virtual DbCommand CommandDelete(string clausulaWhere, DbConnection cn)
        {
            DbCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.Text;

            string query = "DELETE FROM " + FabricaD.ComponerNombreTabla(mInspector.TablaAttribute);
            // A null or empty clause leaves the statement without WHERE, so it applies to every
            // row of the table.
            if (!string.IsNullOrEmpty(clausulaWhere))
            {
                query += "\nWHERE " + clausulaWhere + ";";
            }
            cmd.CommandText = query;
            return cmd;
        }

        /// <summary>
        /// Must add to cmd a parameter named nombre whose database type fits tipo; the value is set
        /// afterwards through cmd.Parameters[nombre].
        /// </summary>
        protected abstract void AddParameter(DbCommand cmd, string nombre, Type tipo);
        
        /// <summary>
        /// Devuelve el nombre de parámetro a incluir en la consulta de INSERT o UPDATE.
        /// </summary>
        /// <param name="fieldName">
        /// Nombre del campo de la tabla.
        /// </param>
        /// <returns>
        /// Handle que puede utilizar la capa DalDbLib para definir el parámetro y en la consulta.
        /// </returns>
        protected virtual string ParameterEnConsulta(string fieldName)
        {
            // By default the text in the SQL equals the name in the parameter collection;
            // providers whose SQL placeholder differs from the parameter name override this.
            return ParameterEnCommand(fieldName);
        }


        /// <summary>
        /// Devuelve el nombre de parámetro a incluir en la consulta de INSERT o UPDATE.
        /// </summary>
        /// <param name="fieldName">
        /// Nombre del campo de la tabla.
        /// </param>
        /// <returns>
        /// Handle que puede utilizar la capa DalDbLib para definir el parámetro adentro del objeto comando.
        /// </returns>
        protected abstract string ParameterEnCommand(string fieldName);


        /// <summary>
        /// Builds "name=value" pairs joined by ", " for the log entry, reading each parameter's
        /// current value.
        /// </summary>
        private static string GenerarListaParametros(DbCommand cmd)
        {
            StringBuilder sb = new StringBuilder();
            string coma = null;
            foreach (DbParameter par in cmd.Parameters)
            {
                sb.Append(coma).Append(par.ParameterName).Append('=').Append(par.Value);
                coma = ", ";
            }
            return sb.ToString();
        }
        #endregion DBLib independiente
        #region Guardar
        protected internal override void Guardar(ESinClaveBase obj)
        {
            // Set only when the base instance maps to this same table and was saved through the
            // factory, which later decides between INSERT and UPDATE.
            bool guardarInstanciaBase = false;
            AmbitoTransa trPrg = null;
            if (mInspector.PrimerPadreConOtraTabla != null)
            {
                // A scope is opened only when none is active, so the parent-level save and this
                // level's write commit or roll back together.
                if (AmbitoTransa.Actual == null)
                {
                    trPrg = FabricaD.CrearAmbitoTransa("Guardar " + obj.NombreDeLaEntidad);
                }
                // Decides who saves the parent-table level: with no base instance, or one of an
                // unrelated type, the parent's DBase saves this same object; a base instance of
                // exactly the parent type saves itself; one stored in this same table is saved
                // through the factory.
                if (obj.InstanciaBase == null)
                {
                    DBase dbase = FabricaD.ObtenerD(mInspector.PrimerPadreConOtraTabla);
                    dbase.Guardar(obj);
                }
                else if (obj.TipoComunInstanciaBase == mInspector.PrimerPadreConOtraTabla)
                {
                    obj.InstanciaBase.Guardar();
                }
                else if (Equals(InspectorDeAtributos.TablaAttributeDeEntidad(obj.TipoComunInstanciaBase), mInspector.TablaAttribute))
                {
                    FabricaD.Guardar(obj.InstanciaBase);
                    guardarInstanciaBase = true;
                }
                else
                {
                    DBase dbase = FabricaD.ObtenerD(mInspector.PrimerPadreConOtraTabla);
                    dbase.Guardar(obj);
                }
            }

            // A level with no columns of its own has nothing to write after its parent is saved;
            // a transaction created here still commits that save.
            if (mInspector.CamposEstaTabla.Count + mInspector.PropiedadesControlConcurrencia.Count == 0)
            {
                if (trPrg != null)
                    trPrg.Commit();
                return;
            }

            bool cerrarConnect = true;
            DbConnection cn = null;
            DbCommand cmd = null;

            try
            {
                // The factory reports through cerrarConnect whether this method must close the
                // connection; the finally block closes it only when the flag is false.
                cn = (DbConnection) FabricaD.ObtenerConexion(out cerrarConnect);

                // An object that is new is still updated when its base instance was already saved
                // into this table and is not new; the row's stored concurrency values are then the
                // base instance's.
                bool esInsert = obj.EsNuevo
                    && (!guardarInstanciaBase || obj.InstanciaBase.EsNuevo);
                // Original concurrency values are read from the row being updated: with obj new,
                // guardarInstanciaBase true and the base instance not new, esInsert is false and
                // objFila is the base instance.
                ESinClaveBase objFila = obj.EsNuevo && !esInsert ? obj.InstanciaBase : obj;
                if (esInsert)
                    cmd = CommandInsert(cn);
                else
                    cmd = CommandUpdate(cn);

                #region Asignar latidos de control concurrencia

                // Concurrency parameters are filled before the field values, using the parameters
                // the chosen INSERT or UPDATE command declared.
                if (mInspector.PropiedadesControlConcurrencia.Count > 0)
                {
                    foreach (PropertyInfo propC in mInspector.PropiedadesControlConcurrencia)
                    {
                        string nombCampo = mInspector.NombreCampoDeProp(propC);
                        if (propC.PropertyType == typeof (DateTime))
                        {
                            // If the clock matches the stored stamp, one millisecond is added so
                            // the new stamp differs; a stored and current value of 10:00:00.000
                            // writes 10:00:00.001.
                            DateTime timeNuevo = DateTime.Now;
                            DateTime timeViejo = (DateTime) propC.GetValue(objFila, null);
                            if (timeNuevo == timeViejo)
                                timeNuevo = timeNuevo.AddMilliseconds(1.0);
                            cmd.Parameters[ParameterEnCommand(nombCampo)].Value = timeNuevo;
                            // Only the UPDATE command declares the Original parameters, so an
                            // INSERT sets just the new value.
                            if (!esInsert)
                                cmd.Parameters[ParameterEnCommand(nombCampo + SUFIJOORIGINAL)].Value = timeViejo;
                        }
                        else if (propC.PropertyType == typeof (int))
                        {
                            // Int version fields are incremented by one, for example 7 is saved as
                            // 8, and an UPDATE requires the stored 7.
                            int versionVieja = (int) propC.GetValue(objFila, null);
                            cmd.Parameters[ParameterEnCommand(nombCampo)].Value = versionVieja + 1;
                            if (!esInsert)
                                cmd.Parameters[ParameterEnCommand(nombCampo + SUFIJOORIGINAL)].Value = versionVieja;
                        }
                        else
                        {
                            // Concurrency properties of any type other than DateTime or int stop
                            // the save with a DalException.
                            throw new DalException(
                                string.Format(Negocio.Properties.Cadenas.ErrCampoControlConcurrenciaTipoNoValido,
                                    propC.PropertyType.Name, propC.Name));
                        }
                    }
                }

                #endregion Asignar latidos de control concurrencia

                // Each column's value comes from EscribirPropiedadEnValor, and a null result
                // becomes DBNull.Value because a parameter needs DBNull to send SQL NULL.
                foreach (string campo in mInspector.CamposEstaTabla.Keys)
                {
                    object valorBD = null;
                    EscribirPropiedadEnValor(obj, campo, out valorBD);

                    if(valorBD == null)
                    {
                        valorBD = DBNull.Value;
                    }

                    cmd.Parameters[ParameterEnCommand(campo)].Value = valorBD;
                }

                // The key value is needed by every UPDATE and by an INSERT under a parent table,
                // where it was taken from the parent row.
                if(! obj.EsNuevo || mInspector.PrimerPadreConOtraTabla != null)
                    cmd.Parameters[ParameterEnCommand(mInspector.NombreCampoClave)].Value 
                        = obj.ValorClave();

                // Inside an explicit ambient transaction the command must join it.
                if (AmbitoTransa.HayTransaExplicita)
                {
                    cmd.Transaction = AmbitoTransa.Actual.TransaccionInterna as DbTransaction;
                }

                Bitacora.Anotar("DBd: Guardar. Consulta SQL:\n{0}\nParámetros: {1}", cmd.CommandText, GenerarListaParametros(cmd));
                // The connection may arrive already open, so it is opened only when closed.
                if(cn.State == ConnectionState.Closed) cn.Open();
                cmd.Connection = cn;

                // A new row whose key this table generates gets the key either from the batch's
                // identity select or from RecuperarNuevoId after a plain execute.
                if (obj.EsNuevo && mInspector.PrimerPadreConOtraTabla == null)
                {
                    object idNuevo;
                    if (SePuedeRecuperarAutonumericoAlInsertar)
                    {
                        idNuevo = cmd.ExecuteScalar();
                    }
                    else
                    {
                        cmd.ExecuteNonQuery();
                        idNuevo = RecuperarNuevoId(cn);
                    }
                    // The scalar's numeric type can differ from the key property's type, so it is
                    // converted first; a decimal 42 becomes int 42 for an int key.
                    idNuevo = Convert.ChangeType(idNuevo, mInspector.PropiedadClave.PropertyType);
                    Bitacora.Anotar("DBd: Guardar. Nuevo identificador: {0}", idNuevo);
                    mInspector.PropiedadClave.SetValue(obj, idNuevo, null);
                }
                else
                {
                    // Zero rows means no row matched both the key and the original concurrency
                    // values; more than one means the key does not identify a single row.
                    int res = cmd.ExecuteNonQuery();
                    if (res == 0)
                    {
                        throw new ConcurrenciaDalException(obj);
                    }
                    if (res > 1)
                    {
                        throw new DalException("Se ha encontrado más de una entidad a modificar en la base de datos. Tipo: " + obj.GetType().Name + ", Clave: " + obj.ValorClave() + "\nRevise que la clave es correcta e identifica un único registro.");
                    }
                }

                #region Asignar los nuevos valores de campos de control de concurrencia

                // New stamps or versions are written back to the object only after the command
                // succeeded, so a failed save leaves the values it read.
                if (mInspector.PropiedadesControlConcurrencia.Count > 0)
                {
                    foreach (PropertyInfo propC in mInspector.PropiedadesControlConcurrencia)
                    {
                        propC.SetValue(obj, cmd.Parameters[ParameterEnCommand(mInspector.NombreCampoDeProp(propC))].Value, null);
                    }
                }

                #endregion Asignar los nuevos valores de campos de control de concurrencia

                // Only a scope created in this call is committed here; an outer scope decides on
                // its own commit.
                if (trPrg != null)
                    trPrg.Commit();                    
            }
            #region Captura excepciones
            catch (ConcurrenciaDalException)
            {
                // Concurrency conflicts pass through unwrapped, while other errors are wrapped by
                // stage: no connection, no command yet, or a failed command with its SQL.
                throw;
            }
            catch (Exception e)
            {
                if (cn == null)
                    throw new ConexionDalException(null, e);
                if(cmd == null)
                    throw new ConexionDalException(cn.ConnectionString, e);
                else
                    throw new ComandoDalException(cmd.CommandText, "Error guardando " + obj.NombreDeLaEntidad + ".", e);
            }
            finally
            {
                if (!cerrarConnect && cn != null)
                    cn.Close();
                // A transaction created here and not committed is rolled back.
                if (trPrg != null)
                    trPrg.Dispose();
            }
            #endregion Captura excepciones
                
        }

        /// <summary>
        /// Providers that cannot append an identity select to the INSERT override this to false and
        /// must then override RecuperarNuevoId, whose base version throws NotSupportedException.
        /// </summary>
        protected virtual bool SePuedeRecuperarAutonumericoAlInsertar
        {
            get { return true; }
        }

        protected virtual object RecuperarNuevoId(DbConnection cn)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Escribe la propiedad con nombre igual al parámetro "campo" en el objeto o en una de sus instancias base.
        /// </summary>
        /// <param name="o">
        /// Objeto a escribir.
        /// </param>
        /// <param name="campo">
        /// Nombre del campo a leer de la propiedad.
        /// </param>
        /// <param name="value">
        /// Valor a escribir en el campo correspondiente.
        /// </param>
        protected virtual void EscribirPropiedadEnValor(ESinClaveBase o, String campo, out object value)
        {
            // A column can map to several properties; each is visited in turn and the last one
            // processed sets value, unless a nullity or custom-mapped property returns first.
            value = null;
            CampoAttribute attr;
            object v;
            foreach (PropertyInfo propE in mInspector.CamposEstaTabla[campo])
            {
                attr = InspectorDeAtributos.CampoAttributeDeProp(propE);
                v = propE.GetValue(o, null);
                CampoNulidadAttribute attrNulidad = attr as CampoNulidadAttribute;
                if (attrNulidad != null)
                {
                    // A nullity property is a bool marking the column as NULL: with Invertido
                    // false, true gives true ^ false = true and writes DBNull, while false skips
                    // to the next property mapped to the column.
                    if (!((bool) v ^ attrNulidad.Invertido))
                    {
                        continue;
                    }
                    else
                    {
                        value = DBNull.Value;
                        return;
                    }
                }
                else if (attr is CampoMapeoPersonalizadoAttribute)
                {
                    // Custom mapping hands the column to the entity itself, and its output ends
                    // the loop.
                    o.EscribirCampoConMapeoPersonalizado(campo, out value);
                    return;
                }
                else if (propE.PropertyType.IsClass && propE.PropertyType != typeof(string))
                {
                    // For reference types other than string, null or the property's default value
                    // is stored as NULL, an entity as its Id or key value, and any other object as
                    // its ToString text.
                    if (v == null)
                    {
                        value = DBNull.Value;
                    }
                    else if (v.Equals(o.ObtenerValorPorDefecto(propE.Name)))
                    {
                        value = DBNull.Value;
                    }
                    else
                    {

                        ESinClaveBase ent = v as ESinClaveBase;
                        if (ent != null)
                        {
                            EIdBase entId = v as EIdBase;
                            if (entId != null)
                                value = entId.Id;
                            else
                                value = ent.ValorClave();
                        }
                        else value = v.ToString();
                    }
                }
                else if (propE.PropertyType == typeof (Color))
                {
                    // Colors are stored as the integer from ColorTranslator.ToWin32, which the
                    // read side turns back with FromWin32.
                    value = ColorTranslator.ToWin32((Color) v);
                }
                else
                {
                    // Value types and strings are written unchanged.
                    value = v;
                }
            }
        }
        #endregion Guardar
        #region Eliminar
        protected internal override void Eliminar(ESinClaveBase obj)
        {
            // As in Guardar, the scope created here is committed once the parent rows are gone.
            AmbitoTransa trPrg = null;
            if (mInspector.PrimerPadreConOtraTabla != null && AmbitoTransa.Actual == null)
            {
                trPrg = FabricaD.CrearAmbitoTransa("Guardar " + obj.NombreDeLaEntidad);
            }

            bool cerrarConnect = true;
            DbConnection cn = null;
            DbCommand cmd = null;

            try
            {
                cn = (DbConnection) FabricaD.ObtenerConexion(out cerrarConnect);

                // The WHERE clause compares only the key, and the key parameter takes the key
                // property's own type.
                cmd = CommandDelete(mInspector.NombreCampoClave + " = " + ParameterEnConsulta(mInspector.NombreCampoClave), cn);
                AddParameter(cmd, ParameterEnCommand(mInspector.NombreCampoClave), mInspector.PropiedadClave.PropertyType);
                cmd.Parameters[ParameterEnCommand(mInspector.NombreCampoClave)].Value
                    = mInspector.PropiedadClave.GetValue(obj, null);

                Bitacora.Anotar("DBd: Eliminar. Consulta SQL:\n{0}", cmd.CommandText);

                if (AmbitoTransa.HayTransaExplicita)
                {
                    cmd.Transaction = AmbitoTransa.Actual.TransaccionInterna as DbTransaction;
                }
                if (cn.State == ConnectionState.Closed) cn.Open();

                cmd.ExecuteNonQuery();
            }
            #region Captura excepciones
            catch (Exception e)
            {
                if (cn == null)
                    throw new ConexionDalException(null, e);
                if (cmd == null)
                    throw new ConexionDalException(cn.ConnectionString, e);
                else
                    throw new ComandoDalException(cmd.CommandText, "Error eliminando entidad", e);
            }
            finally
            {
                if (!cerrarConnect && cn != null)
                    cn.Close();
            }
            #endregion Captura excepciones

            // The parent-table level is removed after this row, in the reverse order of Guardar,
            // choosing the deleter with the same branches used there.
            if(mInspector.PrimerPadreConOtraTabla != null)
            {
                if (obj.InstanciaBase == null)
                {
                    DBase dbase = FabricaD.ObtenerD(mInspector.PrimerPadreConOtraTabla);
                    dbase.Eliminar(obj);
                }
                else if (obj.TipoComunInstanciaBase == mInspector.PrimerPadreConOtraTabla)
                {
                    obj.InstanciaBase.Eliminar();
                }
                else if (Equals(InspectorDeAtributos.TablaAttributeDeEntidad(obj.TipoComunInstanciaBase), mInspector.TablaAttribute))
                {
                    FabricaD.Eliminar(obj.InstanciaBase);
                }
                else
                {
                    DBase dbase = FabricaD.ObtenerD(mInspector.PrimerPadreConOtraTabla);
                    dbase.Eliminar(obj);
                }
            }
            // The scope is committed only after both this row and the parent level were deleted.
            if (trPrg != null)
                trPrg.Commit();
        }
        #endregion Eliminar
    }
}
