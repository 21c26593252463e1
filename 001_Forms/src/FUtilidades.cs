/*
 * Embeds at most one FListados at a time in pVentana to show the users collection, and starts a
 * new season after the user confirms. The listing is built on first use as a borderless child
 * docked to fill the panel. Later menu clicks hand it a new collection instead of building
 * another. Closing it clears the reference and shows the title again, so the next click builds a
 * fresh one. The season label is refreshed on load and after each new season.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Aldatix.Negocio;
using Negocio;

namespace Forms
{
    /// <summary>
    /// FUtilidades: usuarios con sus permisos y el paso a una temporada nueva.
    /// </summary>
    public partial class FUtilidades : Form
    {
        private FListados flistados;

        public FUtilidades()
        {
            InitializeComponent();
        }

        public FUtilidades(Size s, Point p, FormWindowState ws) : this()
        {
            // When maximized, the given size and location are ignored; otherwise both are applied
            // as passed.
            if (ws == FormWindowState.Maximized)
                WindowState = FormWindowState.Maximized;
            else
            {
                Size = s;
                Location = p;
            }
        }

        private void FUtilidades_Load(object sender, EventArgs e)
        {
            lblTemporada.Text = "TEMPORADA:\n" + ETemporada.Actual.Anho;
        }

        private void btSalir_Click(object sender, EventArgs e)
        {
            if (flistados != null) flistados.Close();
            Close();
        }

        private void MostrarForm(IEColeccion eColeccion)
        {
            // An open listing is reused, so a second menu click never stacks another form in the
            // panel.
            if (flistados != null)
                flistados.CambiarColeccion(eColeccion, true);
            else
            {
                lblTitulo.Visible = false;
                flistados = new FListados(eColeccion);
                // The handler clears the field, so a closed listing is never reused.
                flistados.FormClosed += flistados_FormClosed;
                // TopLevel must be false before the form can be added to a panel's controls.
                flistados.TopLevel = false;
                flistados.Parent = pVentana;
                flistados.FormBorderStyle = FormBorderStyle.None;
                pVentana.Controls.Add(flistados);
                pVentana.Visible = true;
                flistados.Dock = DockStyle.Fill;
                flistados.Show();
            }
        }

        private void flistados_FormClosed(object sender, FormClosedEventArgs e)
        {
            flistados = null;
            lblTitulo.Visible = true;
        }

        private void btUsuarios_Click(object sender, EventArgs e)
        {
            MostrarForm(EUsuario.GetCollection());
        }

        /// <summary>
        /// Cierra las carreras abiertas de la temporada actual y empieza la del año siguiente.
        /// </summary>
        private void btNuevaTemporada_Click(object sender, EventArgs e)
        {
            // The next season is shown as the current Anho plus one, before anything changes.
            DialogResult r = MessageBox.Show("Se cerrarán las carreras abiertas de la temporada " + ETemporada.Actual.Anho +
                " y empezará la temporada " + (ETemporada.Actual.Anho + 1) + ".\n¿Desea continuar?",
                "Nueva Temporada", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (r == DialogResult.Yes)
            {
                try
                {
                    ETemporada.NuevaTemporada();
                    // The label is read again after the call so it shows the season NuevaTemporada
                    // made current; if the call throws, the label keeps the old year.
                    lblTemporada.Text = "TEMPORADA:\n" + ETemporada.Actual.Anho;
                    MessageBox.Show("Ha empezado la temporada " + ETemporada.Actual.Anho + ".", "Nueva Temporada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
