// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control, Microsoft.ReportViewer.WinForms.dll),
// which is not available here. It has only what 001_Forms/src/FVistaInforme calls: ReportViewer, LocalReport
// (ReportEmbeddedResource, DataSources), ReportDataSource and RefreshReport.
// RefreshReport loads the named .rdlc embedded in the assembly that set ReportEmbeddedResource (as the real one
// does) and shows, under the report's title text boxes, one grid per table with the rows of its data source.
// A missing report or data source shows the error inside the viewer, and a field that fails shows #Error in its
// cell, as the real control does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name, object dataSourceValue) { Name = name; Value = dataSourceValue; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name] { get { return this.FirstOrDefault(d => d.Name == name); } }
    }

    public class LocalReport
    {
        private string mReportEmbeddedResource;
        private readonly ReportDataSourceCollection mDataSources = new ReportDataSourceCollection();

        internal Assembly EmbeddedResourceAssembly { get; private set; }

        public string ReportEmbeddedResource
        {
            get { return mReportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mReportEmbeddedResource = value; EmbeddedResourceAssembly = Assembly.GetCallingAssembly(); }
        }

        public ReportDataSourceCollection DataSources { get { return mDataSources; } }

        internal XDocument LoadDefinition()
        {
            Stream s = (EmbeddedResourceAssembly == null || string.IsNullOrEmpty(mReportEmbeddedResource)) ? null
                : EmbeddedResourceAssembly.GetManifestResourceStream(mReportEmbeddedResource);
            if (s == null)
                throw new InvalidOperationException(string.Format("The report definition for report '{0}' has not been specified", mReportEmbeddedResource));
            using (s)
                return XDocument.Load(s);
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly LocalReport mLocalReport = new LocalReport();
        private readonly FlowLayoutPanel mPanel;

        public ReportViewer()
        {
            mPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            Controls.Add(mPanel);
        }

        public LocalReport LocalReport { get { return mLocalReport; } }

        /// <summary>
        /// Builds the whole view at once on the calling thread; the real control processes the
        /// report in the background and raises RenderingComplete when done.
        /// </summary>
        public void RefreshReport()
        {
            mPanel.Controls.Clear();
            try
            {
                XDocument rdl = mLocalReport.LoadDefinition();
                XElement body = rdl.Root.Elements().First(e => e.Name.LocalName == "Body");
                XElement items = body.Elements().First(e => e.Name.LocalName == "ReportItems");
                // Only top-level text boxes and tables are shown. Other report items, styles and
                // any table rows past the second are ignored, where the real control renders them.
                foreach (XElement item in items.Elements())
                {
                    if (item.Name.LocalName == "Textbox")
                        mPanel.Controls.Add(new Label { AutoSize = true, Text = Texto(item), Font = new System.Drawing.Font(Font.FontFamily, 11f, System.Drawing.FontStyle.Bold) });
                    else if (item.Name.LocalName == "Tablix")
                    {
                        DataGridView dgv = Tabla(rdl, item);
                        mPanel.Controls.Add(dgv);
                        dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                        dgv.Width = dgv.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width) + 3;
                    }
                }
            }
            catch (Exception ex)
            {
                mPanel.Controls.Add(new Label { AutoSize = true, Text = "An error occurred during local report processing.\n" + ex.Message });
            }
        }

        private static IEnumerable<XElement> Descendientes(XElement e, string nombre)
        {
            return e.Descendants().Where(d => d.Name.LocalName == nombre);
        }

        private static string Texto(XElement textbox)
        {
            return string.Concat(Descendientes(textbox, "Value").Select(v => v.Value));
        }

        // The table's first row gives the headers, the second (detail) row the =Fields!X.Value of each column.
        private DataGridView Tabla(XDocument rdl, XElement tablix)
        {
            string dataSet = Descendientes(tablix, "DataSetName").First().Value;
            ReportDataSource origen = mLocalReport.DataSources[dataSet];
            if (origen == null)
                throw new InvalidOperationException(string.Format("A data source instance has not been supplied for the data source '{0}'.", dataSet));
            Dictionary<string, string> campos = Descendientes(rdl.Root, "DataSet").First(d => (string)d.Attribute("Name") == dataSet)
                .Elements().First(e => e.Name.LocalName == "Fields").Elements()
                .ToDictionary(f => (string)f.Attribute("Name"), f => f.Elements().First(e => e.Name.LocalName == "DataField").Value);
            List<XElement> filas = Descendientes(tablix, "TablixRow").ToList();
            List<string> cabeceras = Descendientes(filas[0], "Textbox").Select(Texto).ToList();
            List<string> valores = Descendientes(filas[1], "Textbox").Select(Texto).ToList();

            DataGridView dgv = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, ScrollBars = ScrollBars.None,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            foreach (string c in cabeceras)
                dgv.Columns.Add(c, c);
            foreach (object obj in (IEnumerable)origen.Value)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(obj);
                object[] celdas = new object[valores.Count];
                for (int i = 0; i < valores.Count; i++)
                {
                    // Only a bare =Fields!X.Value is looked up; any other expression appears as
                    // literal text, and Format settings are not applied, whereas the real control
                    // evaluates expressions and formats values.
                    string v = valores[i];
                    if (v.StartsWith("=Fields!") && v.EndsWith(".Value"))
                    {
                        PropertyDescriptor p = props[campos[v.Substring(8, v.Length - 14)]];
                        try
                        {
                            object valor = p == null ? null : p.GetValue(obj);
                            celdas[i] = valor == null ? "" : valor.ToString();
                        }
                        catch (Exception)
                        {
                            celdas[i] = "#Error";
                        }
                    }
                    else
                        celdas[i] = v;
                }
                dgv.Rows.Add(celdas);
            }
            dgv.Height = dgv.ColumnHeadersHeight + dgv.Rows.Cast<DataGridViewRow>().Sum(r => r.Height) + 3;
            return dgv;
        }
    }
}
