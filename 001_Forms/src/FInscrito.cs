/*
 * Edits one EPilotoCarrera entrant: dorsal, participant state, verification time, reason, the
 * linked pilot, vehicle and copilot, and the championships it scores in. Every way in (the
 * constructors, Load, CrearNuevo and the collection overloads) ends in Cargar(object), which
 * empties the four BindingSources, fills the state and championship lists, pushes each related
 * entity into its own BindingSource, hooks PropertyChanged for error icons and adds the entrant to
 * bind last. The picker buttons replace a related entity through FDialogo and rebind only that
 * source. Save, undo, cancel and close go through the entity's EstaSucio, EsNuevo, Guardar and
 * Deshacer, and through mColeccion when the form was opened from a collection. When hosted inside
 * an FColeccion, state changes and undo repaint the parent's row colours, and cancel makes the
 * parent reselect a row. Championships are chosen in a cascade (championship, then group, then
 * class), and only a class can be added.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;
using Negocio;

namespace Forms
{
    public partial class FInscrito : Form, IFichaEntidadCol
    {
        /// <summary>
        /// Every other constructor chains here with : this(), so the controls and the error
        /// provider exist before any Cargar call touches them.
        /// </summary>
        public FInscrito()
        {
            InitializeComponent();
            // BlinkRate is in milliseconds; with AlwaysBlink the error icons keep blinking for as
            // long as an error text is set.
            errProv.BlinkRate = 200;
            errProv.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
        }
        /// <summary>
        /// obj is set here, so Load later only refreshes the bound controls instead of creating a
        /// blank entrant.
        /// </summary>
        public FInscrito(EPilotoCarrera pilotoCarrera)
            : this()
        {
            this.Cargar(pilotoCarrera);
        }

        /// <summary>
        /// The new entrant is created inside the given collection and remembered in mColeccion,
        /// which lets Cancel take the row out again.
        /// </summary>
        public FInscrito(EColeccion<EPilotoCarrera> col)
            : this()
        {
            this.CrearNuevo(col);
        }

        /// <summary>
        /// Loads the entry at pos; an invalid position throws before any binding is touched.
        /// </summary>
        public FInscrito(IEColeccion col, int pos)
            : this()
        {
            this.Cargar(col, pos);
        }

        #region VENTANA
        private void FInscrito_Load(object sender, EventArgs e)
        {
            // Only the parameterless constructor leaves obj null, so that path gets a blank
            // standalone entrant here.
            if (obj == null)
            {
                this.CrearNuevo();
            }
            else
            {
                // Makes the controls bound to bind re-read the entrant that was loaded in the
                // constructor.
                bind.ResetCurrentItem();
            }

            // A non-null Parent means the form is embedded as a child control.
            // SupportsTransparentBackColor must be on before Color.Transparent is assigned,
            // because WinForms otherwise rejects a transparent BackColor.
            if (this.Parent != null)
            {
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.BackColor = Color.Transparent;
            }
        }

        private void FInscrito_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsaved edits are dropped on close; an untouched entrant is left alone.
            if (obj != null && obj.EstaSucio)
            {
                this.obj.Deshacer();
            }
        }

        private void btGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                //si el obj no esta sucio, no habria nada que guardar
                if (obj != null && obj.EstaSucio)
                {
                    // Answering No keeps the edits on screen and in the entity, so they can still
                    // be saved or undone.
                    DialogResult res = MessageBox.Show("¿Desea guardar los datos modificados?",
                                            "Guardar Inscripción",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);

                    if (res == DialogResult.Yes)
                    {
                        // If Guardar throws, the catch block shows the message and then runs the
                        // undo path.
                        obj.Guardar();
                        MessageBox.Show("Se ha guardado correctamente.", "Guadar ok",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);

                        // After a successful save the entrant is reloaded through Cargar, and
                        // Cancel is hidden even if Cargar made it visible.
                        obj.Deshacer();
                        this.Cargar(obj);
                        btCancelar.Visible = lblCancelar.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                    "ERROR",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                // btDeshacer_Click never reads its sender or event arguments, so nulls are enough
                // here.
                btDeshacer_Click(null, null);
            }
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            // An existing entrant is only taken out of the list shown here; a new one goes through
            // the collection's CancelNew path below.
            if (!this.obj.EsNuevo)
            {
                if (mColeccion != null)
                {
                    this.mColeccion.Remove(this.obj);
                }

                this.obj = null;
            }
            else
            {
                //si el objetivo es nuevo... 
                //se usa un metodo diferente para quitar el objetivo de la coleccion?.
                //ya que el metodo de quitar un objetivo cuando es nuevo, 
                //sirve para avisar al datagridview que no muestre la fila sin datos.
                if (this.mColeccion != null)
                {
                    this.mColeccion.CancelNew(this.mColeccion.IndexOf(this.obj));
                    // If CancelNew left the item in the list, Remove takes it out, so after this
                    // block the entrant is gone from mColeccion either way.
                    if (this.mColeccion.Contains(obj))
                    {
                        this.mColeccion.Remove(this.obj);
                    }
                }
            }

            // Hosted in another form: close only when the collection is now empty, otherwise let
            // the parent FColeccion reselect a row. A standalone form always closes.
            if (this.ParentForm != null)
            {
                if (mColeccion != null && this.mColeccion.Count == 0)
                {
                    this.Close();
                }
                else
                {
                    FColeccion frm = this.ParentForm as FColeccion;
                    if (frm != null)
                    {
                        frm.dgv_SelectionChanged(null, null);
                    }
                }
            }
            else
            {
                this.Close();
            }
        }

        private void btDeshacer_Click(object sender, EventArgs e)
        {
            try
            {
                //si es nuevo guardar carrera y ponerla luego, para q no den error los controls
                ECarrera carrera = null;
                // For example, a new entrant picked for a race keeps that race: it is read before
                // Deshacer and assigned back after, so the race-dependent controls still have
                // data.
                if (this.obj.EsNuevo)
                {
                    carrera = this.obj.Carrera;
                }
                this.obj.Deshacer();
                if (this.obj.EsNuevo)
                {
                    this.obj.Carrera = carrera;
                }
                // Reloading through Cargar rebinds every source and recomputes the error icons,
                // the copilot visibility and the colour swatch.
                this.Cargar(obj);
                //poner color de nuevo por si la colecc es de FichaColeccion
                FColeccion padre = this.ParentForm as FColeccion;
                if (padre != null)
                {
                    // A null state asks the parent to colour the row from the entrant itself
                    // rather than from a value picked in the combo.
                    padre.AplicarColores(obj, null);
                }
            }
            catch (Exception) { }
        }

        
        //mostramos si necesita o no copiloto
        private void MostrarCopiloto(bool necesitaCop)
        {

            // The seven copilot controls are shown or hidden together, so they stay consistent.
            lblApellidosCopiloto.Visible = necesitaCop;
            lblDNICopiloto.Visible = necesitaCop;
            lblNombreCopiloto.Visible = necesitaCop;
            pbFotoCopiloto.Visible = necesitaCop;
            btCopiloto.Visible = necesitaCop;
            lblCambiarCopiloto.Visible = necesitaCop;
            pbCambioCopiloto.Visible = necesitaCop;
            if (necesitaCop)
            {
                // bindCopiloto is filled only when the copilot is shown; when hidden it stays
                // empty after Cargar has cleared it.
                bindCopiloto.Add(obj.Copiloto);
            }
        }


        private void btPiloto_Click(object sender, EventArgs e)
        {
            try
            {
                // Both the Nif, Nombre and Apellidos column names and the collection are handed to
                // FDialogo; a null choice or a non-OK result leaves the entrant unchanged.
                EColeccion<EPiloto> col = EPiloto.GetCollection(true);
                col.ColumnaMostrarRango("Nif", "Nombre", "Apellidos");
                FDialogo frm = new FDialogo(col);
                DialogResult res = frm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    //devuelve obj, o crea uno nuevo si es necesario
                    EPiloto elegido = frm.ExtraerEleccion() as EPiloto;
                    //si no eligio nada
                    if (elegido != null)
                    {
                        this.obj.Piloto = elegido;
                        
                        //ahora ponemos null el vehiculo, ya que sino coincidiria piloto de una carrera con el vehiculo de otra y se mostraria mal
                        this.obj.Vehiculo = null;
                        // Each source is cleared before the Add so it always holds exactly one
                        // item; the vehicle source gets the value just assigned to obj.Vehiculo.
                        bindPiloto.Clear();
                        bindVehiculo.Clear();
                        this.bindPiloto.Add(this.obj.Piloto);
                        this.bindVehiculo.Add(this.obj.Vehiculo);
                        
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al elegir piloto.\nError original:\n" + ex.Message,
                    "ERROR",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        private void btVehiculo_Click(object sender, EventArgs e)
        {
            try
            {
                // The vehicle list comes from the chosen pilot's Vehiculos, so without a pilot
                // there is nothing to pick from.
                if (this.obj.Piloto == null)
                {
                    MessageBox.Show("No es posible seleccionar un vehiculo.\n" +
                        "Antes tiene que elegir el piloto.", "INFO",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
                else
                {
                    FDialogo frm = new FDialogo(this.obj.Piloto.Vehiculos);
                    DialogResult res = frm.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        //devuelve obj, null o si lo crea nuevo
                        EVehiculo elegido = frm.ExtraerEleccion() as EVehiculo;
                        //si no se eligio vehiculo
                        if (elegido != null)
                        {
                            // Only bindVehiculo is rebuilt; the pilot and copilot bindings are
                            // left as they are.
                            this.obj.Vehiculo = elegido;
                            this.bindVehiculo.Clear();
                            this.bindVehiculo.Add(this.obj.Vehiculo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al elegir vehículo.\nError original:\n" + ex.Message, "ERROR",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        private void btCopiloto_Click(object sender, EventArgs e)
        {
            try
            {
                EColeccion<ECopiloto> col = ECopiloto.GetCollection(true);
                col.ColumnaMostrarRango("Nif", "Nombre", "Apellidos");
                FDialogo frm = new FDialogo(col);
                DialogResult res = frm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    //devuelve obj, o crea uno nuevo si es necesario
                    ECopiloto elegido = frm.ExtraerEleccion() as ECopiloto;
                    //si no eligio nada
                    if (elegido != null)
                    {
                        // Same clear-then-add pattern as the pilot picker, so bindCopiloto holds a
                        // single copilot.
                        this.obj.Copiloto = elegido;
                        this.bindCopiloto.Clear();
                        this.bindCopiloto.Add(this.obj.Copiloto);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al elegir copiloto.\nError original:\n" + ex.Message,
                    "ERROR",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        private void cbEstado_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectedValue is the enum Key of the pair list that Cargar set as DataSource. The
            // chosen state is passed in explicitly because the binding writes it back to the
            // entrant only on validation, so obj.Estado may still hold the old value at this
            // point.
            this.txtColorEstado.BackColor = this.obj.DevolverColor((TipoEstado)this.cbEstado.SelectedValue);
            //poner color de nuevo por si la colecc es de FichaColeccion
            FColeccion padre = this.ParentForm as FColeccion;
            if (padre != null)
            {
                // The same state goes to the parent so its grid row shows the new colour at once.
                padre.AplicarColores(obj, (TipoEstado)this.cbEstado.SelectedValue);
            }
        }
        #endregion

        #region INTERFAZ

        public void Cargar(object entidad)
        {
            //comprobamos que la entidad no es nula
            if (entidad == null)
            {
                // Rejects null before any binding source is cleared, so the form keeps showing the
                // previous entrant.
                throw new ArgumentNullException("Inscripción");
            }

            //comprobamos si estaba cargada con una etidad anterior
            //para vaciar los enlaces
            if (this.obj != null)
            {
                // On a first load the sources are still empty, so they are cleared only when an
                // entrant was already loaded.
                this.bind.Clear();
                this.bindPiloto.Clear();
                this.bindVehiculo.Clear();
                this.bindCopiloto.Clear();
                this.errProv.Clear();
            }

            //cogemos la entidad
            this.obj = entidad as EPilotoCarrera;

            //comprobamos que la conversion es corrrecta
            if (this.obj == null)
            {
                // By this point the sources have been cleared, so a wrong type leaves the form
                // empty.
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo EPilotoCarrera.");
            }


            //cargamos el combobox con su coleccion just para tenerla como esta, no para enlazar un objeto con este combobox
            EnumConvert enumConvert = new EnumConvert();
            // The state list is rebuilt on every load; with ValueMember Key the combo's
            // SelectedValue is the TipoEstado value itself.
            Collection<KeyValuePair<Enum, string>> col = enumConvert.GetCollectionDescription(typeof(TipoEstado));
            this.cbEstado.DataSource = col;
            this.cbEstado.ValueMember = "Key";
            this.cbEstado.DisplayMember = "Value";

            //enlazamos la entidad
            this.bindPiloto.Add(obj.Piloto);
            this.bindVehiculo.Add(obj.Vehiculo);
            if (obj.Carrera != null)
            {
                // With no race set, the copilot controls stay hidden.
                this.MostrarCopiloto(obj.Carrera.NecesitaCopiloto());
            }
            else
            {
                this.MostrarCopiloto(false);
            }
            // The colour comes from the entrant's own state through IColor, unlike the
            // one-argument overload used when the combo changes.
            this.txtColorEstado.BackColor = ((IColor)obj).DevolverColor();

            //lb campYgrups
            lbCampeonatosInscritos.Items.Clear();
            EColeccion<ECampeonatoInscrito> col2 = obj.CampeonatosInscrito;
            foreach (ECampeonatoInscrito item in col2)
            {
                // The list shows NPToString text, one line per championship entry, in collection
                // order; btQuitar relies on that order.
                lbCampeonatosInscritos.Items.Add(item.NPToString);
            }


            //cb camps
            //esto es para no cargarlo siempre que llamemos a cargar. con lo de campeonatosCargados se controla, porque la primera vez que se
            //llame, se cargara con valores y en la segunda llamada ya no se cargara el combobox, porque sino se multiplicaria, ya que el combobox no se limpia esta vez.
            EColeccion<ECampeonatoPuntuable> col3;
            // The flag is set once per form instance, so later loads do not add the race's
            // championships to the combo again.
            if (!estaCampeonatosCargados && this.obj.Carrera != null)
            {
                col3 = this.obj.Carrera.CampeonatosPuntuables;
                foreach (ECampeonatoPuntuable item in col3)
                {
                    this.cbCampeonatoPuntuable.Items.Add(item.Campeonato);
                }
                this.estaCampeonatosCargados = true;
            }

            this.obj.PropertyChanged += obj_PropertyChanged;

            // Added last so that the state combo's DataSource already exists when its
            // SelectedValue binding resolves the entrant's state.
            bind.Add(this.obj);

            // Cancel appears only for an entrant that has not been stored yet.
            this.btCancelar.Visible = this.lblCancelar.Visible = this.obj.EsNuevo;

            // A closed race disables editing by unhooking the click handlers rather than disabling
            // the buttons, so the buttons still look active and the tooltips below explain why
            // nothing happens. Removing a handler that is not attached does nothing, so repeated
            // loads are harmless; an entrant of an open race hooks them again, once.
            if (this.obj.Carrera != null && this.obj.Carrera.EstaCerrada)
            {
                this.btGuardar.Click -= btGuardar_Click;
                this.btCopiloto.Click -= btCopiloto_Click;
                this.btPiloto.Click -= btPiloto_Click;
                this.btVehiculo.Click -= btVehiculo_Click;
                this.btQuitar.Click -= btQuitar_Click;
                this.btAgregar.Click -= btAgregar_Click;
                this.btCancelar.Click -= btCancelar_Click;

                
                this.toolTip.SetToolTip(this.btGuardar, "No se puede guardar. La carrera ya ha finalizado.");
                this.toolTip.SetToolTip(this.btPiloto, "No se puede modificar. La carrer ha finalizado.");
                this.toolTip.SetToolTip(this.btVehiculo, "No se puede modificar. La carrer ha finalizado.");
                this.toolTip.SetToolTip(this.btCopiloto, "No se puede modificar. La carrer ha finalizado.");
                this.toolTip.SetToolTip(this.btAgregar, "No se puede modificar. La carrer ha finalizado.");
                this.toolTip.SetToolTip(this.btQuitar, "No se puede modificar. La carrer ha finalizado.");
            }
            else
            {
                // Removing before adding keeps one subscription per button. For example, after
                // open, closed, open loads each Click handler runs once, not twice or zero times.
                this.btGuardar.Click -= btGuardar_Click;
                this.btGuardar.Click += btGuardar_Click;
                this.btCopiloto.Click -= btCopiloto_Click;
                this.btCopiloto.Click += btCopiloto_Click;
                this.btPiloto.Click -= btPiloto_Click;
                this.btPiloto.Click += btPiloto_Click;
                this.btVehiculo.Click -= btVehiculo_Click;
                this.btVehiculo.Click += btVehiculo_Click;
                this.btQuitar.Click -= btQuitar_Click;
                this.btQuitar.Click += btQuitar_Click;
                this.btAgregar.Click -= btAgregar_Click;
                this.btAgregar.Click += btAgregar_Click;
                this.btCancelar.Click -= btCancelar_Click;
                this.btCancelar.Click += btCancelar_Click;
                this.toolTip.SetToolTip(this.btGuardar, "");
                this.toolTip.SetToolTip(this.btPiloto, "");
                this.toolTip.SetToolTip(this.btVehiculo, "");
                this.toolTip.SetToolTip(this.btCopiloto, "");
                this.toolTip.SetToolTip(this.btAgregar, "Agrega un campeonato, con su grupo y clase elegido al inscrito.");
                this.toolTip.SetToolTip(this.btQuitar, "Quita de la lista el campeonato seleccionado.");
            }

            // Shows the error icons for the freshly loaded entrant; the copilot is checked only
            // when the race uses one, so a hidden copilot button gets no icon.
            this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Piloto"));
            this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Vehiculo"));
            if (this.obj.Carrera != null && this.obj.Carrera.NecesitaCopiloto())
            {
                this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Copiloto"));
            }
            this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Dorsal"));
        }

        /// <summary>
        /// Each property change reruns ErrorDePropiedad for that property and puts its message on
        /// the matching control, or an empty text to remove the icon; other property names are
        /// ignored.
        /// </summary>
        void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyException ex = null;
            if (e.PropertyName.Equals("Piloto"))
            {
                ex = this.obj.ErrorDePropiedad("Piloto");
                if (ex != null)
                {
                    this.errProv.SetError(btPiloto, ex.Message);
                }
                else
                {
                    this.errProv.SetError(btPiloto, "");
                }
            }
            else if (e.PropertyName.Equals("Vehiculo"))
            {
                ex = this.obj.ErrorDePropiedad("Vehiculo");
                if (ex != null)
                {
                    this.errProv.SetError(btVehiculo, ex.Message);
                }
                else
                {
                    this.errProv.SetError(btVehiculo, "");
                }
            }
            else if (e.PropertyName.Equals("Copiloto"))
            {
                ex = this.obj.ErrorDePropiedad("Copiloto");
                if (ex != null)
                {
                    this.errProv.SetError(btCopiloto, ex.Message);
                }
                else
                {
                    this.errProv.SetError(btCopiloto, "");
                }
            }
            else if(e.PropertyName.Equals("Dorsal"))
            {
                ex = this.obj.ErrorDePropiedad("Dorsal");
                if (ex != null)
                {
                    this.errProv.SetError(txtDorsal, ex.Message);
                }
                else
                {
                    this.errProv.SetError(txtDorsal, "");
                }
            }
        }

        /// <summary>
        /// A standalone new entrant with no collection, so Cancel simply closes the form.
        /// </summary>
        public void CrearNuevo()
        {
            this.Cargar(new EPilotoCarrera());
            this.btCancelar.Visible = true;
        }

        /// <summary>
        /// For example, a collection of 3 accepts pos 0 to 2; pos 3 or -1 throws OverflowException,
        /// although mColeccion has already been replaced.
        /// </summary>
        public void Cargar(IColeccionVista col, int pos)
        {
            if (col == null)
            {
                throw new ArgumentNullException("Colección Inscritos");
            }

            this.mColeccion = col as EColeccion<EPilotoCarrera>;

            if (this.mColeccion == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo EPilotoCarrera.");
            }

            if (pos < 0 || pos >= mColeccion.Count)
            {
                throw new OverflowException("La posición no se encuentra entre los valores mínimos y máximos de la colección");
            }

            this.Cargar(mColeccion[pos]);
        }

        /// <summary>
        /// obj is assigned before Cargar, so Cargar treats the call as a reload and clears the
        /// binding sources first; on a first load they are empty anyway.
        /// </summary>
        public void CrearNuevo(IEColeccion col)
        {
            if (col == null)
            {
                throw new ArgumentNullException("Colección Inscritos");
            }

            this.mColeccion = col as EColeccion<EPilotoCarrera>;

            if (this.mColeccion == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo EPilotoCarrera.");
            }

            // AddNew puts the entrant into the collection now; Cancel later removes it with
            // CancelNew.
            obj = mColeccion.AddNew();

            this.Cargar(obj);
        }
        #endregion

        private void btAgregar_Click(object sender, EventArgs e)
        {
            // Only a class chosen through the championship and group combos can be added; a bare
            // championship or group is not enough.
            ECampeonato clase = cbClase.SelectedItem as ECampeonato;
            if (clase == null)
            {
                MessageBox.Show("Debe elegir un grupo para agregarlo.", "INFO",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);

                return;
            }
            // The entry is created inside the collection first so it can be validated. On
            // rejection it is withdrawn with CancelNew at its own index.
            ECampeonatoInscrito nuevo = this.obj.CampeonatosInscrito.AddNew();
            nuevo.Campeonato = clase;
            PropertyException ex = nuevo.ErrorDePropiedad("Campeonato");
            if (ex != null)
            {
                MessageBox.Show("Error al agregar. Error original: " + ex.Message, "ERROR",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                this.obj.CampeonatosInscrito.CancelNew(this.obj.CampeonatosInscrito.IndexOf(nuevo));
            }
            else
            {
                DialogResult resParteInscrito = DialogResult.Yes;
                // A cylinder mismatch only warns; Yes keeps the entry, while No withdraws it like
                // a validation error.
                if (!nuevo.CilindradaOK())
                {
                    resParteInscrito = MessageBox.Show("La cilindrada del vehículo no coincide con el intervalo del grupo seleccionado.\nAun así, ¿desea continuar?", "WARNING",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation);
                }

                if (resParteInscrito == DialogResult.Yes)
                {
                    // The list and the collection each gain one item at the end, keeping their
                    // positions aligned.
                    this.lbCampeonatosInscritos.Items.Add(nuevo);
                }
                else
                {
                    this.obj.CampeonatosInscrito.CancelNew(this.obj.CampeonatosInscrito.IndexOf(nuevo));
                }
            }
        }

        private void btQuitar_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which falls into the message branch.
            if (this.lbCampeonatosInscritos.SelectedIndex >= 0 && this.lbCampeonatosInscritos.SelectedIndex < this.lbCampeonatosInscritos.Items.Count)
            {
                DialogResult res = MessageBox.Show("¿Está seguro de quiere eliminar el campeonato seleccionado?", "INFO",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                if (res == DialogResult.Yes)
                {
                    // The same index is used for the list and the collection, since both hold the
                    // entries in the same order.
                    int indec = this.lbCampeonatosInscritos.SelectedIndex;
                    this.lbCampeonatosInscritos.Items.RemoveAt(indec);
                    this.obj.CampeonatosInscrito.RemoveAt(indec);
                }
            }
            else
            {
                MessageBox.Show("Debe seleccionar un elemento de la lista.", "INFO",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
            }
        }

        //estos campos son para evitar hacer consultas cuando no sea necesario.
        private bool estaCampeonatosCargados = false;
        /// <summary>
        /// Set by the collection-based entry points and null for a standalone entrant; Cancel uses
        /// it to remove the row.
        /// </summary>
        public EColeccion<EPilotoCarrera> mColeccion = null;
        /// <summary>
        /// The last championship and group picked, so picking the same one again does not query its
        /// groups or classes a second time.
        /// </summary>
        private ECampeonato campeonatoAnterior = null;
        private ECampeonato grupoAnterior = null;
        private void cbCampeonatoPuntuable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //si ya tenia un grupo, se emboran porque se cambio de campeonato
            ECampeonato camp = this.cbCampeonatoPuntuable.SelectedItem as ECampeonato;
            // Equals returns false on the first pick, when nothing was remembered yet. A new
            // championship empties both the group and the class combos before the groups are
            // loaded, so no stale class can be added.
            if (camp != null && !camp.Equals(this.campeonatoAnterior))
            {
                this.campeonatoAnterior = camp;
                this.cbGrupo.Items.Clear();
                this.cbClase.Items.Clear();
                EColeccion<ECampeonato> grupos = camp.GetGrupos();
                foreach (ECampeonato item in grupos)
                {
                    this.cbGrupo.Items.Add(item);
                }
            }
        }

        private void cbGrupo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //si ya tenia una clase, se emboran porque se cambio de grupo
            ECampeonato grupo = this.cbGrupo.SelectedItem as ECampeonato;
            // Picking a different group empties the class combo and loads that group's classes, so
            // every class listed belongs to the selected group.
            if (grupo != null && !grupo.Equals(this.grupoAnterior))
            {
                this.grupoAnterior = grupo;
                this.cbClase.Items.Clear();
                EColeccion<ECampeonato> clases = grupo.GetClases();
                foreach (ECampeonato item in clases)
                {
                    this.cbClase.Items.Add(item);
                }
            }
        }
    }
}
