/*
 * Shows a collection of entities in a read-only grid and embeds an editor form for the selected
 * row at the place marked by the pFicha panel. For any type other than Ninguno, Cargar picks the
 * collection from the owner entity's runtime type and the TipoColeccion given at construction, and
 * binds the grid and search control to it. FColeccion_Load then shows, hides and moves buttons by
 * type and parent form, and wires dgv_SelectionChanged. That handler builds the editor once
 * through a factory, reloads it on later selections and passes its tabs to a parent FListados or
 * FConsultas. The New, Delete and Add buttons change mColeccion, the shared list that the grid and
 * search control are bound to and that editors receive with a row index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Negocio;
using Aldatix.Negocio;

namespace Forms
{
    public partial class FColeccion : Form, IControlF, IFiltroBuscar, IPestanha
    {
        #region 'Variables'
        /// <summary>
        /// List bound to the grid and the search control; every Add, Remove and IndexOf made by the
        /// buttons and the editor factories goes through it, even after Aplicar has pointed the
        /// grid at a different list.
        /// </summary>
        IEColeccion mColeccion = null;
        /// <summary>
        /// For CarrerasParticipadas it holds the EPilotoCarrera list, while mColeccion holds only
        /// their races for display; dgv_SelectionChanged maps each picked race back to its
        /// EPilotoCarrera through it.
        /// </summary>
        IEColeccion mColeccionContieneEntidadVerdadera = null; //Si es NULL la colección es la que tiene el objeto padre contenido.
        /// <summary>
        /// Entity that owns the collection: set by the ESinClaveBase constructor and again at the
        /// end of Cargar, and used as the team of an added participant or race and as the race of a
        /// new document.
        /// </summary>
        ESinClaveBase objPadre = null;
        /// <summary>
        /// Entity of the selected row as last seen by dgv_SelectionChanged, after any mapping to
        /// EPilotoCarrera; it becomes null when no such mapping is found, and ObjFicha returns it.
        /// </summary>
        ESinClaveBase obj = null;
        TipoColeccion tipoColeccion = TipoColeccion.Ninguno;
        /// <summary>
        /// Turns on row coloring through IColor after rows are added and after a header click;
        /// Cargar sets it for Inscripciones and Sanciones.
        /// </summary>
        bool SeColorea = false;
        /// <summary>
        /// When Cargar sets it false (a team's participants or races), dgv_SelectionChanged does
        /// nothing, so no editor is ever shown and obj is never set.
        /// </summary>
        bool mostrarForm = true;
        /// <summary>
        /// Editor embedded for the selected row; once built it is reused and reloaded through
        /// IFichaEntidad.Cargar on each later selection instead of being rebuilt.
        /// </summary>
        Form formHijo = null;
        /// <summary>
        /// True only while btNuevo_Click builds a new-entity editor, so a selection change raised
        /// meanwhile, while formHijo is null, cannot build a row editor in its place.
        /// </summary>
        bool bFormDeNuevo = false;
        #endregion
        #region 'Constructores'
        /// <summary>
        /// Private: each public constructor chains to it, so the designer controls exist before any
        /// field or label is set.
        /// </summary>
        FColeccion()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Meant for a later Cargar call, which reads tipoColeccion to decide which child
        /// collection of the owner to show.
        /// </summary>
        public FColeccion(TipoColeccion tcol) : this()
        {
            tipoColeccion = tcol;
        }
        /// <summary>
        /// Binds straight to a given collection; the type is Ninguno so FColeccion_Load binds the
        /// grid and search control to it, and a null collection gives an empty title.
        /// </summary>
        public FColeccion(IEColeccion c) : this()
        {
            mColeccion = c;
            if (c != null)
            {
                lblTitulo.Text = c.Titulo;
            }
            else
            {
                lblTitulo.Text = "";
            }
            tipoColeccion = TipoColeccion.Ninguno;
        }
        /// <summary>
        /// Stores only the owner; tipoColeccion keeps its Ninguno default, so FColeccion_Load binds
        /// mColeccion, which is still null unless Cargar has filled it.
        /// </summary>
        public FColeccion(ESinClaveBase esb) : this()
        {
            objPadre = esb;
        }
        #endregion
        #region 'EVENTOS'
        private void FColeccion_Load(object sender, EventArgs e)
        {
            // Attached here rather than with the designer's handlers, so it fires only for
            // selection changes from this point on.
            dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // For Ninguno the grid and search control are bound here; for other types Cargar has
            // already bound them.
            if (tipoColeccion == TipoColeccion.Ninguno)
            {
                dgv.DataSource = mColeccion;
                controlBusqueda.Coleccion = mColeccion;
            }
            // Inscription lists show the HoraVerificacion column as 24-hour hours and minutes
            // only, e.g. 09:05.
            if (mColeccion is EColeccion<EPilotoCarrera> && dgv.Columns["HoraVerificacion"] != null)
            {
                dgv.Columns["HoraVerificacion"].DefaultCellStyle.Format = "HH:mm";
            }
            // Inside FConsultas no actions are offered: all action buttons and their labels are
            // hidden, the grid grows 150 pixels taller (229 to 379), and the search control moves
            // 5 pixels right of the grid, anchored top-left so it no longer follows the bottom
            // edge.
            if (this.ParentForm != null && this.ParentForm.GetType().Equals(typeof(FConsultas)))
            {
                btAgregar.Visible = lblAgregar.Visible = btEliminar.Visible = lblEliminar.Visible = btNuevo.Visible = lblNuevo.Visible = btSalir.Visible = lblSalir.Visible = false;
                dgv.Height += 150;
                controlBusqueda.Location = new Point(dgv.Location.X + dgv.Width + 5, dgv.Location.Y);
                controlBusqueda.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            }
            else
            {
                // The exit button is offered only when the form stands alone or sits inside
                // FCompeticion.
                lblSalir.Visible = btSalir.Visible = this.ParentForm == null || this.ParentForm.GetType().Equals(typeof(FCompeticion));
                // These types add through the chooser in btAgregar_Click, so New is hidden and the
                // buttons shift one slot left. Eliminar must copy Agregar's old position before
                // Agregar moves, so Eliminar goes to (83, 298) and Agregar to Nuevo's (15, 298).
                if (tipoColeccion == TipoColeccion.Participantes || tipoColeccion == TipoColeccion.Carreras) 
                {   
                    btAgregar.Visible = true;
                    btEliminar.Visible = true;
                    btNuevo.Visible = lblNuevo.Visible = false;

                    btEliminar.Location = btAgregar.Location;
                    lblEliminar.Location = lblAgregar.Location;                                        
                    btAgregar.Location = btNuevo.Location;
                    lblAgregar.Location = lblNuevo.Location;
                }
                else if (tipoColeccion == TipoColeccion.Vehiculos
                    || tipoColeccion == TipoColeccion.Licencias
                    || tipoColeccion == TipoColeccion.Sectores
                    || tipoColeccion == TipoColeccion.Inscripciones
                    || tipoColeccion == TipoColeccion.Clases
                    || tipoColeccion == TipoColeccion.Grupos
                    || tipoColeccion == TipoColeccion.Sanciones
                    || tipoColeccion == TipoColeccion.Permisos
                    || tipoColeccion == TipoColeccion.CampeonatosPuntuables
                    || tipoColeccion == TipoColeccion.Documentos)
                {
                    // For these types entries are created through New, so Agregar is hidden and
                    // Eliminar takes its slot at (83, 298), leaving New at (15, 298).
                    btAgregar.Visible = lblAgregar.Visible = false;
                    btEliminar.Visible = true;
                    btNuevo.Visible = true;
                    btEliminar.Location = btAgregar.Location;
                    lblEliminar.Location = lblAgregar.Location;
                }
                // With no exit button, the title moves into the exit label's spot at (20, 16), so
                // no gap is left at the top left.
                if (!btSalir.Visible)
                {
                    lblTitulo.Location = lblSalir.Location;
                }
            }
            // Sanciones and Documentos show the first row's editor at once when the list has
            // items; the later call below then reloads that editor rather than building another,
            // since formHijo is already set.
            if (mColeccion != null && mColeccion.Count > 0
                && (tipoColeccion == TipoColeccion.Sanciones || tipoColeccion == TipoColeccion.Documentos))
            {
                dgv_SelectionChanged(null, null);
            }
            // The search control is kept only for inscriptions, and inside FConsultas it is shown
            // for every type.
            if (tipoColeccion != TipoColeccion.Inscripciones)
            {
                controlBusqueda.Visible = false;
            }
            if(this.ParentForm != null && this.ParentForm.GetType().Equals(typeof(FConsultas)))
            {
                controlBusqueda.Visible = true;
            }
            // These lists hide the editor panel, so the grid and its buttons move toward the
            // middle of the form. Each shifts right by half the form width minus half its own
            // width: with a Width of 852 the grid goes from x 12 to 12 + 426 − 180 = 258.
            if (tipoColeccion == TipoColeccion.Participantes || tipoColeccion == TipoColeccion.Carreras) 
            {
                dgv.Location = new Point(dgv.Location.X + (this.Width / 2 - dgv.Width / 2), dgv.Location.Y); 
                pFicha.Visible = false;

                btAgregar.Location = new Point(btAgregar.Location.X + Width / 2 - btAgregar.Width / 2, btAgregar.Location.Y);
                btEliminar.Location = new Point(btEliminar.Location.X + Width / 2 - btEliminar.Width / 2, btEliminar.Location.Y);
                lblAgregar.Location = new Point(lblAgregar.Location.X + Width / 2 - lblAgregar.Width / 2, lblAgregar.Location.Y);
                lblEliminar.Location = new Point(lblEliminar.Location.X + Width / 2 - lblEliminar.Width / 2, lblEliminar.Location.Y);
            }
            // Except for Sanciones, Documentos and Permisos, a hidden search control leaves the
            // area below the grid free. The grid doubles in height and the buttons and labels move
            // down by the old height: 229 becomes 458, and btAgregar goes from y 298 to 298 + 229
            // = 527.
            if (!controlBusqueda.Visible && tipoColeccion != TipoColeccion.Sanciones && tipoColeccion != TipoColeccion.Documentos && tipoColeccion != TipoColeccion.Permisos) 
            {
                dgv.Size = new Size(dgv.Width, dgv.Height * 2);
                btAgregar.Location = new Point(btAgregar.Location.X, btAgregar.Location.Y + dgv.Height / 2);
                btEliminar.Location = new Point(btEliminar.Location.X, btEliminar.Location.Y + dgv.Height / 2);
                lblAgregar.Location = new Point(lblAgregar.Location.X, lblAgregar.Location.Y + dgv.Height / 2);
                lblEliminar.Location = new Point(lblEliminar.Location.X, lblEliminar.Location.Y + dgv.Height / 2);

                btNuevo.Location = new Point(btNuevo.Location.X, btNuevo.Location.Y + dgv.Height / 2);
                lblNuevo.Location = new Point(lblNuevo.Location.X, lblNuevo.Location.Y + dgv.Height / 2);
            }
            // A tab can be loaded (Cargar) before this form is shown, when no handler heard the
            // grid select its first row; the editor for that row is built now.
            if (tipoColeccion != TipoColeccion.Ninguno && dgv.DataSource != null)
            {
                dgv_SelectionChanged(null, null);
            }
        }
        /// <summary>
        /// Wired by the designer; it does nothing.
        /// </summary>
        private void FColeccion_FormClosed(object sender, FormClosedEventArgs e)
        {            
        }
        /// <summary>
        /// Runs on grid selection, on double clicks and on direct calls with null arguments, and
        /// acts only when a bound row is current and mostrarForm is true. Any exception inside,
        /// from the mapping, the factories or the editor's loading, is shown in an error box
        /// instead of propagating.
        /// </summary>
        public void dgv_SelectionChanged(object sender, EventArgs e)
        {            
            try
            {
                if (dgv.CurrentRow != null && dgv.CurrentRow.DataBoundItem != null && mostrarForm)
                {
                    obj = (ESinClaveBase)dgv.CurrentRow.DataBoundItem;

                    #region 'Buscamos la entidad EPilotoCarrera que contiene la carrera'
                    // For CarrerasParticipadas the grid shows races. A linear search finds the
                    // EPilotoCarrera whose Carrera equals the picked race and puts it in obj; with
                    // no match, obj becomes null.
                    if (mColeccionContieneEntidadVerdadera != null)
                    {
                        int i = 0;
                        bool encontrado = false;
                        while (!encontrado && i < mColeccionContieneEntidadVerdadera.Count)
                        {
                            EPilotoCarrera pc = mColeccionContieneEntidadVerdadera[i] as EPilotoCarrera;
                            ECarrera c = obj as ECarrera;
                            if (pc != null && c != null && (pc.Carrera).Equals(c))
                            {
                                encontrado = true;
                                obj = pc;
                            }
                            else
                            {
                                i++;
                            }
                        }
                        if (!encontrado)
                        {
                            obj = null;
                        }
                    }
                    #endregion

                    // An existing editor is reused and loaded with the new entity if it implements
                    // IFichaEntidad; otherwise it keeps showing its old entity.
                    if (formHijo != null)
                    {
                        IFichaEntidad ife = formHijo as IFichaEntidad;
                        if (ife != null)
                        {
                            ife.Cargar(obj);
                        }
                    }                   
                    else if (!bFormDeNuevo)
                    {
                        #region 'Construimos el formulario'
                        // Groups and classes are recognized by the collection title and get their
                        // own factories, which receive the collection and the row index rather
                        // than the entity.
                        if (mColeccion.Titulo != null && mColeccion.Titulo.Equals("Grupos"))  
                        {                     
                            FabrFGrupo fGrupo = new FabrFGrupo();                            
                            formHijo = fGrupo.ObtenerF(mColeccion, mColeccion.IndexOf(obj)) as Form;
                        }
                        else if (mColeccion.Titulo != null && mColeccion.Titulo.Equals("Clases"))
                        {
                            FabrFClase fClase = new FabrFClase();
                            formHijo = fClase.ObtenerF(mColeccion, mColeccion.IndexOf(obj)) as Form;
                        }
                        else if (!obj.NombreDeLaEntidad.Equals(ESinClaveBase.ObtenerNombreEntidad(typeof(ECarrera))))
                        {
                            // A plain race gets no editor here. Other entities get a detail view
                            // from FabrFAutomovilismoDetalles inside FConsultas. Elsewhere they
                            // get the general factory's editor with the collection and index,
                            // using the EPilotoCarrera list when races are mapped so that the
                            // index matches obj.
                            if (this.ParentForm != null && this.ParentForm.GetType().Equals(typeof(FConsultas)))
                            {
                                FabrFAutomovilismoDetalles f = new FabrFAutomovilismoDetalles();
                                formHijo = f.ObtenerF(obj) as Form;
                            }
                            else
                            {
                                IEColeccion colFicha = mColeccionContieneEntidadVerdadera ?? mColeccion;
                                formHijo = FabrFBase.Actual.ObtenerF(colFicha, colFicha.IndexOf(obj)) as Form;
                            }
                        }
                        // Inside FConsultas with a visible search control, the editor moves right
                        // by the search control's width plus 5 pixels (232 + 5 = 237), because
                        // that control now sits at the panel's position.
                        if (formHijo != null)
                        {
                            ColocarEnPanel(formHijo, pFicha);
                            if (this.ParentForm != null && this.ParentForm.GetType().Equals(typeof(FConsultas)) &&
                                controlBusqueda.Visible)
                            {
                                formHijo.Location = new Point(formHijo.Location.X + controlBusqueda.Width + 5, formHijo.Location.Y);
                                formHijo.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom;
                            }
                        }
                    }
                        #endregion
                    #region 'Mostramos Pestanhas'
                    // On every selection, with a reused editor or a new one, the editor's tabs are
                    // passed with the selected entity to a parent FListados or FConsultas; other
                    // parents get none.
                    if(formHijo != null)
                    {
                        IPestanha ip = formHijo as IPestanha;
                        FListados fl = this.ParentForm as FListados;
                        FConsultas fc = this.ParentForm as FConsultas;

                        if(ip != null)
                        {
                            if(fl != null)
                            {
                                fl.AgregarPestanhas(ip.ExtraerPestanhas(), obj);
                            }
                            else if (fc != null)
                            {
                                fc.AgregarPestanhas(ip.ExtraerPestanhas(), obj);
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion
        #region 'PULSAR BOTONES'
        /// <summary>
        /// Removes the current editor from the form without closing it and builds an editor for a
        /// new entity. Groups, classes and documents have their own paths; all other types use the
        /// general factory.
        /// </summary>
        private void btNuevo_Click(object sender, EventArgs e)
        {           
            if (formHijo != null)
            {
                this.Controls.Remove(formHijo);
            }
            formHijo = null;
            bFormDeNuevo = true;

            #region 'Construimos el formulario'
            if (tipoColeccion == TipoColeccion.Grupos)
            {
                FabrFGrupo f = new FabrFGrupo();
                formHijo = f.ObtenerFNuevo(mColeccion) as Form;
             }
            else if (tipoColeccion == TipoColeccion.Clases)
            {
                FabrFClase f = new FabrFClase();
                formHijo = f.ObtenerFNuevo(mColeccion) as Form;
            }
            else if (tipoColeccion == TipoColeccion.Documentos)
            {
                // The user picks a TipoDocumento from its descriptions. A document of that kind is
                // created for the owning race, added to mColeccion and opened in FDocumento at its
                // new index. A cancelled dialog leaves formHijo null, and any failure here is
                // dropped without a message.
                EnumConvert ec = new EnumConvert();
                var dialog = new FElegir(ec.GetCollectionDescription(typeof(TipoDocumento)));
                DialogResult dr = dialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    try
                    {
                        var elegido = (KeyValuePair<Enum, string>)dialog.Devolver();
                        TipoDocumento td = (TipoDocumento)elegido.Key;
                        EDocumento doc = null;
                        switch (td)
                        {
                            case TipoDocumento.AsistenciaBriefing:
                                doc = new EDocListaBriefing(objPadre as ECarrera);
                                break;
                            case TipoDocumento.InformeFinal:
                                doc = new EDocInformeFinal(objPadre as ECarrera);
                                break;
                            default:
                                throw new Exception("Error creando el documento.");
                        }
                        if (doc != null)
                        {
                            mColeccion.Add(doc);                            
                            FDocumento fdoc = new FDocumento();
                            fdoc.Cargar(mColeccion, mColeccion.IndexOf(doc));
                            formHijo = fdoc;
                        }
                        else
                        {
                            throw new Exception("Error creando el documento.");
                        }
                    }
                    catch (Exception)
                    {
                    }
                }                
            }
            else
            {
                formHijo = FabrFBase.Actual.ObtenerFNuevo(mColeccion) as Form;
            } 
            // Cleared once building ends, whichever path was taken.
            bFormDeNuevo = false;
            #endregion
            // Any exception from placement is swallowed, including the one raised when formHijo is
            // still null after a cancelled document choice.
            try
            {   
                ColocarEnPanel(formHijo, pFicha);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Deletes the grid's current row after confirmation. Entities implementing IQuitar are
        /// withdrawn with Quitar and then saved; others are deleted with Eliminar. Either way the
        /// item then leaves mColeccion, and any ambient AmbitoTransa is committed.
        /// </summary>
        private void btEliminar_Click(object sender, EventArgs e)
        {
            // Captured before the try, so the catch block can put the entity back at its old index
            // if an error follows its removal from the list.
            ESinClaveBase eliminado = obj;
            int indice = mColeccion.IndexOf(obj);
            try
            {
                if (dgv.CurrentRow != null)
                {
                    DialogResult r = MessageBox.Show("¿Está seguro de que quiere eliminar el registro seleccionado?", "CONFIRMAR", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (r == DialogResult.Yes)
                    {
                        eliminado = (ESinClaveBase)dgv.CurrentRow.DataBoundItem;
                        indice = mColeccion.IndexOf(eliminado);
                        IQuitar iq = eliminado as IQuitar;
                        if (iq != null)
                        {
                            iq.Quitar();
                            eliminado.Guardar();
                            mColeccion.Remove(eliminado);
                        }
                        else 
                        {
                            eliminado.Eliminar();
                            mColeccion.Remove(eliminado);
                        }
                        if (AmbitoTransa.Actual != null)
                        {
                            AmbitoTransa.Actual.Commit();
                        }
                        MessageBox.Show("Se ha eliminado correctamente.", "Eliminar ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Once the list is empty, the editor is removed and closed, since no row
                        // is left to show.
                        if (mColeccion.Count == 0 && formHijo != null)
                        {
                            this.Controls.Remove(formHijo);
                            formHijo.Close();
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
                // The list is restored only if the entity has already left it. For example, a
                // failure in Commit after Remove reinserts it at index indice, so the grid shows
                // it again.
                if (!mColeccion.Contains(eliminado))
                {
                    mColeccion.Insert(indice, eliminado);
                }
            }
        }
        /// <summary>
        /// Opens FDialogo over a candidate list built for the type, each built from the current
        /// list: participants via EParticipante.GetCollection, and races via ECarrera.GetCollection
        /// showing the Tipo, Nombre and Alias columns. For any other type, ieCol is still null when
        /// passed to FDialogo.
        /// </summary>
        private void btAgregar_Click(object sender, EventArgs e)
        {
            try
            {
                IEColeccion ieCol = null;
                if(tipoColeccion == TipoColeccion.Participantes)
                {
                    ieCol = EParticipante.GetCollection(mColeccion as EColeccion<EParticipante>);
                }
                else if(tipoColeccion == TipoColeccion.Carreras)
                {
                    ieCol = ECarrera.GetCollection(false, mColeccion as EColeccion<ECarrera>);
                    ieCol.ColumnaMostrarRango("Tipo", "Nombre", "Alias");    
                }
                FDialogo f = new FDialogo(ieCol);
                DialogResult r = f.ShowDialog();
                if (r == DialogResult.OK)
                {
                    // A chosen participant is tied to the owning team and saved before it is
                    // listed. A chosen race is listed first and then tied to the team as organizer
                    // and saved, so if that save fails, the race stays in the list.
                    ESinClaveBase esc = f.ExtraerEleccion();
                    EParticipante p = esc as EParticipante;
                    if (p != null)
                    {
                        p.Escuderia = objPadre as EEscuderia;
                        p.Guardar();
                        mColeccion.Add(p);
                    }
                    ECarrera carrera = esc as ECarrera;
                    if (carrera != null)
                    {
                        mColeccion.Add(carrera);
                        carrera.EscuderiaOrganiza = objPadre as EEscuderia;
                        carrera.Guardar();
                    }
                    MessageBox.Show("Se ha agregado correctamente.", "Agregar ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion
        #region 'Funciones lógicas y Auxiliares'
        /// <summary>
        /// Embeds a form as a child of this form, not of the panel; the panel is hidden and used
        /// only for its position. TopLevel must be false before Controls.Add, since WinForms
        /// rejects a top-level form as a child control. A form already in Controls is left
        /// untouched.
        /// </summary>
        private void ColocarEnPanel(Form f, Panel p)
        {
            if (!this.Controls.Contains(f))
            {
                p.Visible = false;
                f.TopLevel = false;
                f.FormBorderStyle = FormBorderStyle.None;
                this.Controls.Add(f);
                f.Location = p.Location;
                f.AutoScroll = true;
                f.Show();
            }
        }
        /// <summary>
        /// Colors every row from its bound item's IColor; rows whose item lacks IColor keep their
        /// style.
        /// </summary>
        private void AplicarColores()
        {
            foreach (DataGridViewRow dgvRow in dgv.Rows)
            {
                IColor c = dgvRow.DataBoundItem as IColor;
                if (c != null)
                {
                    Color cl = c.DevolverColor();
                    dgvRow.DefaultCellStyle.BackColor = cl;
                }
            }
        }
        /// <summary>
        /// Colors one row by position. An index outside 0 to Rows.Count − 1, or an entity without
        /// IColor, is ignored, so −1 from a failed IndexOf does nothing.
        /// </summary>
        public void AplicarColores(ESinClaveBase entidad, int indice)
        {
            IColor ic = entidad as IColor;
            if (ic != null && indice >= 0 && indice < dgv.Rows.Count)
            {
                dgv.Rows[indice].DefaultCellStyle.BackColor = ic.DevolverColor();
            }
        }
        /// <summary>
        /// Finds the first row whose bound item equals the entity and colors it, passing o to
        /// DevolverColor when o is not null; with no match, nothing changes.
        /// </summary>
        public void AplicarColores(ESinClaveBase entidad, object o)
        {
            IColor ic = entidad as IColor;
            if (ic != null)
            {
                bool encontrado = false;
                for (int i = 0; i < dgv.Rows.Count && !encontrado; i++)
                {
                    if (entidad.Equals(dgv.Rows[i].DataBoundItem as ESinClaveBase))
                    {
                        if (o == null)
                        {
                            dgv.Rows[i].DefaultCellStyle.BackColor = ic.DevolverColor();
                        }
                        else
                        {
                            dgv.Rows[i].DefaultCellStyle.BackColor = ic.DevolverColor(o);
                        }
                        encontrado = true;
                    }
                }
            }
        }
        /// <summary>
        /// Each time rows are added, all rows are recolored, not only the new ones, when SeColorea
        /// is on.
        /// </summary>
        private void dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (SeColorea)
            {
                AplicarColores();
            }
        }
        /// <summary>
        /// A header click can reorder rows, so all rows are recolored from their current bound
        /// items.
        /// </summary>
        private void dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (SeColorea)
            {
                AplicarColores();
            }
        }
        #endregion
        #region 'Miembros de IControlF'
        /// <summary>
        /// Chooses the collection from obj's runtime type and tipoColeccion, then binds the grid
        /// and search control and stores obj as the owner. Each type block is a separate if, so a
        /// later match overwrites an earlier one; when nothing matches, mColeccion keeps its
        /// previous value. A null obj throws ArgumentNullException.
        /// </summary>
        public void Cargar(ESinClaveBase obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("Vacio");
            }            
            #region 'EOficial'
            EOficial eofi = obj as EOficial;
            if (eofi != null)
            {
                mColeccion = eofi.LicenciasOficial;
                lblTitulo.Text = "Licencias de: " + eofi.Apellidos + ", " + eofi.Nombre;
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            #endregion
            #region 'EParticipante'
            EParticipante par = obj as EParticipante;
            if(par != null)
            {
                if(tipoColeccion == TipoColeccion.CarrerasParticipadas)
                {
                    // Builds a display list of the race behind each EPilotoCarrera, in the same
                    // order, and keeps the real list for the mapping in dgv_SelectionChanged.
                    mColeccionContieneEntidadVerdadera = par.CarrerasParticipadas;
                    mColeccion = new EColeccion<ECarrera>();
                    mColeccion.ColumnaMostrarRango("Temporada", "Nombre");
                    foreach(EPilotoCarrera pc in mColeccionContieneEntidadVerdadera)
                    {
                        mColeccion.Add(pc.Carrera);
                    }
                    lblTitulo.Text = "Carreras participadas.";
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    controlBusqueda.Visible = false;
                }
            }
            #endregion
            #region 'EPiloto'
            EPiloto p = obj as EPiloto;
            if (p != null)
            {
                if (tipoColeccion == TipoColeccion.Licencias)
                {
                    mColeccion = p.LicenciasPiloto;
                    lblTitulo.Text = "Licencias de: " + p.Apellidos + ", " + p.Nombre;
                }
                else if (tipoColeccion == TipoColeccion.Vehiculos)
                {
                    mColeccion = p.Vehiculos;
                    lblTitulo.Text = "Vehículos de: " + p.Apellidos + ", " + p.Nombre;
                }
                // For other types mColeccion is left unchanged, but the grid still switches to
                // Fill.
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            #endregion
            #region 'ECopiloto'
            ECopiloto copi = obj as ECopiloto;
            if (copi != null)
            {
                if (tipoColeccion == TipoColeccion.Licencias)
                {
                    mColeccion = copi.LicenciasCopiloto;
                    lblTitulo.Text = "Licencias de: " + copi.Apellidos + ", " + copi.Nombre;
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
            }
            #endregion
            #region 'EEscuderia'
            EEscuderia e = obj as EEscuderia;
            if (e != null)
            {
                if (tipoColeccion == TipoColeccion.Licencias)
                {
                    mColeccion = e.LicenciaEscuderia;
                    lblTitulo.Text = "Licencias de: " + e.Nombre;
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
                else if (tipoColeccion == TipoColeccion.Participantes)
                {
                    mColeccion = e.Participantes;
                    lblTitulo.Text = "Participantes de: " + e.Nombre;
                    // A team's participants are only listed, added or removed here; turning off
                    // mostrarForm keeps any editor from opening.
                    mostrarForm = false;
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
                else if (tipoColeccion == TipoColeccion.Carreras)
                {
                    mColeccion = e.Carreras;
                    lblTitulo.Text = "Carreras organizadas de: " + e.Nombre;
                    mostrarForm = false;
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
            }
            #endregion
            #region 'ECampeonato'
            ECampeonato cam = obj as ECampeonato;
            if (cam != null)
            {
                if (tipoColeccion == TipoColeccion.Grupos)
                {                    
                    mColeccion = cam.GetGrupos();
                    lblTitulo.Text = "Grupos de: " + cam.Nombre;
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    toolTip.SetToolTip(btNuevo, "Si no aparece la pestaña de clases, haga doble click sobre un grupo.");
                }
                else if (tipoColeccion == TipoColeccion.Clases)
                {
                    mColeccion = cam.GetClases();
                    lblTitulo.Text = "Clases de :" + cam.Nombre;
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
            }
            #endregion
            #region 'Carrera' 'Rally' 'Sector'
            ERally ral = obj as ERally;
            ECarrera carr = obj as ECarrera;
            // A rally asked for Sectores is handled here; only otherwise is obj checked as a race.
            if (ral != null && tipoColeccion == TipoColeccion.Sectores)
            {
                mColeccion = ral.Sectores;
                lblTitulo.Text = "Sectores de: " + ral.Nombre;
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            else
            {
                if (carr != null)
                {
                    if (tipoColeccion == TipoColeccion.Inscripciones)
                    {
                        EColeccion<EPilotoCarrera> col = carr.PilotosCarrera;
                        // Inscriptions are sorted by Dorsal ascending and colored, and their
                        // columns are sized to the displayed cells rather than filling the grid.
                        col.ApplySort("Dorsal", ListSortDirection.Ascending);                        
                        mColeccion = col;
                        lblTitulo.Text = "INSCRITOS";
                        SeColorea = true;
                        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                    }
                    else if (tipoColeccion == TipoColeccion.CampeonatosPuntuables)
                    {
                        mColeccion = carr.CampeonatosPuntuables;
                        lblTitulo.Text = "Campeonatos Puntuables de: " + carr.Nombre;                        
                        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    }                    
                    else if(tipoColeccion == TipoColeccion.Documentos)
                    {
                        mColeccion = carr.Documentos;
                        lblTitulo.Text = "Documentos de: " + carr.Nombre;
                        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    }
                    // Unless the type is Documentos, a closed race unhooks the click handlers of
                    // all three buttons, so clicks do nothing. The buttons stay visible and
                    // enabled, and a tooltip gives the reason.
                    if (carr.EstaCerrada && tipoColeccion != TipoColeccion.Documentos)
                    {
                        btAgregar.Click -= btAgregar_Click;
                        btEliminar.Click -= btEliminar_Click;
                        btNuevo.Click -= btNuevo_Click;

                        toolTip.SetToolTip(btAgregar, "La carrera está cerrada. No se puede hacer ninguna modificación.");
                        toolTip.SetToolTip(btEliminar, "La carrera está cerrada. No se puede hacer ninguna modificación.");
                        toolTip.SetToolTip(btNuevo, "La carrera está cerrada. No se puede hacer ninguna modificación.");
                    }
                }   
            }
            #endregion
            #region 'EPilotoCarrera'
            EPilotoCarrera ec = obj as EPilotoCarrera;
            if (ec != null)
            {
                if (tipoColeccion == TipoColeccion.Sanciones)
                {
                    mColeccion = ec.Sanciones;
                    lblTitulo.Text = "SANCIONES DEl DORSAL Nº " + ec.ToString();
                    SeColorea = true;
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                }
                // For entries of a closed race, the buttons are disabled for every type, not only
                // Sanciones.
                if (ec.Carrera.EstaCerrada)
                {
                    btAgregar.Enabled = btEliminar.Enabled = btNuevo.Enabled = false;
                }
            }
            #endregion
            #region 'EUsuario'
            EUsuario usu = obj as EUsuario;
            if (usu != null)
            {
                if (tipoColeccion == TipoColeccion.Permisos)
                {
                    mColeccion = usu.Permisos;
                    lblTitulo.Text = "PERMISOS DEL USUARIO: " + usu.Nick;
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
            }
            #endregion
            // Binding happens even when no block matched, in which case the previous collection,
            // or null, is bound again.
            dgv.DataSource = mColeccion;
            controlBusqueda.Coleccion = mColeccion;
            objPadre = obj;
        }
        /// <summary>
        /// Reports whether a collection is assigned, by a constructor or by Cargar; an empty
        /// collection still counts.
        /// </summary>
        public bool EstaCargado()
        {
            return mColeccion != null;
        }
        /// <summary>
        /// Changes only what the grid shows. mColeccion, the search control's collection and all
        /// button actions still use the original list, while row positions for coloring follow the
        /// new source.
        /// </summary>
        public void Aplicar(IEColeccion col)
        {
            dgv.DataSource = col;
        }
        #endregion
        #region 'Miembros de IPestanha'
        /// <summary>
        /// Passes on the editor's tabs, or an empty collection when there is no editor or the
        /// editor has no tabs.
        /// </summary>
        public Collection<Pestanha> ExtraerPestanhas()
        {
            IPestanha ip = formHijo as IPestanha;
            if (ip != null)
            {
                return ip.ExtraerPestanhas();
            }
            return new Collection<Pestanha>();
        }
        #endregion
        #region 'Métodos Públicos'
        /// <summary>
        /// Returns the last selected entity; it is null before any selection, after a failed race
        /// mapping, or when mostrarForm is false.
        /// </summary>
        public ESinClaveBase ObjFicha()
        {
            return obj;
        }
        #endregion
        /// <summary>
        /// Re-runs the selection logic on the current row, so double-clicking the row already
        /// selected builds a missing editor, or reloads the existing one and sends its tabs again.
        /// </summary>
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgv_SelectionChanged(null, null);
        }
        /// <summary>
        /// Closes this form; the button is visible only when the form stands alone or sits inside
        /// FCompeticion.
        /// </summary>
        private void btSalir_Click(object sender, EventArgs e)
        {
            this.Close();            
        }
    }

}
