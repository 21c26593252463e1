// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), System.Data.OleDb: parameters of
// an OleDbCommand. As in OleDb they are bound by position to the "?" markers; the name only finds them
// in the collection.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }

        internal OleDbParameter(string nombre, object valor)
        {
            ParameterName = nombre;
            Value = valor;
        }

        /// <summary>
        /// DbType keeps whatever was set (AnsiString by default) and ResetDbType does nothing;
        /// OleDb infers DbType from Value until one is set.
        /// </summary>
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> lista = new List<DbParameter>();

        internal OleDbParameterCollection() { }

        /// <summary>
        /// The type argument is ignored and Value starts null, while OleDb's Add sets the new
        /// parameter's OleDbType from it.
        /// </summary>
        public OleDbParameter Add(string nombre, OleDbType tipo)
        {
            OleDbParameter par = new OleDbParameter(nombre, null);
            lista.Add(par);
            return par;
        }

        public OleDbParameter AddWithValue(string nombre, object valor)
        {
            OleDbParameter par = new OleDbParameter(nombre, valor);
            lista.Add(par);
            return par;
        }

        public override int Count { get { return lista.Count; } }
        public override object SyncRoot { get { return ((ICollection)lista).SyncRoot; } }
        public override int Add(object value) { lista.Add((DbParameter)value); return lista.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { lista.Clear(); }
        public override bool Contains(object value) { return lista.Contains((DbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)lista).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
        public override int IndexOf(object value) { return lista.IndexOf((DbParameter)value); }
        /// <summary>
        /// Names match here only exactly; OleDb's collection, failing an exact match, also finds a
        /// name differing only in case.
        /// </summary>
        public override int IndexOf(string parameterName) { return lista.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { lista.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { lista.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { lista.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { lista.RemoveAt(Indice(parameterName)); }
        protected override DbParameter GetParameter(int index) { return lista[index]; }
        protected override DbParameter GetParameter(string parameterName) { return lista[Indice(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { lista[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { lista[Indice(parameterName)] = value; }

        private int Indice(string nombre)
        {
            int i = IndexOf(nombre);
            // OleDb throws this when no parameter has that name.
            if (i < 0)
                throw new IndexOutOfRangeException("An OleDbParameter with ParameterName '" + nombre
                    + "' is not contained by this OleDbParameterCollection.");
            return i;
        }
    }
}
