// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), System.Data.OleDb: the .mdb file
// named in the Jet connection string is an SQLite database, opened through Mono.Data.Sqlite.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private string cadena;
        private SqliteConnection cn;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(ComoJet));
        }

        public OleDbConnection(string connectionString)
        {
            cadena = connectionString;
        }

        // The original text, which FabrDBase compares to find the scope's connection.
        public override string ConnectionString { get { return cadena; } set { cadena = value; } }
        public override string Database { get { return string.Empty; } }
        public override string DataSource { get { return RutaNativa(); } }
        public override string ServerVersion { get { return cn.ServerVersion; } }
        public override ConnectionState State { get { return cn == null ? ConnectionState.Closed : cn.State; } }
        internal SqliteConnection Sqlite { get { return cn; } }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public override void Open()
        {
            string ruta = RutaNativa();
            // Jet fails on a missing file instead of creating an empty database.
            if (!File.Exists(ruta))
                throw new OleDbException("Could not find file '" + ruta + "'.");
            if (cn == null)
                cn = new SqliteConnection("Data Source=" + ruta + ";FailIfMissing=True");
            // Opening an open connection throws InvalidOperationException, as in OleDb.
            cn.Open();
        }

        public override void Close()
        {
            if (cn != null)
                cn.Close();
        }

        public new OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(this, cn.BeginTransaction());
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return BeginTransaction();
        }

        public new OleDbCommand CreateCommand()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = this;
            return cmd;
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        // The tables the database holds, one row each (TABLE_NAME, TABLE_TYPE "TABLE"), narrowed by
        // the restrictions catalog, schema, name and type as Jet takes them; only Tables is asked for.
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable tablas = new DataTable("Tables");
            tablas.Columns.Add("TABLE_NAME", typeof(string));
            tablas.Columns.Add("TABLE_TYPE", typeof(string));
            using (SqliteCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table'";
                using (SqliteDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                        if (Cumple(restrictions, 2, dr.GetString(0)) && Cumple(restrictions, 3, "TABLE"))
                            tablas.Rows.Add(dr.GetString(0), "TABLE");
            }
            return tablas;
        }

        private static bool Cumple(object[] restricciones, int i, string valor)
        {
            return restricciones == null || restricciones.Length <= i || restricciones[i] == null ||
                string.Equals((string)restricciones[i], valor, StringComparison.OrdinalIgnoreCase);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && cn != null)
                cn.Dispose();
            base.Dispose(disposing);
        }

        // Data Source with Windows separators ("/x/y\AutomovilismoB.mdb", "C:\x\y.mdb") as a native path.
        private string RutaNativa()
        {
            DbConnectionStringBuilder sb = new DbConnectionStringBuilder();
            sb.ConnectionString = cadena;
            string ruta = ((string)sb["Data Source"]).Replace('\\', '/');
            return Regex.Replace(ruta, "^[A-Za-z]:/", "/");
        }

        // LIKE folds case for every letter, as Jet does, not only for ASCII as SQLite does.
        [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class ComoJet : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull || args[1] is DBNull)
                    return DBNull.Value;
                string patron = "^" + Regex.Escape(Convert.ToString(args[0], Globalization.CultureInfo.InvariantCulture))
                    .Replace("%", ".*").Replace("_", ".") + "$";
                return Regex.IsMatch(Convert.ToString(args[1], Globalization.CultureInfo.InvariantCulture), patron,
                    RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            }
        }
    }
}
