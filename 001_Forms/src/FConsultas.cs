/*
 * Shows a query window whose side menu buttons each load a list of records into a borderless child
 * form docked in the upper half of a split panel, and reveal the tab control in the lower half.
 * AgregarPestanhas, called from outside, rebuilds the tab pages for a given object and keeps a
 * flag per page, aligned by index with TabPages, that records whether that page's control has
 * loaded the object since the last rebuild. tp_Enter shows a page's first control and calls Cargar
 * with the stored object when the flag or the control says it is not loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Aldatix.Negocio;
using Negocio;
using System.Collections.ObjectModel;

namespace Forms {
    public partial class FConsultas : Form {
        /// <summary>
        /// Object handed to each tab control's Cargar; set only by AgregarPestanhas.
        /// </summary>
        private ESinClaveBase obj = null;
        public FConsultas() {
            InitializeComponent();
            // Must exist before AgregarPestanhas or tp_Enter runs, since the field is declared
            // null.
            this.colPestanhasCargadas = new Collection<bool>();
        }
        /// <summary>
        /// When the state is Maximized, the given size and location are ignored.
        /// </summary>
        public FConsultas(Size s, Point p, FormWindowState ws)
            : this() {
            if (ws == FormWindowState.Maximized) {
                this.WindowState = FormWindowState.Maximized;
            } else {
                this.Size = s;
                this.Location = p;
            }
        }

        private void FConsultas_Load(object sender, EventArgs e) {
            this.lblTemporada.Text = "TEMPORADA:\n" + ETemporada.Actual.Anho;
        }

        #region eventos de los botones del menu
        private void btAtras_Click(object sender, EventArgs e) {
            this.panelSplit.Panel1.Controls.Clear();
            this.panelSplit.Panel2.Controls.Clear();
            this.Close();
        }

        /// <summary>
        /// Each call replaces whatever form Panel1 held. TopLevel must be false before the form is
        /// added as a child control, since WinForms refuses to add a top-level form to another
        /// control.
        /// </summary>
        private void MostrarForm(Form f) {
            this.panelSplit.BackColor = Color.LightGray;
            this.panelSplit.Panel1.Controls.Clear();
            f.Dock = DockStyle.Fill;
            f.TopLevel = false;
            f.FormBorderStyle = FormBorderStyle.None;
            f.Parent = this.panelSplit.Panel1;
            this.panelSplit.Panel1.Controls.Add(f);
            f.FormClosed += new FormClosedEventHandler(f_FormClosed);
            f.Show();
            this.tabControlFicha.Visible = true;
        }

        private void f_FormClosed(object sender, FormClosedEventArgs e) {
        }

        private void btPilotos_Click(object sender, EventArgs e) {
            EColeccion<EParticipante> c = EParticipante.GetCollectionPilotos();
            c.ColumnaMostrarRango("Nif", "Nombre", "Apellidos");
            MostrarForm(new FColeccion(c));
        }

        private void btCopilotos_Click(object sender, EventArgs e) {
            EColeccion<EParticipante> c = EParticipante.GetCollectionCopilotos();
            c.ColumnaMostrarRango("Nif", "Nombre", "Apellidos");
            MostrarForm(new FColeccion(c));
        }

        private void btCarreras_Click(object sender, EventArgs e) {
            EColeccion<ECarrera> c = ECarrera.GetCollection(true);
            c.ColumnaMostrarRango("Temporada", "Nombre", "Alias");
            MostrarForm(new FColeccion(c));
        }

        private void btCampeonatos_Click(object sender, EventArgs e) {
            EColeccion<ECampeonato> c = ECampeonato.GetCampeonatos(true);
            c.ColumnaMostrarRango("Temporada", "Nombre", "Alias");
            MostrarForm(new FColeccion(c));
        }

        #endregion eventos de los botones del menu

        #region pestanhas
        //Colalecion para guardar pestañas y no repetirlas
        Collection<Boolean> colPestanhasCargadas = null;
        /// <summary>
        /// Rellena el tabcontrol con las pestañas enviadas y las asocia al objeto indicado
        /// </summary>
        /// <param name="coleccion">Pestañas a mostrar</param>
        /// <param name="esb">Objeto de la clase que hereda ESinClaveBase</param>
        public void AgregarPestanhas(Collection<Pestanha> coleccion, ESinClaveBase esb) {
            this.obj = esb;
            // No page stays selected while they are removed: under Mono, removing the page that holds
            // the focus lets the tab control read its old selection.
            tabControlFicha.SelectedIndex = -1;
            tabControlFicha.TabPages.Clear();
            // Cleared together with the pages so flag indexes keep matching page indexes.
            colPestanhasCargadas.Clear();

            if (coleccion != null) {
                // Placeholder page at index 0 with its flag already true, so real pages start at
                // index 1 and a count of 2 means the first real page was just added.
                tabControlFicha.TabPages.Add(">>>>");
                colPestanhasCargadas.Add(true);
                foreach (Pestanha pestanha in coleccion) {
                    // A repeated name reuses the existing page: its content is replaced and no new
                    // flag is added, so the later control wins.
                    TabPage tp = ObtenerFicha(pestanha.Nombre, tabControlFicha.TabPages);
                    if (tp == null) {
                        tp = new TabPage(pestanha.Nombre);
                        tabControlFicha.TabPages.Add(tp);
                        tp.Enter += new EventHandler(tp_Enter);
                        tp.AutoScroll = true;
                        colPestanhasCargadas.Add(false);
                        tp.BackColor = Color.LightSteelBlue;
                    } else {
                        tp.Controls.Clear();
                    }
                    tp.Controls.Add(pestanha.Control);
                    //Si es la primera pesataña, la selcciono
                    if (tabControlFicha.TabPages.Count == 2) {
                        tabControlFicha.SelectedTab = tp;
                        // Called directly so the first page loads right away with the new object.
                        tp_Enter(tp, null);
                    }
                }
            }
        }
        /// <summary>
        /// obtener informacion de la pestaña a traves del nombre
        /// </summary>
        private TabPage ObtenerFicha(string nombre, TabControl.TabPageCollection tabPageCollection) {
            // Exact, case-sensitive match on the tab text; null when no page matches.
            foreach (TabPage page in tabPageCollection) {
                if (page.Text.Equals(nombre)) {
                    return page;
                }
            }
            return null;
        }

        //evento que se ejecuta cuando seleccionas una pestaña
        private void tp_Enter(object sender, EventArgs e) {
            TabPage tp = sender as TabPage;
            if (tp != null && tp.Controls.Count > 0) {
                Control c = tp.Controls[0];
                // A hidden control is docked and given the page colour the first time it is shown.
                if (!c.Visible) {
                    c.Dock = DockStyle.Fill;
                    c.BackColor = tp.BackColor;
                    c.Show();
                }

                IControlF f = c as IControlF;
                // Example: pages ">>>>", "A", "B" give flags true, false, false; entering "B"
                // (index 2) calls Cargar and sets flag 2, so later entries reload only if
                // EstaCargado returns false.
                if (f != null && (!f.EstaCargado() || (!colPestanhasCargadas[tabControlFicha.TabPages.IndexOf(tp)]))) {
                    f.Cargar(this.obj);
                    colPestanhasCargadas[tabControlFicha.TabPages.IndexOf(tp)] = true;
                }
            }
        }
        #endregion pestanhas
    }
}
