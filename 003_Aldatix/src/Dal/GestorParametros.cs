/*
 * Stores named text values in a Parametros table through one DbConnection that can be SQL Server
 * or OLE DB. Each public method builds a parameterized command, opens the connection and closes it
 * when done. Leer and Escribir catch a missing-table error, create the table and call themselves
 * again once. Placeholder syntax and column types depend on whether the connection is an
 * OleDbConnection.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Aldatix.Dal
{
    /// <summary>
    /// Lee y escribe parámetros con nombre guardados en la tabla Parametros de la base de datos.
    /// La tabla se crea si aún no existe.
    /// </summary>
    internal class GestorParametros
    {
        // Número de error de SQL Server cuando el objeto (la tabla) no existe
        const int ErrTablaNoExiste = 208;

        DbConnection mConexion;

        public GestorParametros(DbConnection cn)
        {
            if (cn == null)
                throw new ArgumentNullException("cn");
            mConexion = cn;
        }

        /// <summary>
        /// Obtiene el valor serializado del parámetro indicado.
        /// </summary>
        public string Leer(string nombre)
        {
            DbCommand cmd = mConexion.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = string.Format("SELECT Valor FROM Parametros WHERE Nombre = {0}", Marcador("Nombre"));
            AgregarParametro(cmd, "Nombre", nombre);
            try
            {
                mConexion.Open();
                // ExecuteScalar returns null when no row matches, so an unknown name gives null.
                return (string)cmd.ExecuteScalar();
            }
            catch (DbException ex)
            {
                if (FaltaTablaParametros(ex))
                {
                    // CrearTablaParametros opens the connection itself, so it must be closed first
                    // or Open would throw on an already open connection.
                    mConexion.Close();
                    CrearTablaParametros();
                    // Retries once with the table in place; if creation fails, its exception
                    // propagates instead.
                    return Leer(nombre);
                }
                throw;
            }
            finally
            {
                if (mConexion != null)
                    mConexion.Close();
            }
        }

        public void Escribir(string nombre, string valorSerializado, string descripcion)
        {
            Escribir(nombre, valorSerializado, descripcion, null);
        }

        /// <summary>
        /// Actualiza el valor del parámetro, o lo inserta si no existía.
        /// </summary>
        public void Escribir(string nombre, string valorSerializado, string descripcion, DbTransaction transa)
        {
            DbCommand cmd = mConexion.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = string.Format("UPDATE Parametros SET Valor = {0} WHERE Nombre = {1}", Marcador("Valor"), Marcador("Nombre"));
            // OLE DB binds "?" markers by position, so the parameters are added in the same order
            // as the markers: Valor, then Nombre.
            AgregarParametro(cmd, "Valor", valorSerializado);
            AgregarParametro(cmd, "Nombre", nombre);
            try
            {
                // With a caller's transaction the connection is assumed already open and stays
                // under the caller's control.
                if (transa != null)
                    cmd.Transaction = transa;
                else
                    mConexion.Open();

                // Zero affected rows means the name is not stored yet. For example, the first
                // Escribir("X","3",...) updates 0 rows and inserts one; a second call updates 1
                // row and inserts nothing.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = string.Format("INSERT INTO Parametros (Nombre, Valor, Descripcion) VALUES ({0}, {1}, {2})",
                        Marcador("Nombre"), Marcador("Valor"), Marcador("Descripcion"));
                    // The command is reused, still inside the same transaction if any, so old
                    // parameters are cleared and re-added in INSERT marker order.
                    cmd.Parameters.Clear();
                    AgregarParametro(cmd, "Nombre", nombre);
                    AgregarParametro(cmd, "Valor", valorSerializado);
                    AgregarParametro(cmd, "Descripcion", descripcion);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (DbException ex)
            {
                // The table is only created outside a caller's transaction; inside one, the error
                // is rethrown.
                if (transa == null && FaltaTablaParametros(ex))
                {
                    mConexion.Close();
                    CrearTablaParametros();
                    // The retry only happens without a caller's transaction, on its own opened
                    // connection.
                    Escribir(nombre, valorSerializado, descripcion);
                    return;
                }
                throw;
            }
            finally
            {
                // A caller's transaction still needs the connection, so it is left open.
                if (mConexion != null && transa == null)
                    mConexion.Close();
            }
        }

        /// <summary>
        /// Elimina el parámetro indicado.
        /// </summary>
        public void Borrar(string nombre)
        {
            DbCommand cmd = mConexion.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = string.Format("DELETE FROM Parametros WHERE Nombre = {0}", Marcador("Nombre"));
            AgregarParametro(cmd, "Nombre", nombre);
            try
            {
                mConexion.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (mConexion != null)
                    mConexion.Close();
            }
        }

        private void CrearTablaParametros()
        {
            DbCommand cmd = mConexion.CreateCommand();
            cmd.CommandType = CommandType.Text;
            // OLE DB gets TEXT columns and other providers get nvarchar, with lengths 100 for the
            // key and 255 for the other columns.
            string tipoTexto = mConexion is OleDbConnection ? "TEXT" : "nvarchar";
            cmd.CommandText = string.Format("CREATE TABLE Parametros (Nombre {0}(100) PRIMARY KEY, Valor {0}(255), Descripcion {0}(255))", tipoTexto);
            try
            {
                mConexion.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                mConexion.Close();
            }
        }

        private bool FaltaTablaParametros(DbException ex)
        {
            SqlException exSql = ex as SqlException;
            if (exSql != null)
                return exSql.Number == ErrTablaNoExiste;
            OleDbConnection cnOle = mConexion as OleDbConnection;
            // The schema query needs an open connection; the catch blocks run before their
            // finally, so the connection is still open here.
            if (cnOle != null && cnOle.State == ConnectionState.Open)
            {
                DataTable tablas = cnOle.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, "Parametros", "TABLE" });
                // Counts as missing only when the lookup finds no table named Parametros.
                return tablas != null && tablas.Rows.Count == 0;
            }
            return false;
        }

        private string Marcador(string nombre)
        {
            // OLE DB takes positional "?" markers; other providers take named markers such as
            // "@Nombre".
            return mConexion is OleDbConnection ? "?" : "@" + nombre;
        }

        private static void AgregarParametro(DbCommand cmd, string nombre, string valor)
        {
            DbParameter par = cmd.CreateParameter();
            par.ParameterName = "@" + nombre;
            // A null value is stored as an empty string, so Leer later returns "" rather than null
            // for it.
            par.Value = valor ?? string.Empty;
            cmd.Parameters.Add(par);
        }
    }
}
