// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), System.Data.OleDb: a command run on
// SQLite. The Jet SQL the Dal writes is translated on the way: "?" markers bound by position,
// SELECT @@IDENTITY and #date# literals.
using System.Data.Common;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parametros = new OleDbParameterCollection();

        public override string CommandText { get; set; }
        /// <summary>
        /// CommandTimeout and CommandType start at 0 here and are never read, so every command runs
        /// as plain text with no timeout; OleDb starts them at 30 seconds and Text and honours
        /// both.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return parametros; } }
        public new OleDbParameterCollection Parameters { get { return parametros; } }

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, while OleDb's Prepare throws when the
        /// connection is not set or not open.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ComandoSqlite())
                return cmd.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand cmd = ComandoSqlite())
                return OleDbDataReader.ValorJet(cmd.ExecuteScalar());
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand cmd = ComandoSqlite();
            return new OleDbDataReader(cmd, cmd.ExecuteReader(behavior));
        }

        // The SQLite connection runs the command inside its pending transaction, if any.
        private SqliteCommand ComandoSqlite()
        {
            SqliteCommand cmd = ((OleDbConnection)Connection).Sqlite.CreateCommand();
            StringBuilder sql = new StringBuilder();
            string texto = CommandText;
            bool enLiteral = false;
            int n = 0;
            for (int i = 0; i < texto.Length; i++)
            {
                char c = texto[i];
                if (c == '\'')
                    enLiteral = !enLiteral;
                if (enLiteral)
                    sql.Append(c);
                else if (c == '?')
                {
                    // By position, as OleDb: the n-th marker takes the n-th parameter.
                    object valor = parametros[n].Value;
                    if (valor is Enum)
                        valor = Convert.ToInt32(valor);
                    cmd.Parameters.Add(new SqliteParameter("@p" + n, valor ?? DBNull.Value));
                    sql.Append("@p").Append(n++);
                }
                else if (c == '#')
                {
                    // #M/d/yyyy h:mm:ss tt# becomes the text the provider stores a DateTime as.
                    int fin = texto.IndexOf('#', i + 1);
                    DateTime fecha = DateTime.Parse(texto.Substring(i + 1, fin - i - 1), new CultureInfo("en-US"));
                    sql.Append('\'').Append(fecha.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).Append('\'');
                    i = fin;
                }
                else if (string.Compare(texto, i, "@@IDENTITY", 0, 10, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    sql.Append("last_insert_rowid()");
                    i += 9;
                }
                else
                    sql.Append(c);
            }
            cmd.CommandText = sql.ToString();
            return cmd;
        }
    }
}
