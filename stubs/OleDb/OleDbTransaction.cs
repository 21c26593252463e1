// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), System.Data.OleDb: a transaction on
// the SQLite connection behind an OleDbConnection.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection conexion;
        private readonly SqliteTransaction transa;

        internal OleDbTransaction(OleDbConnection conexion, SqliteTransaction transa)
        {
            this.conexion = conexion;
            this.transa = transa;
        }

        /// <summary>
        /// Connection stays set after Commit or Rollback in this stub, unlike OleDb, which then
        /// gives null.
        /// </summary>
        protected override DbConnection DbConnection { get { return conexion; } }
        public override IsolationLevel IsolationLevel { get { return transa.IsolationLevel; } }
        public override void Commit() { transa.Commit(); }
        public override void Rollback() { transa.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                transa.Dispose();
            base.Dispose(disposing);
        }
    }
}
