/*
 * Edits a single pilot licence entity through a form whose controls are bound to it by the
 * BindingSource bind. Every constructor runs InitializeComponent first and then loads the entity
 * in one of three ways: a given entity, a new entity added to a collection, or an existing
 * collection item chosen by position. Cargar fills the licence combo, subscribes to the entity's
 * PropertyChanged event to refresh error icons, and adds the entity to bind. Guardar saves after
 * confirmation and Deshacer reverts pending edits. Cancelar detaches the entity from its
 * collection, and closing the form discards any edits that were not saved.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Negocio;
using Cls = Aldatix.Negocio.Colecciones;

using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Resources;
using Aldatix.Negocio;

namespace Forms
{
    public class FLicPiloto : System.Windows.Forms.Form, Aldatix.Negocio.IFichaEntidadCol, Aldatix.Negocio.IFichaEntidad
    {
        #region VARIABLES
        /// <summary>
        /// Current entity; it stays null until Cargar runs, and the Load handler creates a fresh
        /// one in that case.
        /// </summary>
        ELicenciaPiloto obj = null;
        #region Colección de Objetos
        /// <summary>
        /// Set only by the collection-based Cargar and CrearNuevo; it stays null when the form is
        /// given a bare entity, and the cancel logic depends on that.
        /// </summary>
        Aldatix.Negocio.EColeccion<ELicenciaPiloto> mColeccion = null;
        public FLicPiloto()
        {
            InitializeComponent();
        }
        public FLicPiloto(ELicenciaPiloto lp)
            : this()
        {
            Cargar(lp);
        }
        public FLicPiloto(IEColeccion col)
            : this()
        {
            CrearNuevo(col);
        }
        public FLicPiloto(IEColeccion col, int pos)
            : this()
        {
            Cargar(col, pos);
        }
        #endregion

        #endregion

        #region EVENTOS

        /// <summary>
        /// Without a loaded entity, which happens with the parameterless constructor, a new one is
        /// created here. Otherwise ResetCurrentItem refreshes the controls from the entity. Any
        /// failure while reading the selected combo item, such as an empty selection, is swallowed
        /// and the label is left unchanged.
        /// </summary>
        private void FLicOficial_Load(object sender, EventArgs e)
        {
            if (obj == null)
            {
                CrearNuevo();
            }
            else
            {
                bind.ResetCurrentItem();
                if (obj.Licencia != null)
                {
                    try
                    {
                        KeyValuePair<ELicencia, string> ob = (KeyValuePair<ELicencia, string>)cbCodigo.SelectedItem;
                        lblNombreTipo.Text = ob.Key.Nombre;
                    }
                    catch (Exception) { }
                }
            }
                        
            // When the form is hosted inside another control, its background is made transparent.
            if (this.Parent != null)
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                BackColor = Color.Transparent;
            }

                       
        }

        #endregion

        /// <summary>
        /// Unsaved changes are rolled back on close, so leaving without Guardar discards the edits;
        /// a cancelled entity has already been set to null and is skipped.
        /// </summary>
        private void FLicPiloto_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(this.obj!=null)
                if(this.obj.EstaSucio)
                    this.obj.Deshacer();
        }

        /// <summary>
        /// Raised only when the user commits a choice, so programmatic selection changes do not
        /// reach this label.
        /// </summary>
        private void cbCodigo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            KeyValuePair<ELicencia, string> ob = (KeyValuePair<ELicencia, string>)cbCodigo.SelectedItem;
            lblNombreTipo.Text = ob.Key.Nombre;
        }

        private void btGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving is refused while the owning pilot has not been stored yet. A licence with
                // no pending changes is left alone without any message.
                if (obj.Piloto.EsNuevo)
                {
                    MessageBox.Show("No se puede guardar.\nEl piloto al que pertenece no está almacenado aún.");
                }
                else
                {
                    if (obj.EstaSucio)
                    {
                        DialogResult resultado2 = MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Licencia Piloto", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (resultado2 == DialogResult.Yes)
                        {
                            this.obj.Guardar();
                            MessageBox.Show("La licencia se ha guardado correctamente.", "Guardar OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // After a successful save the entity is no longer new, so the cancel
                            // option is hidden, matching what Cargar shows only for new entities.
                            btCancelar.Visible = lblCancelar.Visible = false;
                        }
                    }
                }
            }            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Recóndito
        
        /// <summary>
        /// An existing entity is removed from its collection and dropped from the form. A new
        /// entity is cancelled by CancelNew at its index, and if the count has not changed it is
        /// removed explicitly; for example, tot = 3 and still 3 after CancelNew leads to Remove,
        /// which leaves 2. Because obj is then null or removed, the FormClosed undo does not run
        /// for it.
        /// </summary>
        private void btCancelar_Click(object sender, EventArgs e)
        {
            if (!obj.EsNuevo)
            {
                if (mColeccion != null)
                {
                    mColeccion.Remove(this.obj);
                }
                obj = null;
            }
            else if (mColeccion != null)
            {
                int tot = mColeccion.Count;
                mColeccion.CancelNew(mColeccion.IndexOf(this.obj));

                if (tot == mColeccion.Count)
                {
                    mColeccion.Remove(this.obj);
                }
            }

            // When embedded in a parent form, the form closes once the collection is empty;
            // otherwise a FColeccion parent is asked to refresh its selection.
            if (ParentForm != null)
            {
                if (mColeccion != null && mColeccion.Count == 0)
                {
                    this.Close();
                }
                else
                {
                    FColeccion fcol = ParentForm as FColeccion;
                    if (fcol != null)
                    {
                        fcol.dgv_SelectionChanged(null, null);
                    }
                }
            }
            else
            {
                this.Close();
            }
        }

        

        /// <summary>
        /// The owning pilot of a new entity is captured before Deshacer and set back afterwards, so
        /// undoing edits keeps that licence attached to its pilot.
        /// </summary>
        private void btDeshacer_Click(object sender, EventArgs e)
        {
            EPiloto pil = null;
            if (obj.EsNuevo)
            {
                pil = obj.Piloto;
            }
            obj.Deshacer();
            Cargar(obj);
            if (obj.EsNuevo)
            {
                obj.Piloto = pil;
            }
        }
        #endregion
        #region IFichaEntidadCol Members
        private System.Windows.Forms.DateTimePicker dtpFechaCaducidad;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNombreTipo;
        private System.Windows.Forms.TextBox txtNumero;
        private System.Windows.Forms.ComboBox cbCodigo;
        private System.Windows.Forms.Label lblNumero;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.Label lblCodigo;
        /// <summary>
        /// Holds the single loaded entity. dtpFechaCaducidad is bound to FechaCaducidad, txtNumero
        /// to Numero and the combo's SelectedValue to Licencia.
        /// </summary>
        private System.Windows.Forms.BindingSource bind;
        private System.Windows.Forms.Label lblCancelar;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.Label lblDeshacer;
        private System.Windows.Forms.Button btDeshacer;
        private System.Windows.Forms.Label lblAceptar;
        private System.Windows.Forms.Button btGuardar;
        private System.Windows.Forms.ErrorProvider errProv;
        private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// In cbCodigo, SelectedValue is bound two-way to Licencia, while its Text binding uses
        /// Never, so the shown text follows the entity but is never written back.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLicPiloto));
            this.dtpFechaCaducidad = new System.Windows.Forms.DateTimePicker();
            this.bind = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.lblNombreTipo = new System.Windows.Forms.Label();
            this.txtNumero = new System.Windows.Forms.TextBox();
            this.cbCodigo = new System.Windows.Forms.ComboBox();
            this.lblNumero = new System.Windows.Forms.Label();
            this.lblTipo = new System.Windows.Forms.Label();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.lblCancelar = new System.Windows.Forms.Label();
            this.btCancelar = new System.Windows.Forms.Button();
            this.lblDeshacer = new System.Windows.Forms.Label();
            this.btDeshacer = new System.Windows.Forms.Button();
            this.lblAceptar = new System.Windows.Forms.Label();
            this.btGuardar = new System.Windows.Forms.Button();
            this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpFechaCaducidad
            // 
            this.dtpFechaCaducidad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.dtpFechaCaducidad.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaCaducidad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtpFechaCaducidad.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bind, "FechaCaducidad", true));
            this.dtpFechaCaducidad.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaCaducidad.Location = new System.Drawing.Point(61, 191);
            this.dtpFechaCaducidad.Name = "dtpFechaCaducidad";
            this.dtpFechaCaducidad.Size = new System.Drawing.Size(204, 21);
            this.dtpFechaCaducidad.TabIndex = 24;
            // 
            // bind
            // 
            this.bind.DataSource = typeof(Negocio.ELicenciaPiloto);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(68, 161);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 18);
            this.label1.TabIndex = 23;
            this.label1.Text = "Fecha de caducidad :";
            // 
            // lblNombreTipo
            // 
            this.lblNombreTipo.AutoSize = true;
            this.lblNombreTipo.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreTipo.Location = new System.Drawing.Point(138, 93);
            this.lblNombreTipo.Name = "lblNombreTipo";
            this.lblNombreTipo.Size = new System.Drawing.Size(37, 15);
            this.lblNombreTipo.TabIndex = 22;
            this.lblNombreTipo.Text = "_____";
            // 
            // txtNumero
            // 
            this.txtNumero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumero.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Numero", true));
            this.txtNumero.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumero.Location = new System.Drawing.Point(139, 124);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(126, 21);
            this.txtNumero.TabIndex = 18;
            // 
            // cbCodigo
            // 
            this.cbCodigo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbCodigo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bind, "Licencia", true));
            this.cbCodigo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Licencia", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.cbCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodigo.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCodigo.FormattingEnabled = true;
            this.cbCodigo.Location = new System.Drawing.Point(139, 54);
            this.cbCodigo.Name = "cbCodigo";
            this.cbCodigo.Size = new System.Drawing.Size(126, 23);
            this.cbCodigo.TabIndex = 17;
            this.cbCodigo.SelectionChangeCommitted += new System.EventHandler(this.cbCodigo_SelectionChangeCommitted);
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumero.Location = new System.Drawing.Point(71, 124);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(62, 18);
            this.lblNumero.TabIndex = 15;
            this.lblNumero.Text = "Número :";
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipo.Location = new System.Drawing.Point(71, 90);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(61, 18);
            this.lblTipo.TabIndex = 14;
            this.lblTipo.Text = "Nombre :";
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigo.Location = new System.Drawing.Point(78, 54);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(54, 18);
            this.lblCodigo.TabIndex = 13;
            this.lblCodigo.Text = "Código :";
            // 
            // lblCancelar
            // 
            this.lblCancelar.AutoSize = true;
            this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCancelar.Location = new System.Drawing.Point(20, 297);
            this.lblCancelar.Name = "lblCancelar";
            this.lblCancelar.Size = new System.Drawing.Size(63, 18);
            this.lblCancelar.TabIndex = 87;
            this.lblCancelar.Text = "Cancelar :";
            // 
            // btCancelar
            // 
            this.btCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancelar.BackgroundImage")));
            this.btCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.Location = new System.Drawing.Point(89, 288);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(44, 36);
            this.btCancelar.TabIndex = 86;
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // lblDeshacer
            // 
            this.lblDeshacer.AutoSize = true;
            this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeshacer.Location = new System.Drawing.Point(158, 245);
            this.lblDeshacer.Name = "lblDeshacer";
            this.lblDeshacer.Size = new System.Drawing.Size(67, 18);
            this.lblDeshacer.TabIndex = 85;
            this.lblDeshacer.Text = "Deshacer :";
            // 
            // btDeshacer
            // 
            this.btDeshacer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeshacer.BackgroundImage")));
            this.btDeshacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btDeshacer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDeshacer.Location = new System.Drawing.Point(231, 236);
            this.btDeshacer.Name = "btDeshacer";
            this.btDeshacer.Size = new System.Drawing.Size(44, 36);
            this.btDeshacer.TabIndex = 84;
            this.btDeshacer.UseVisualStyleBackColor = true;
            this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
            // 
            // lblAceptar
            // 
            this.lblAceptar.AutoSize = true;
            this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAceptar.Location = new System.Drawing.Point(19, 245);
            this.lblAceptar.Name = "lblAceptar";
            this.lblAceptar.Size = new System.Drawing.Size(64, 18);
            this.lblAceptar.TabIndex = 83;
            this.lblAceptar.Text = "Guardar :";
            // 
            // btGuardar
            // 
            this.btGuardar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGuardar.BackgroundImage")));
            this.btGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGuardar.Location = new System.Drawing.Point(89, 236);
            this.btGuardar.Name = "btGuardar";
            this.btGuardar.Size = new System.Drawing.Size(44, 36);
            this.btGuardar.TabIndex = 82;
            this.btGuardar.UseVisualStyleBackColor = true;
            this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
            // 
            // errProv
            // 
            this.errProv.BlinkRate = 200;
            this.errProv.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errProv.ContainerControl = this;
            // 
            // FLicPiloto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(305, 342);
            this.Controls.Add(this.lblCancelar);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.lblDeshacer);
            this.Controls.Add(this.btDeshacer);
            this.Controls.Add(this.lblAceptar);
            this.Controls.Add(this.btGuardar);
            this.Controls.Add(this.dtpFechaCaducidad);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblNombreTipo);
            this.Controls.Add(this.txtNumero);
            this.Controls.Add(this.cbCodigo);
            this.Controls.Add(this.lblNumero);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.lblCodigo);
            this.Name = "FLicPiloto";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FLicPiloto_FormClosed);
            this.Load += new System.EventHandler(this.FLicOficial_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Miembros definidos por la interfaz IFichaEntidad

        /// <summary>
        /// Rejects null and non-ELicenciaPiloto arguments. When an entity was already loaded, the
        /// old binding and error icons are cleared before the new one is taken.
        /// </summary>
        public void Cargar(object entidad)
        {
            if (entidad == null)
                throw new ArgumentNullException("Licencia Piloto");

            if (obj != null)
            {
                bind.Clear();
                errProv.Clear();
            }

            obj = entidad as ELicenciaPiloto;
            if (obj == null)
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ELicenciaPiloto.");


            // Licence choices are offered only when the current licence is active or unset. For an
            // inactive licence the combo is left without a data source, so the licence cannot be
            // changed.
            if ((obj.Licencia!=null && obj.Licencia.Activo)||obj.Licencia==null)
            {
                // Items are joined in the order Participante, Pilotos, Otros into one flat list
                // for the combo.
                Collection<Collection<KeyValuePair<ELicencia, string>>> l1 = new Collection<Collection<KeyValuePair<ELicencia, string>>>();
                Collection<KeyValuePair<ELicencia, string>> participante = ELicencia.GetCollectionCombo(TipoDirigido.Participante);
                Collection<KeyValuePair<ELicencia, string>> pilotos = ELicencia.GetCollectionCombo(TipoDirigido.Pilotos);
                Collection<KeyValuePair<ELicencia, string>> otros = ELicencia.GetCollectionCombo(TipoDirigido.Otros);
                l1.Add(participante);
                l1.Add(pilotos);
                l1.Add(otros);
                Collection<KeyValuePair<ELicencia, string>> cc = new Collection<KeyValuePair<ELicencia, string>>();
                foreach (Collection<KeyValuePair<ELicencia, string>> item in l1)
                {
                    foreach (KeyValuePair<ELicencia, string> l in item)
                    {
                        cc.Add(l);
                    }
                }
                // Displaying Value and using Key as the value lets the SelectedValue binding read
                // and write an ELicencia.
                cbCodigo.DataSource = cc;
                cbCodigo.DisplayMember = "Value";
                cbCodigo.ValueMember = "Key";

            }
            else
            {
                cbCodigo.DataSource = null;
            }




            obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);
            bind.Add(obj);
            // The cancel button and its label are shown only for an entity that is not yet stored.
            this.btCancelar.Visible = this.lblCancelar.Visible = obj.EsNuevo;

            // An empty combo for a stored entity means its licence is inactive, and the tooltip
            // explains this.
            if (cbCodigo.Items.Count == 0 && !obj.EsNuevo ) 
            {
                 toolTip.SetToolTip(this.cbCodigo, "No se puede modificar por que la licencia está inactiva.");
            }
            else
            {
                 toolTip.SetToolTip(this.cbCodigo, "");
            }

            KeyValuePair<ELicencia, string> ob;
            try
            {
                // Any cast failure, for example when there is no selected item, is ignored. The
                // entity's own licence name then corrects the label below when the two differ.
                ob = (KeyValuePair<ELicencia, string>)cbCodigo.SelectedItem;
                lblNombreTipo.Text = ob.Key.Nombre;
            }
            catch (Exception)
            {
            }
            if (obj.Licencia != null && !lblNombreTipo.Text.Equals(obj.Licencia.Nombre))
            {
                lblNombreTipo.Text = obj.Licencia.Nombre;
            }
           
            // Runs validation once for both watched properties, because no change event has fired
            // yet for the freshly loaded entity.
            obj_PropertyChanged(null, new PropertyChangedEventArgs("Licencia"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("Numero"));
        }
        /// <summary>
        /// Maps each validated property to its control; an empty message clears the error icon, and
        /// other property names are ignored.
        /// </summary>
        private void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyException pe;
            if (e.PropertyName.Equals("Licencia"))
            {
                pe = obj.ErrorDePropiedad("Licencia");
                if (pe != null)
                {
                    errProv.SetError(this.cbCodigo, pe.Message);
                }
                else
                {
                    errProv.SetError(this.cbCodigo, "");
                }
            }
            else if (e.PropertyName.Equals("Numero"))
            {
                pe = obj.ErrorDePropiedad("Numero");
                if (pe != null)
                {
                    errProv.SetError(this.txtNumero, pe.Message);
                }
                else
                {
                    errProv.SetError(this.txtNumero, "");
                }
            }
        }

        #endregion

        #region Miembros definidos por la interfaz IFichaEntidadCol

        /// <summary>
        /// Creates an entity that belongs to no collection, so mColeccion stays as it was.
        /// </summary>
        public void CrearNuevo()
        {
            this.Cargar(new ELicenciaPiloto());
        }

        /// <summary>
        /// Keeps the collection for later cancel handling and loads the item at pos.
        /// </summary>
        public void Cargar(Cls.IColeccionVista col, int pos)
        {
            if (col == null)
                throw new ArgumentNullException("Colección Licencia Oficial");
            mColeccion = col as Aldatix.Negocio.EColeccion<ELicenciaPiloto>;
            if (mColeccion == null)
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo EPiloto.");
            this.Cargar(mColeccion[pos]);
        }

        /// <summary>
        /// AddNew places the new entity in the collection, which lets the cancel button later undo
        /// it with CancelNew.
        /// </summary>
        public void CrearNuevo(IEColeccion col)
        {
            if (col == null)
                throw new ArgumentNullException("Colección Licencias Piloto");
            mColeccion = col as Aldatix.Negocio.EColeccion<ELicenciaPiloto>;
            if (mColeccion == null)
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ELicenciaPiloto.");
            obj = mColeccion.AddNew();
            this.Cargar(obj);
        }

        #endregion

        #endregion
        
    }
}
