/*
 * Embeds one listing window in the right-hand panel and changes the data collection it shows when
 * a menu button is pressed. Each menu button fetches a collection and passes it to MostrarForm. On
 * first use MostrarForm creates the embedded FListados; after that it asks the existing one to
 * switch collection. Closing the embedded window clears the reference and shows the title again,
 * so the next button press builds a new one. The back button closes the embedded window before
 * closing this form.
 */
using System;
using System.Windows.Forms;
using Negocio;
using Aldatix.Negocio;
using System.Drawing;

namespace Forms
{
    public partial class FMantenimiento : Form
    {
        /// <summary>
        /// Null while no listing is embedded; set in MostrarForm and cleared again by
        /// flistados_FormClosed.
        /// </summary>
        private FListados flistados;

        public FMantenimiento()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Reapplies the caller's window geometry: a maximized state is kept as is, otherwise the
        /// size and location are copied.
        /// </summary>
        public FMantenimiento(Size s, Point p, FormWindowState ws) : this()
        {
            if (ws == FormWindowState.Maximized)
                WindowState = FormWindowState.Maximized;
            else
            {
                Size = s;
                Location = p;
            }
        }

        private void FMantenimiento_Load(object sender, EventArgs e) 
        {
        }

        private void btSalir_Click(object sender, EventArgs e) 
        {
            // Closing the child first raises flistados_FormClosed, which resets the field and
            // shows the title again.
            if (flistados != null) flistados.Close();
            Close();
        }

        private void MostrarForm(IEColeccion eColeccion)
        {
            if (flistados != null)
                flistados.CambiarColeccion(eColeccion, true);
            else
            {
                lblTitulo.Visible = false;
                flistados = new FListados(eColeccion);
                flistados.FormClosed += flistados_FormClosed;
                // A form must stop being top-level before it can be parented to a panel as a child
                // control.
                flistados.TopLevel = false;
                flistados.Parent = pVentana;
                flistados.FormBorderStyle = FormBorderStyle.None;
                pVentana.Controls.Add(flistados);
                pVentana.Visible = true;
                flistados.Dock = DockStyle.Fill;
                flistados.Show();
            }
        }

        /// <summary>
        /// Resetting the field here makes the next menu press create a fresh listing instead of
        /// reusing a closed one.
        /// </summary>
        private void flistados_FormClosed(object sender, FormClosedEventArgs e)
        {
            flistados = null;
            lblTitulo.Visible = true;
        }


        private void btOficiales_Click(object sender, EventArgs e)
        {
            MostrarForm(EOficial.GetCollection(true));
        }

        private void btLicencias_Click(object sender, EventArgs e)
        {
            MostrarForm(ELicencia.GetCollection(true));
        }
        
        private void btPilotos_Click(object sender, EventArgs e)
        {
            MostrarForm(EPiloto.GetCollection(true));
        }
        
        private void btCopilotos_Click(object sender, EventArgs e)
        {
            MostrarForm(ECopiloto.GetCollection(true));
        }
        
        /// <summary>
        /// This is the only handler that catches an exception from fetching its collection; it
        /// shows the message instead of letting the exception propagate.
        /// </summary>
        private void btSubidas_Click(object sender, EventArgs e)
        {
            try
            {
                MostrarForm(ESubida.GetCollection(true, false));
            }
            catch (Exception ex) 
            {
                MessageBox.Show(ex.Message);
            }
        }
        
        private void btEscuderias_Click(object sender, EventArgs e)
        {
            MostrarForm(EEscuderia.GetCollection(true));
        }

        private void btCampeonatos_Click(object sender, EventArgs e)
        {
            MostrarForm(ECampeonato.GetCollection(true, 0, false));
        }

        private void btRallys_Click(object sender, EventArgs e)
        {
            MostrarForm(ERally.GetCollection(true, false));
        }
    }
}
