/*
 * Runs the management of one race. Each menu button either embeds a borderless child form in the
 * right-hand panel, one at a time, or opens a modal dialog to pick an entry or a timed item. The
 * race field is replaced with a fresh copy read by Id before each part starts. When the embedded
 * form closes, the field pointing to it is cleared and the title label shows again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Negocio;
using Aldatix.Negocio;

namespace Forms
{
    /// <summary>
    /// Gestión de una carrera: inscritos, sanciones, campeonatos puntuables, documentos, sectores,
    /// oficiales, cronometraje, clasificación, galería y cierre.
    /// </summary>
    public partial class FCompeticion : Form
    {
        /// <summary>
        /// Race being managed; each call to Recargar replaces it with a newly read instance.
        /// </summary>
        private ECarrera carrera = null;
        /// <summary>
        /// Form now embedded in pVentana, or null when only the title is showing.
        /// </summary>
        private Form formActual = null;

        public FCompeticion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The given size and location are applied only when the window is not maximized. For
        /// example, Maximized ignores s and p.
        /// </summary>
        public FCompeticion(Size s, Point p, ECarrera c, FormWindowState ws) : this()
        {
            carrera = c;
            if (ws == FormWindowState.Maximized)
                WindowState = FormWindowState.Maximized;
            else
            {
                Size = s;
                Location = p;
            }
        }

        private void FCompeticion_Load(object sender, EventArgs e)
        {
            Text = lblTitulo.Text = carrera.Nombre;
            // The sectors button is shown only for ERally races, including types derived from
            // ERally.
            btSectores.Visible = carrera is ERally;
        }

        /// <summary>
        /// Each part works on the race as stored now, its stages, entries and standings read
        /// afresh, so a part opened after another sees what that part saved.
        /// </summary>
        private ECarrera Recargar()
        {
            // Activator uses the race's runtime type, so an ERally stays an ERally. That type
            // needs a constructor taking the Id, or a MissingMethodException is thrown.
            carrera = (ECarrera)Activator.CreateInstance(carrera.GetType(), carrera.Id);
            return carrera;
        }

        /// <summary>
        /// Only one embedded form exists at a time; it is loaded with the race (or entry) it shows.
        /// </summary>
        private void MostrarForm(Form f, ESinClaveBase obj)
        {
            // The old form is closed while formActual still points to it, so its FormClosed
            // handler runs and clears the field before the new form is assigned.
            if (formActual != null) formActual.Close();
            // Only a race is reloaded; an entry passed for sanctions is used as given.
            if (obj is ECarrera) obj = Recargar();
            lblTitulo.Visible = false;
            formActual = f;
            // Subscribing to FormClosed lets a form closed from inside itself also bring the title
            // label back.
            f.FormClosed += formActual_FormClosed;
            // A form must stop being top-level before it can be placed in a panel.
            f.TopLevel = false;
            f.Parent = pVentana;
            f.FormBorderStyle = FormBorderStyle.None;
            pVentana.Controls.Add(f);
            f.Dock = DockStyle.Fill;
            f.Show();
            ((IControlF)f).Cargar(obj);
        }

        private void formActual_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The sender check means that only the form still tracked as current clears
            // formActual.
            if (sender == formActual)
            {
                formActual = null;
                lblTitulo.Visible = true;
            }
        }

        private void btInscritos_Click(object sender, EventArgs e)
        {
            MostrarForm(new FColeccion(TipoColeccion.Inscripciones), carrera);
        }

        private void btSanciones_Click(object sender, EventArgs e)
        {
            // Entries come from the reloaded race. Cancelling the dialog, or choosing something
            // that is not an EPilotoCarrera, opens nothing.
            EColeccion<EPilotoCarrera> inscritos = Recargar().PilotosCarrera;
            FDialogo fDialogo = new FDialogo(inscritos);
            if (fDialogo.ShowDialog() == DialogResult.OK)
            {
                EPilotoCarrera inscrito = fDialogo.ExtraerEleccion() as EPilotoCarrera;
                if (inscrito != null)
                    MostrarForm(new FColeccion(TipoColeccion.Sanciones), inscrito);
            }
        }

        private void btPuntuables_Click(object sender, EventArgs e)
        {
            MostrarForm(new FColeccion(TipoColeccion.CampeonatosPuntuables), carrera);
        }

        private void btDocumentos_Click(object sender, EventArgs e)
        {
            MostrarForm(new FColeccion(TipoColeccion.Documentos), carrera);
        }

        private void btSectores_Click(object sender, EventArgs e)
        {
            MostrarForm(new FColeccion(TipoColeccion.Sectores), carrera);
        }

        private void btOficiales_Click(object sender, EventArgs e)
        {
            MostrarForm(new FOficialesCarrera(), carrera);
        }

        private void btCronometrar_Click(object sender, EventArgs e)
        {
            // Timing is shown as a modal dialog, not embedded, so formActual stays as it is.
            FElegir fElegir = new FElegir(Recargar());
            if (fElegir.ShowDialog() == DialogResult.OK)
            {
                ECronometrable cronometrable = fElegir.Devolver() as ECronometrable;
                if (cronometrable != null)
                    new FCronometrar(cronometrable).ShowDialog();
            }
        }

        private void btClasificacion_Click(object sender, EventArgs e)
        {
            MostrarForm(new FClasificacion(), carrera);
        }

        private void btGaleria_Click(object sender, EventArgs e)
        {
            MostrarForm(new FGaleria(), carrera);
        }

        private void btCerrar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Al cerrar la carrera se calculan los puntos de los campeonatos y no se podrá modificar.\n¿Desea cerrarla?", "Cerrar Carrera", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // The race is closed on a fresh copy, which the field keeps afterwards. Any
                    // exception is shown to the user, and the form stays open.
                    Recargar().Cerrar();
                    MessageBox.Show("La carrera se ha cerrado.", "Cerrar Carrera", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btSalir_Click(object sender, EventArgs e)
        {
            // The embedded form is closed first, so its own FormClosed logic runs before this form
            // closes.
            if (formActual != null) formActual.Close();
            Close();
        }
    }
}
