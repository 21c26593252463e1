/*
 * Provides an Excel workbook as a read-only data source: connections open the file through the Jet
 * OLE DB provider, each table name maps to a worksheet, and the two modifying operations throw.
 */
using System;
using System.Reflection;
using System.Data.OleDb;

namespace Aldatix.Dal
{
    public class FabrDExcel : FabrDBase
    {
        #region Constructores
        public FabrDExcel(string archivo) : base(archivo) { }

        #endregion // Constructores

        #region Métodos

        protected override object ObtenerConexion()
        {
            // Conexion is cast to string and used as the workbook path.
            return new OleDbConnection(ComponerCadenaDeConexion((string)Conexion));
        }

        public static string ComponerCadenaDeConexion(string archivo)
        {
            // HDR=Yes reads the first row as column names; IMEX=1 reads mixed-type columns as
            // text.
            return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + archivo + ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=1;'";
        }

        protected override DBase ObtenerDGenerico(Type oClaseDelObjeto)
        {
            return new DExcel(oClaseDelObjeto);
        }

        protected internal override string ComponerNombreTabla(string nombreTabla, string nombreEsquema)
        {
            // The schema is ignored; table "Ventas" becomes "[Ventas$]", Jet's syntax for a whole
            // worksheet.
            return "[" + nombreTabla + "$]";
        }

		public override bool SoportaConsultasDeMultiplesTablas
		{
			// With false, ConstructorSelect.CampoConTabla returns bare column names and the FROM
			// clause omits the root table alias.
			get { return false; }
		}
		public override int SustituirValor(PropertyInfo propertyInfo, Type tipoPersistente, object valorAntiguo, object valorNuevo)
		{
			throw new InvalidOperationException("No puede modificarse un archivo Excel.");
		}
		public override int DuplicarEntidad(Type tipo, object claveNueva, object claveVieja)
		{
			throw new InvalidOperationException("No puede modificarse un archivo Excel.");
		}
		#endregion // Métodos
	}
}
