// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), System.Data.OleDb: the reader of an
// OleDbCommand over SQLite's. Values come back as Jet gives them (integers as Int32), and GetOrdinal
// throws on a missing column.
using System.Collections;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteCommand cmd;
        private readonly SqliteDataReader rd;

        internal OleDbDataReader(SqliteCommand cmd, SqliteDataReader rd)
        {
            this.cmd = cmd;
            this.rd = rd;
        }

        // Jet has no 64-bit integer: its Long and AutoNumber columns and its counts are Int32.
        internal static object ValorJet(object valor)
        {
            if (valor is long && (long)valor >= int.MinValue && (long)valor <= int.MaxValue)
                return (int)(long)valor;
            return valor;
        }

        public override int Depth { get { return rd.Depth; } }
        public override int FieldCount { get { return rd.FieldCount; } }
        public override bool HasRows { get { return rd.HasRows; } }
        public override bool IsClosed { get { return rd.IsClosed; } }
        public override int RecordsAffected { get { return rd.RecordsAffected; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override int GetOrdinal(string name)
        {
            int i = rd.GetOrdinal(name);
            if (i < 0)
                throw new IndexOutOfRangeException(name);
            return i;
        }

        public override object GetValue(int ordinal) { return ValorJet(rd.GetValue(ordinal)); }
        public override bool IsDBNull(int ordinal) { return rd.IsDBNull(ordinal); }
        public override bool Read() { return rd.Read(); }
        public override bool NextResult() { return rd.NextResult(); }
        public override string GetName(int ordinal) { return rd.GetName(ordinal); }
        public override string GetDataTypeName(int ordinal) { return rd.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return rd.GetFieldType(ordinal); }
        public override bool GetBoolean(int ordinal) { return rd.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return rd.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return rd.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return rd.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return rd.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return rd.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return rd.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return rd.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return rd.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return rd.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return rd.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return rd.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return rd.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return rd.GetString(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        public override void Close()
        {
            rd.Close();
            // Closing also disposes the command that made this reader, unlike OleDb, where Close
            // leaves the command usable.
            cmd.Dispose();
        }
    }
}
