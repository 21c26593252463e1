/*
 * Shows an embedded local report in a viewer that fills the form, feeding it up to two collections
 * as the data sources "bind" and "bind2". The constructors chain, so the report resource is set
 * before any source is added.
 */
using System;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using Aldatix;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;

namespace Forms
{
	public partial class FVistaInforme : Form
	{
		public FVistaInforme(string nombreInforme)
		{
			InitializeComponent();
			rv.LocalReport.ReportEmbeddedResource = nombreInforme;
		}
		public FVistaInforme(string nombreInforme, IEColeccion col)
			: this(nombreInforme)
		{
			rv.LocalReport.DataSources.Add(new ReportDataSource("bind", col));
		}
		public FVistaInforme(string nombreInforme, IEColeccion col1, IEColeccion col2)
			: this(nombreInforme, col1)
		{
			rv.LocalReport.DataSources.Add(new ReportDataSource("bind2", col2));
		}
		public FVistaInforme(string nombreInforme, Negocio.EDocInformeFinal documento)
			: this(nombreInforme)
		{
			// Wraps the single document in a one-item collection so the report can read it through
			// the same "bind" source.
			EColeccion<Negocio.EDocumento> col1 = new EColeccion<Negocio.EDocumento>();
			col1.Add(documento);
			rv.LocalReport.DataSources.Add(new ReportDataSource("bind", col1));
		}

		private void FVistaInforme_Load(object sender, EventArgs e)
		{
			// Rendering happens here rather than in a constructor, so every data source is
			// attached before the report is drawn.
			rv.RefreshReport();
		}
	}
}
