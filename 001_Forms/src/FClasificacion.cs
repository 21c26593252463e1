/*
 * Shows the classification of a race, of one of its timed parts or of a championship as a stack of
 * rows built at run time, with finishers in one block and retirements in a block below it. The
 * form is set up either by the championship constructor, or by the default constructor followed by
 * Cargar(obj), which takes a rally, a hill climb or a timed item and fills the selection lists.
 * Pressing OK turns the chosen championship, group, class, timed item and time-or-points option
 * into an IEColeccion. MostrarClasificacion then turns each entry into a panel, placed from layout
 * points saved in the constructor. The entries shown are also kept in collections that the print
 * button passes to the report viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Aldatix.Negocio;
using Negocio;
using Aldatix.Negocio.Colecciones;

namespace Forms
{
    public partial class FClasificacion : Form, IControlF
    {
        #region ATRIBUTOS

        /// <summary>
        /// Timed item whose classification is shown. Cargar(obj) sets it, and every OK press
        /// replaces it with the item selected in lbCronometrables, which is null when nothing or
        /// the "General" entry is selected.
        /// </summary>
        private ECronometrable mCronometrable = null;
        /// <summary>
        /// Set only when the loaded entity is an ERally; when mCronometrable is null, OK falls back
        /// to the classification of the whole rally.
        /// </summary>
        private ERally mRally = null;

        /// <summary>
        /// Row panels added to the form's Controls, one list for finishers and one for retirements;
        /// LimpiarClasificacion takes them off the form before each new display.
        /// </summary>
        private System.Collections.ObjectModel.Collection<Panel> mColeccionPaneles = null;
        private System.Collections.ObjectModel.Collection<Panel> mColeccionPanelesAbandonos = null;
        private ECarrera carrera = null;

        /// <summary>
        /// Entries actually shown, kept by kind so btImprimir can pass the matching pair to the
        /// report: race-wide rows and retirements when mEsGeneral is set outside championship mode,
        /// championship rows and retirements otherwise. MostrarClasificacion replaces all five with
        /// new empty collections on every call.
        /// </summary>
        private IEColeccion mColeccionGeneral = null;
        private IEColeccion mColeccionCampeonato = null;
        private IEColeccion mColeccionGeneralAbandonos = null;
        private IEColeccion mColeccionCampeonatoAbandonos = null;
        /// <summary>
        /// Rows of a championship general classification; filled only in championship-constructor
        /// mode and printed with the general report.
        /// </summary>
        private IEColeccion mColeccionGeneralBase = null;

        /// <summary>
        /// Tells MostrarClasificacion which collections receive the entries and tells btImprimir
        /// which report to use, so btOK sets it before calling MostrarClasificacion.
        /// </summary>
        private bool mEsGeneral = false;
        /// <summary>
        /// Non-null only when the championship constructor was used; this switches Load, btOK,
        /// MostrarClasificacion, btImprimir and Cargar(obj) into general-classification mode.
        /// </summary>
        private Negocio.ECampeonato mCampeonato = null;
        /// <summary>
        /// Set only after Cargar(obj) has run to the end in non-championship mode; read through
        /// EstaCargado.
        /// </summary>
        private bool mEstaCargado = false;

        #endregion

        #region CONSTRUCTOR

        public FClasificacion()
        {
            InitializeComponent();
            // Designer locations of the retirement title, header and placeholder and of the first
            // finisher placeholder. They are saved so LimpiarClasificacion can put these controls
            // back after a display has pushed them down, and FClasificacion_Scroll keeps them in
            // step with scrolling.
            puntoTituloAbandono = lblTituloAbandono.Location;
            puntoPanelAbandono = panelAbandono.Location;
            puntoEncabezadoAbandono = panelEncabezadoAbandono.Location;
            puntoPanelOK = panelClasificacion.Location;
            mColeccionPaneles = new System.Collections.ObjectModel.Collection<Panel>();
            mColeccionPanelesAbandonos = new System.Collections.ObjectModel.Collection<Panel>();
        }

        //Constructor: para clasificaciones generales del campeonato
        public FClasificacion(ECampeonato campeonato) : this()
        {
            this.mCampeonato = campeonato;
            // The criterion, timed item and championship selectors do not apply to championship
            // general classifications, so they are hidden and only the group and class boxes stay.
            lblTipoClasificacion.Visible = rbPuntos.Visible = rbTiempo.Visible = lbCronometrables.Visible = lblCampeonato.Visible = lbCampeonato.Visible = false;
            panelAbandono.Visible = false;
            // In this mode the value column always shows points, because MostrarEncabezado changes
            // lblTP only when mCampeonato is null.
            this.lblTP.Text = "PUNTOS";
            lblDorsal.Visible = lblVehiculo.Visible = lblEscuderia.Visible = lblTituloAbandono.Visible = panelEncabezadoAbandono.Visible = false;
            // Moves the caption into the space left by the hidden radio button.
            lblClasificaciones.Location = rbPuntos.Location;
            lblClasificaciones.Text = "Clasificaciones generales : " + campeonato.ToString().ToUpper();
            lblTitulo.Text = "";
        }

        #endregion

        #region EVENTOS

        private void FClasificacion_Load(object sender, EventArgs e)
        {
            panelClasificacion.Visible = false;

            // The rally takes priority over a timed item for the starting title; btOK replaces
            // this title on each display.
            if (mRally != null) lblTitulo.Text = "CLASIFICACIONES DE " + mRally.ToString();
            else if (mCronometrable != null) lblTitulo.Text = "CLASIFICACIONES DE " + mCronometrable.ToString();

            if (mCampeonato != null)
            {
                // "Ninguno" is a string, so selecting it gives no ECampeonato and btOK falls back
                // to the whole championship.
                cbGrupo.Items.Add("Ninguno");
                foreach (ECampeonato grupo in mCampeonato.GetGrupos()) cbGrupo.Items.Add(grupo);
                // Called with nothing selected yet, so its only effect is to empty cbClase.
                cbGrupo_SelectionChangeCommitted(null, null);
            }

            // Users whose highest permission is public cannot print or save.
            if (EUsuario.Actual.GetMayorPermiso().Tipo == TipoPermiso.Publico)
            {
                lblImprimir.Visible = btImprimir.Visible = false;
            }

            // When the form sits inside an FConsultas window, the exit button is hidden.
            if (this.ParentForm != null && this.ParentForm.GetType().Equals(typeof(FConsultas)))
            {
                lblSalir.Visible = btSalir.Visible = false;
            }
        }

        /// <summary>
        /// Wired to lbCampeonato.SelectedIndexChanged. In race mode it rebuilds the group list from
        /// the chosen scoring championship and empties the classes; picking "Ninguno" leaves both
        /// boxes empty. In championship mode the list is hidden and nothing happens.
        /// </summary>
        private void cbCampeonato_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (mCampeonato == null)
            {
                cbGrupo.Items.Clear();
                cbClase.Items.Clear();

                ECampeonatoPuntuable ecp = lbCampeonato.SelectedItem as ECampeonatoPuntuable;
                if (ecp != null)
                {
                    EColeccion<ECampeonato> grupos = ecp.Campeonato.GetGrupos();
                    cbGrupo.Items.Add("Ninguno");
                    foreach (ECampeonato grupo in grupos)
                        cbGrupo.Items.Add(grupo);
                }
            }
        }

        /// <summary>
        /// Refills the class box from the selected group. With "Ninguno" or no group selected, the
        /// class box stays empty, so a class can only be picked under a group.
        /// </summary>
        private void cbGrupo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cbClase.Items.Clear();

            ECampeonato elegido = cbGrupo.SelectedItem as ECampeonato;
            if (elegido != null)
            {
                cbClase.Items.Add("Ninguno");
                EColeccion<ECampeonato> clases = elegido.GetClases();
                foreach (ECampeonato clase in clases) cbClase.Items.Add(clase);
            }
        }

        /// <summary>
        /// Throws when neither radio button is checked; btOK shows the message in a dialog, while
        /// Cargar() lets the exception propagate.
        /// </summary>
        private void MostrarEncabezado()//pone el texto del encabezado
        {
            if (mCampeonato == null)
            {
                if (rbPuntos.Checked == true)
                {
                    lblTP.Text = "PUNTOS";
                }
                else if (rbTiempo.Checked == true)
                {
                    lblTP.Text = "TIEMPO";
                }
                else throw new Exception("Tiene que elegir un criterio para la clasificación.");
            }
        }

        /// <summary>
        /// Builds the classification chosen in the options box and displays it. Any exception, the
        /// validation ones included, ends in an error dialog; a validation failure before
        /// MostrarClasificacion leaves the previous rows on screen.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            try
            {
                MostrarEncabezado();
                if (mCampeonato != null)
                {
                    // The most specific choice wins: class, then group, then the whole
                    // championship. For example, with a group set and the class on "Ninguno", the
                    // group's general classification is shown.
                    ECampeonato elegido = cbClase.SelectedItem as ECampeonato;
                    if (elegido == null)
                        elegido = cbGrupo.SelectedItem as ECampeonato;
                    if (elegido == null)
                        elegido = mCampeonato;

                    EColeccion<EClasificacionGeneralBase> col = elegido.ClasificacionesGenerales;
                    // Must be true so MostrarClasificacion stores the rows in
                    // mColeccionGeneralBase for printing.
                    this.mEsGeneral = true;

                    lblTitulo.Text = "CLASIFICACIONES DE : " + elegido.ToString();

                    MostrarClasificacion(col);
                }
                else
                {
                    IEColeccion col = null;
                    ECampeonato elegido = cbClase.SelectedItem as ECampeonato;
                    // Points are shown per class only, so a request without a class is rejected
                    // before the group fallback is tried.
                    if (elegido == null && rbPuntos.Checked)
                        throw new Exception("Si quiere ver los puntos tiene que elegir una clase.");
                    if (elegido == null)
                        elegido = cbGrupo.SelectedItem as ECampeonato;

                    ECampeonatoPuntuable ecp;
                    // With no group or class, the scoring championship picked in lbCampeonato
                    // supplies the championship; "Ninguno" leaves elegido null, which leads to the
                    // overall branch.
                    if (elegido == null)
                    {
                        ecp = lbCampeonato.SelectedItem as ECampeonatoPuntuable;
                        if (ecp != null) elegido = ecp.Campeonato;
                    }

                    // The "General" entry added for rallies is a string and yields null here, so
                    // the rally itself is used below.
                    ECronometrable cronometrable = lbCronometrables.SelectedItem as ECronometrable;
                    if (cronometrable == null && mRally == null)
                        throw new Exception("Tiene que elegir la clasificación de alguna manga.");

                    mCronometrable = cronometrable;

                    if (elegido != null)//este es el caso de campeonatos
                    {
                        if (mCronometrable != null)
                        {
                            // For a rally, points can only be shown for the rally as a whole. In
                            // other races the item is reloaded as an EManga from its Id and must
                            // be the official heat.
                            if (rbPuntos.Checked && mRally != null)
                                throw new Exception("Si quiere ver los puntos del rally tiene que seleccionar la clasificación general.");
                            else if (rbPuntos.Checked)//con puntos
                            {
                                EManga em = new EManga(cronometrable.Id);
                                if (em.TipoManga != TipoManga.MOfcial)
                                    throw new Exception("Para ver los puntos tiene que ser de la manga oficial.");
                                col = EClasificacionCarreraCampeonatoConPuntos.GetCollection(elegido, em);
                            }
                            else
                            {
                                col = EClasificacionCarreraCampeonato.GetCollection(elegido, mCronometrable);
                            }
                        }
                        else if (mRally != null)
                        {
                            if (rbPuntos.Checked)
                                col = EClasificacionCarreraCampeonatoConPuntos.GetCollection(elegido, mRally);
                            else
                                col = EClasificacionCarreraCampeonato.GetCollection(elegido, mRally);
                        }

                        // Championship-filtered rows go to the campeonato collections and print
                        // with one of the campeonato reports.
                        mEsGeneral = false;
                    }
                    else//este es el caso de clasificaciones generales del rally o de cada manga
                    {
                        // Overall classifications of a rally or a heat carry no points.
                        if (rbPuntos.Checked)
                            throw new Exception("Tiene que elegir una clase si quiere ver los puntos.");

                        // Heats and stages use separate classification properties; for any other
                        // type col stays null.
                        if (mCronometrable != null)
                        {
                            if (mCronometrable.Tipo == TipoCronometrable.Manga)
                                col = mCronometrable.ClasificacionesManga;
                            else if (mCronometrable.Tipo == TipoCronometrable.Tramo)
                                col = mCronometrable.ClasificacionesTramo;

                            lblTitulo.Text = "CLASIFICACIONES DE " + mCronometrable.ToString();
                        }
                        else if (mRally != null)
                        {
                            col = mRally.ClasificacionesRally;
                            lblTitulo.Text = "CLASIFICACIONES DE " + mRally.ToString();
                        }

                        mEsGeneral = true;
                    }

                    // col can be null when no branch above matched; MostrarClasificacion then only
                    // clears the previous rows.
                    MostrarClasificacion(col);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the previous rows, sorts col by Puesto ascending and builds one panel for each
        /// entry that can be shown. Retired entries get a CMuestraAbandono; the others get a
        /// CMuestraClasificacionGeneral in championship mode, or else a
        /// CMuestraClasificacionCarrera, which also receives the points option.
        /// </summary>
        private void MostrarClasificacion(IEColeccion col)
        {
            this.LimpiarClasificacion();
            mColeccionGeneral = new EColeccion<EClasificacionCarrera>();
            mColeccionGeneralAbandonos = new EColeccion<EClasificacionCarrera>();
            mColeccionCampeonato = new EColeccion<EClasificacionCarreraCampeonato>();
            mColeccionCampeonatoAbandonos = new EColeccion<EClasificacionCarreraCampeonato>();
            // The storage collections are recreated even when col is empty, so a later print holds
            // nothing from the previous display.
            mColeccionGeneralBase = new EColeccion<EClasificacionGeneralBase>();
            if (col != null && col.Count > 0)
            {
                col.ApplySort("Puesto", ListSortDirection.Ascending);
                IClasificacion claCarrera;
                Panel panel;
                CMuestraAbandono muAbandonos;
                UserControl muestra; CMuestraClasificacionGeneral muClaGeneral; CMuestraClasificacionCarrera muClaCarrera;
                foreach (ESinClaveBase esin in col)
                {
                    claCarrera = esin as IClasificacion;
                    // One entry that does not implement IClasificacion stops the whole display;
                    // the exception reaches btOK's error dialog.
                    if (claCarrera == null) throw new InvalidCastException("La colección tiene que ser de clasificaciones.");

                    panel = new Panel();
                    panel.BorderStyle = BorderStyle.FixedSingle;

                    // Entries that cannot be shown get no panel and are left out of the print
                    // collections as well.
                    if (claCarrera.EsMostrable())
                    {
                        if (claCarrera.HaAbandonado())
                        {
                            panel.Size = this.panelAbandono.Size;
                            panel.Anchor = panelClasificacion.Anchor;
                            muAbandonos = new CMuestraAbandono();
                            muAbandonos.Cargar(esin);
                            panel.Controls.Add(muAbandonos);
                            this.mColeccionPanelesAbandonos.Add(panel);
                            if (mEsGeneral) mColeccionGeneralAbandonos.Add(esin);
                            else mColeccionCampeonatoAbandonos.Add(esin);
                        }
                        else
                        {
                            panel.Size = this.panelClasificacion.Size;
                            panel.Anchor = panelAbandono.Anchor;

                            muestra = null;
                            if (mCampeonato != null)
                            {
                                muClaGeneral = new CMuestraClasificacionGeneral();
                                muClaGeneral.Cargar(esin);
                                muestra = muClaGeneral;
                            }
                            else
                            {
                                muClaCarrera = new CMuestraClasificacionCarrera();
                                muClaCarrera.Cargar(esin, rbPuntos.Checked);
                                muestra = muClaCarrera;
                            }

                            panel.Controls.Add(muestra);

                            this.mColeccionPaneles.Add(panel);

                            // The first else belongs to the inner if and the last else to the
                            // outer one, so every non-general row goes to mColeccionCampeonato.
                            if (mEsGeneral)
                                if (mCampeonato != null) mColeccionGeneralBase.Add(esin);
                                else mColeccionGeneral.Add(esin);
                            else mColeccionCampeonato.Add(esin);
                        }
                    }
                }
                // Order matters: placing the finisher rows moves the retirement placeholder down,
                // and the retirement rows then start from the moved placeholder.
                MostrarClasificacionTiemposPuntos(this.mColeccionPaneles);
                MostarAbandonos(this.mColeccionPanelesAbandonos);
            }
        }

        /// <summary>
        /// Stacks retirement rows downward from panelAbandono's current location, each one row
        /// height below the one before, and adds them to the form. panelAbandono itself stays
        /// hidden and only marks where the block starts.
        /// </summary>
        private void MostarAbandonos(System.Collections.ObjectModel.Collection<Panel> col)
        {
            Point point;
            foreach (Panel panel in col)
            {
                if (col.IndexOf(panel) == 0)
                    panel.Location = panelAbandono.Location;
                else
                {
                    point = new Point();
                    point.X = col[col.IndexOf(panel) - 1].Location.X;
                    // For example, with rows of height 54 starting at Y 570, the second row goes
                    // to 624 and the third to 678.
                    point.Y = col[col.IndexOf(panel) - 1].Location.Y + panel.Size.Height;
                    panel.Location = point;
                }

                this.Controls.Add(panel);
            }
        }

        /// <summary>
        /// Stacks finisher rows down from panelClasificacion's location. For each row after the
        /// first, it moves the retirement title, header and placeholder one row height lower so the
        /// two blocks do not overlap. With the designer layout and three rows of height 54, the
        /// rows land at Y 289, 343 and 397, and the placeholder moves from 462 to 570.
        /// </summary>
        private void MostrarClasificacionTiemposPuntos(System.Collections.ObjectModel.Collection<Panel> col)
        {
            Point point;
            foreach (Panel panel in col)
            {
                if (col.IndexOf(panel) == 0)
                    panel.Location = panelClasificacion.Location;
                else
                {
                    point = new Point();
                    point.X = col[col.IndexOf(panel) - 1].Location.X;
                    point.Y = col[col.IndexOf(panel) - 1].Location.Y + panel.Size.Height;
                    panel.Location = point;
                    if (col.Count > 0)
                    {
                        point.Y = lblTituloAbandono.Location.Y + panel.Size.Height; point.X = lblTituloAbandono.Location.X;
                        lblTituloAbandono.Location = point;
                        point.Y = panelEncabezadoAbandono.Location.Y + panel.Size.Height; point.X = panelEncabezadoAbandono.Location.X;
                        panelEncabezadoAbandono.Location = point;
                        point.Y = panelAbandono.Location.Y + panel.Size.Height;point.X = panelEncabezadoAbandono.Location.X;
                        panelAbandono.Location = point;
                    }
                }

                this.Controls.Add(panel);
            }
        }

        /// <summary>
        /// Removes the row panels of the last display and puts the moved controls back at their
        /// saved points, so every display starts from the same layout.
        /// </summary>
        private void LimpiarClasificacion()
        {
            Panel panel;

            if (mColeccionPaneles != null)
            {
                foreach (Panel ctrl in this.mColeccionPaneles)
                {
                    panel = ctrl;
                    this.Controls.Remove(panel);
                }
                this.mColeccionPaneles.Clear();
            }

            if(mColeccionPanelesAbandonos != null)
            {
                foreach (Panel ctrl in this.mColeccionPanelesAbandonos)
                {
                    panel = ctrl;
                    this.Controls.Remove(panel);
                }
                this.mColeccionPanelesAbandonos.Clear();
            }
            // These points have been adjusted for scrolling, so putting them back is correct even
            // while the form is scrolled.
            lblTituloAbandono.Location = puntoTituloAbandono;
            panelAbandono.Location = puntoPanelAbandono;
            panelEncabezadoAbandono.Location = puntoEncabezadoAbandono;
            panelClasificacion.Location = puntoPanelOK;
        }

        private void btSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// With AutoScroll on, the form moves its child controls when it scrolls, so the saved
        /// points are moved by the same amount and LimpiarClasificacion restores positions relative
        /// to the current scroll.
        /// </summary>
        private void FClasificacion_Scroll(object sender, ScrollEventArgs e)
        {
            // Positive when scrolling back and negative when scrolling forward: going from 0 to
            // 100 vertically gives -100, so puntoPanelOK.Y changes from 289 to 189.
            Int32 inicio = e.OldValue - e.NewValue;
            switch (e.ScrollOrientation)
            {
                case ScrollOrientation.HorizontalScroll:
                    puntoTituloAbandono.X = puntoTituloAbandono.X + inicio;
                    puntoPanelAbandono.X = puntoPanelAbandono.X + inicio;
                    puntoEncabezadoAbandono.X = puntoEncabezadoAbandono.X + inicio;
                    puntoPanelOK.X = puntoPanelOK.X + inicio;
                    break;
                case ScrollOrientation.VerticalScroll:
                    puntoTituloAbandono.Y = puntoTituloAbandono.Y + inicio;
                    puntoPanelAbandono.Y = puntoPanelAbandono.Y + inicio;
                    puntoEncabezadoAbandono.Y = puntoEncabezadoAbandono.Y + inicio;
                    puntoPanelOK.Y = puntoPanelOK.Y + inicio;
                    break;
            }
        }

        /// <summary>
        /// Picks the report from the current mode and passes it the collections filled by the last
        /// MostrarClasificacion. The checks run in the same order as btOK's branches: championship
        /// mode first, then overall, then points or time.
        /// </summary>
        private void btImprimir_Click(object sender, EventArgs e)
        {
            FVistaInforme frmInforme = null;
            if (mCampeonato != null)
                frmInforme = new FVistaInforme("Forms.Informes.RClasificacionGeneral.rdlc", this.mColeccionGeneralBase);
            else if (mEsGeneral)
                frmInforme = new FVistaInforme("Forms.Informes.RClasificacionCarrera.rdlc", this.mColeccionGeneral, this.mColeccionGeneralAbandonos);
            else if (rbPuntos.Checked)
                frmInforme = new FVistaInforme("Forms.Informes.RClasificacionCampeonatoConPuntos.rdlc", this.mColeccionCampeonato, this.mColeccionCampeonatoAbandonos);
            else
                frmInforme = new FVistaInforme("Forms.Informes.RClasificacionCampeonato.rdlc", this.mColeccionCampeonato, this.mColeccionCampeonatoAbandonos);

            frmInforme.Show();
        }
        #endregion

        #region MÉTODOS

        /// <summary>
        /// Fills the timed item list, with "General" first for rallies and sectors skipped, and the
        /// championship list with "Ninguno" first, then sets the value heading. It reads carrera,
        /// so Cargar(obj) must have set it first.
        /// </summary>
        public void Cargar()
        {
            cbGrupo.Items.Clear();
            cbClase.Items.Clear();
            this.lbCampeonato.Items.Clear();
            lbCampeonato.Items.Add("Ninguno");
            if (carrera.Tipo == TipoCarrera.Rally)
                lbCronometrables.Items.Add("General");
            foreach (ECronometrable ecro in carrera.Cronometrables)
                if(ecro.Tipo != TipoCronometrable.Sector)
                    lbCronometrables.Items.Add(ecro);
            foreach (ECampeonatoPuntuable ecp in carrera.CampeonatosPuntuables)
                lbCampeonato.Items.Add(ecp);

            IEColeccion col=null;
            if (mCronometrable != null)
            {
                if (mCronometrable.Tipo == TipoCronometrable.Manga)
                    col = mCronometrable.ClasificacionesManga;
                else if (mCronometrable.Tipo == TipoCronometrable.Tramo)
                    col = mCronometrable.ClasificacionesTramo;
            }
            else if (mRally != null) col = mRally.ClasificacionesRally;
            // Throws if neither criterion is checked; rbTiempo starts checked in the designer.
            MostrarEncabezado();
        }

        /// <summary>
        /// Accepts a heat or stage, a rally or a hill climb, sets mCronometrable, mRally and
        /// carrera from it, and then fills the lists. In championship mode it does nothing and
        /// EstaCargado stays false.
        /// </summary>
        public void Cargar(ESinClaveBase obj)
        {
            if (mCampeonato == null)
            {
                if (obj == null)
                    throw new ArgumentNullException("Carrera");
                // The object is tried as an ECronometrable first; only a rally or a hill climb
                // reaches the branch below.
                mCronometrable = obj as ECronometrable;
                if (mCronometrable == null)
                {
                    // Here carrera comes directly from obj, because Cargar() needs it to fill the
                    // lists.
                    this.carrera = obj as ECarrera;
                    mRally = obj as ERally;
                    if (mRally == null)
                    {
                        ESubida sub = obj as ESubida;
                        if (sub == null)
                            throw new InvalidCastException("La entidad no tiene los tipos adecuados.");
                        // A hill climb is shown through its first heat, if it has any yet.
                        if (sub.Mangas.Count > 0)
                            mCronometrable = sub.Mangas[0];
                    }
                }
                else
                {
                    // A cronometrable of type Sector is rejected. Only heats and stages are
                    // accepted.
                    if (mCronometrable.Tipo == TipoCronometrable.Sector)
                        throw new InvalidCastException("La entidad debe ser de tipo ECronometrable y de tipo Manga o Tramo.");
                    this.carrera = mCronometrable.Carrera;
                }
                this.Cargar();
                // Set only after the lists are filled; an exception above leaves the form marked
                // as not loaded.
                mEstaCargado = true;
            }
        }

        /// <summary>
        /// Reports whether Cargar(obj) has run to the end.
        /// </summary>
        public Boolean EstaCargado()
        {
            return this.mEstaCargado;
        }
        #endregion
    }
}
