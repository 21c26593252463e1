/*
 * Shows a collection in a grid, embeds the detail form for the selected row and hosts that form's
 * tabs below it. Selecting a row loads the item into the one embedded detail form, creating it
 * through FabrFBase on the first selection, and then rebuilds the tabs from the form's IPestanha.
 * Each tab is tagged with the item it belongs to and loaded only when entered. The detail form and
 * the tab pages are shared state that QuitarFicha and QuitarPestanhas tear down before a new item,
 * a new entry or another collection takes their place.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Aldatix.Negocio;

namespace Forms
{
    /// <summary>
    /// Listado de una colección con su ficha y las pestañas de la ficha. Lo incrusta FMantenimiento.
    /// </summary>
    public partial class FListados : Form, IFiltroBuscar
    {
        #region 'Variables'
        /// <summary>
        /// The collection the grid is bound to; CambiarColeccion replaces it and rebinds the grid
        /// and the search control.
        /// </summary>
        IEColeccion mColeccion = null;
        /// <summary>
        /// The item most recently loaded from the selected row.
        /// </summary>
        ESinClaveBase obj = null;
        /// <summary>
        /// The embedded detail form, or null when none is shown; once created it is reused for
        /// later rows.
        /// </summary>
        Form formHijo = null;
        /// <summary>
        /// True only while the factory builds a new entry, so the row it adds does not trigger
        /// loading the selected item.
        /// </summary>
        bool bFormDeNuevo = false;
        //Pestañas ya cargadas con su objeto
        Collection<TabPage> colPestanhasCargadas = new Collection<TabPage>();
        #endregion
        #region 'Constructores'
        public FListados(IEColeccion c)
        {
            InitializeComponent();
            mColeccion = c;
        }
        #endregion
        #region 'EVENTOS'
        private void FListados_Load(object sender, EventArgs e)
        {
            // The handler is attached before the grid is bound, so a selection raised by binding
            // can already load a detail form.
            dgv.SelectionChanged += new EventHandler(this.dgv_SelectionChanged);
            CambiarColeccion(mColeccion, true);
        }
        private void FListados_FormClosed(object sender, FormClosedEventArgs e)
        {
            // La ficha se cierra para que deshaga lo que quede sin guardar.
            QuitarFicha();
        }
        /// <summary>
        /// También se llama con argumentos nulos desde las fichas, para recargar la fila seleccionada.
        /// </summary>
        public void dgv_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing loads when there is no current row, when the row has no bound item, or
                // while a new entry is being created.
                if (dgv.CurrentRow != null && dgv.CurrentRow.DataBoundItem != null && !bFormDeNuevo)
                {
                    obj = (ESinClaveBase)dgv.CurrentRow.DataBoundItem;
                    if (formHijo != null)
                    {
                        // A reused form receives the new item through Cargar, which clears its
                        // previous binding and error marks first.
                        IFichaEntidad ife = formHijo as IFichaEntidad;
                        if (ife != null)
                        {
                            ife.Cargar(obj);
                        }
                    }
                    else
                    {
                        IEColeccion col = dgv.DataSource as IEColeccion;
                        // The first selection asks the factory for a form opened on the grid's own
                        // collection at the selected item's index.
                        formHijo = FabrFBase.Actual.ObtenerF(col, col.IndexOf(obj)) as Form;
                        ColocarEnPanel(formHijo, pFicha);
                    }
                    // The tabs are rebuilt for every selected item, which also empties the set of
                    // loaded tabs, so each tab reloads for the new item.
                    QuitarPestanhas();
                    IPestanha ip = formHijo as IPestanha;
                    if (ip != null)
                    {
                        AgregarPestanhas(ip.ExtraerPestanhas(), obj);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion
        #region 'PULSAR BOTONES'
        private void btNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                QuitarFicha();
                QuitarPestanhas();
                // Mientras se crea la ficha, la fila nueva no carga la ficha anterior.
                bFormDeNuevo = true;
                // The grid's collection is passed so the new entity is added to it, as the detail
                // forms' CrearNuevo(col) does.
                formHijo = FabrFBase.Actual.ObtenerFNuevo(dgv.DataSource as IEColeccion) as Form;
                bFormDeNuevo = false;
                ColocarEnPanel(formHijo, pFicha);
            }
            catch (Exception ex)
            {
                // Reset here as well, or a failed creation would stop every later selection from
                // loading.
                bFormDeNuevo = false;
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void btEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.CurrentRow != null)
                {
                    DialogResult r = MessageBox.Show("¿Está seguro de que quiere eliminar el registro seleccionado?", "CONFIRMAR", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (r == DialogResult.Yes)
                    {
                        ESinClaveBase eliminado = (ESinClaveBase)dgv.CurrentRow.DataBoundItem;
                        // The entity is deleted first and only then taken out of the grid, so a
                        // failed delete leaves the row in place.
                        eliminado.Eliminar();
                        ((IEColeccion)dgv.DataSource).Remove(eliminado);
                        MessageBox.Show("Se ha eliminado correctamente.", "Eliminar ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // With no rows left there is no selection to load, so the detail form and
                        // its tabs are removed here.
                        if (dgv.Rows.Count == 0)
                        {
                            QuitarFicha();
                            QuitarPestanhas();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Seleccione una fila", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion
        #region 'Métodos Públicos'
        /// <summary>
        /// Muestra otra colección; la ficha de la anterior se cierra. Con quitarPestanhas se quitan
        /// también las pestañas.
        /// </summary>
        public void CambiarColeccion(IEColeccion c, bool quitarPestanhas)
        {
            QuitarFicha();
            if (quitarPestanhas)
            {
                QuitarPestanhas();
            }
            mColeccion = c;
            // An empty title is shown for a null collection or one without a title.
            lblTitulo.Text = c != null && c.Titulo != null ? c.Titulo : "";
            dgv.DataSource = mColeccion;
            controlBusqueda.Coleccion = mColeccion;
        }
        /// <summary>
        /// Pestañas de la ficha actual, asociadas a su objeto.
        /// </summary>
        public void AgregarPestanhas(Collection<Pestanha> coleccion)
        {
            // The item comes from the current detail form, so the tabs attach to whatever it is
            // editing.
            IPestanha ip = formHijo as IPestanha;
            if (ip != null)
            {
                AgregarPestanhas(coleccion, ip.ObjFicha());
            }
        }
        /// <summary>
        /// Añade las pestañas asociadas al objeto; una pestaña con el mismo nombre se sustituye, así una
        /// colección de una pestaña puede añadir las de su ficha sin quitar las demás.
        /// </summary>
        public void AgregarPestanhas(Collection<Pestanha> coleccion, ESinClaveBase esb)
        {
            // Al deshacerse del listado, las colecciones de sus pestañas aún avisan al perder su selección.
            if (coleccion == null || Disposing)
            {
                return;
            }
            foreach (Pestanha pestanha in coleccion)
            {
                // Pages are matched by their visible text.
                TabPage tp = ObtenerFicha(pestanha.Nombre);
                if (tp == null)
                {
                    tp = new TabPage(pestanha.Nombre);
                    tp.AutoScroll = true;
                    tp.BackColor = Color.LightSteelBlue;
                    tp.Enter += new EventHandler(tp_Enter);
                    tp.Tag = esb;
                    tp.Controls.Add(pestanha.Control);
                    tabControlFicha.TabPages.Add(tp);
                }
                else
                {
                    // The old control is replaced and the page is marked as not loaded, so
                    // entering it loads the new control.
                    tp.Controls.Clear();
                    colPestanhasCargadas.Remove(tp);
                    tp.Tag = esb;
                    tp.Controls.Add(pestanha.Control);
                }
            }
            // The tab strip is hidden when no page exists.
            tabControlFicha.Visible = tabControlFicha.TabPages.Count > 0;
            // La pestaña visible se carga ya; las demás al entrar en ellas.
            tp_Enter(tabControlFicha.SelectedTab, null);
        }
        public void Aplicar(IEColeccion col)
        {
            dgv.DataSource = col;
        }
        #endregion
        #region 'Funciones lógicas y Auxiliares'
        private void ColocarEnPanel(Form f, Panel p)
        {
            // The check keeps a form already hosted here from being added again.
            if (f != null && !this.Controls.Contains(f))
            {
                // The placeholder panel is hidden and the form takes its place at the same
                // location.
                p.Visible = false;
                f.TopLevel = false;
                f.FormBorderStyle = FormBorderStyle.None;
                this.Controls.Add(f);
                f.Location = p.Location;
                f.AutoScroll = true;
                f.Show();
            }
        }
        private void QuitarFicha()
        {
            if (formHijo != null)
            {
                Form f = formHijo;
                // The field is cleared before closing, so anything that runs during the close sees
                // no detail form.
                formHijo = null;
                this.Controls.Remove(f);
                // Al cerrarse, la ficha deshace lo no guardado y la rejilla se refresca; eso no carga otra ficha.
                dgv.SelectionChanged -= dgv_SelectionChanged;
                f.Close();
                dgv.SelectionChanged += dgv_SelectionChanged;
            }
            // The placeholder panel comes back whenever no detail form is shown.
            pFicha.Visible = true;
        }
        private void QuitarPestanhas()
        {
            // The pages are copied first because clearing the tab control would lose the
            // references needed to dispose them afterwards.
            TabPage[] paginas = new TabPage[tabControlFicha.TabPages.Count];
            for (int i = 0; i < paginas.Length; i++)
            {
                paginas[i] = tabControlFicha.TabPages[i];
            }
            tabControlFicha.TabPages.Clear();
            colPestanhasCargadas.Clear();
            foreach (TabPage tp in paginas)
            {
                // Disposing a page also disposes the tab form it hosts.
                tp.Dispose();
            }
            tabControlFicha.Visible = false;
        }
        private TabPage ObtenerFicha(string nombre)
        {
            foreach (TabPage page in tabControlFicha.TabPages)
            {
                if (page.Text.Equals(nombre))
                {
                    return page;
                }
            }
            return null;
        }
        private void tp_Enter(object sender, EventArgs e)
        {
            TabPage tp = sender as TabPage;
            if (tp != null && tp.Controls.Count > 0)
            {
                Control c = tp.Controls[0];
                // A hosted control is still hidden on its first entry, so it is docked to fill the
                // page and given the page's colour only then.
                if (!c.Visible)
                {
                    c.Dock = DockStyle.Fill;
                    c.BackColor = tp.BackColor;
                    c.Show();
                }
                IControlF f = c as IControlF;
                // A tab loads when its control reports it is not loaded or the page is missing
                // from the loaded set; for example, a page replaced through AgregarPestanhas was
                // removed from the set, so it reloads with its new item.
                if (f != null && tp.Tag != null && (!f.EstaCargado() || !colPestanhasCargadas.Contains(tp)))
                {
                    // Se marca antes: al cargarse, una colección puede añadir pestañas y volver aquí.
                    colPestanhasCargadas.Add(tp);
                    f.Cargar((ESinClaveBase)tp.Tag);
                }
            }
        }
        private void tabControlFicha_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes raised while the listing is being disposed are ignored.
            if (!Disposing)
                tp_Enter(tabControlFicha.SelectedTab, e);
        }
        #endregion
    }
}
