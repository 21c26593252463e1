// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), System.Data.OleDb: the error Jet
// gives when the database file is missing (OleDbConnection.Open).
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string mensaje) : base(mensaje) { }
    }
}
