// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), System.Data.OleDb: the parameter
// types DAccess.ToDBType names. Parameters are bound by value (OleDbCommand), so the type only labels them.
namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Single = 4,
        Double = 5,
        Currency = 6,
        Date = 7,
        BSTR = 8,
        Boolean = 11,
        BigInt = 20
    }
}
