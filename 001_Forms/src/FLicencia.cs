/*
 * Edits one ELicencia entity in a WinForms form whose text boxes and combo are bound through a
 * BindingSource. The constructors, Load and the interface methods all end in Cargar, which resets
 * the binding, fills the combo, subscribes to the entity's PropertyChanged and binds the entity.
 * The fields obj and mColeccion hold the shared state; mColeccion is set only when the form works
 * inside a collection, and the Cancel button behaves differently with and without it. Error icons
 * come from obj.ErrorDePropiedad through obj_PropertyChanged, and closing the form discards
 * unsaved edits with Deshacer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;

namespace Forms
{
    public class FLicencia : Form, IPestanha, IFichaEntidadCol
    {
        private Label lblCodigo;
        private Label lblTipo;
        private Label lblDocumentacion;
        private Label lblImporte;
        private TextBox txtDocumentacion;
        private ComboBox cbTipo;
        private Label lblE;
        private TextBox txtCodigo;
        private BindingSource bind;
        private Label lblNombre;
        private TextBox txtNombre;
        private TextBox txtImporte;
        private ErrorProvider errProv;
        private Label lblCancelar;
        private Button btCancelar;
        private Label lblDeshacer;
        private Button btDeshacer;
        private Label lblAceptar;
        private Button btGuardar;
        private IContainer components = null;

        /// <summary>
        /// The entity being edited. It is null until Cargar runs, and Load creates a new entity if
        /// it is still null.
        /// </summary>
        private Negocio.ELicencia obj = null;
        /// <summary>
        /// Set only by Cargar(col, pos) and CrearNuevo(col). When it is null the entity is
        /// standalone, and Cancel only drops the reference or closes the form.
        /// </summary>
        private EColeccion<Negocio.ELicencia> mColeccion = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FLicencia));
            this.lblCodigo = new Label();
            this.lblTipo = new Label();
            this.lblDocumentacion = new Label();
            this.lblImporte = new Label();
            this.txtDocumentacion = new TextBox();
            this.bind = new BindingSource(this.components);
            this.cbTipo = new ComboBox();
            this.lblE = new Label();
            this.txtCodigo = new TextBox();
            this.lblNombre = new Label();
            this.txtNombre = new TextBox();
            this.txtImporte = new TextBox();
            this.errProv = new ErrorProvider(this.components);
            this.lblCancelar = new Label();
            this.btCancelar = new Button();
            this.lblDeshacer = new Label();
            this.btDeshacer = new Button();
            this.lblAceptar = new Label();
            this.btGuardar = new Button();
            ((ISupportInitialize)(this.bind)).BeginInit();
            ((ISupportInitialize)(this.errProv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigo.Location = new Point(78, 66);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new Size(54, 18);
            this.lblCodigo.TabIndex = 2;
            this.lblCodigo.Text = "Código :";
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTipo.Location = new Point(91, 198);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new Size(41, 18);
            this.lblTipo.TabIndex = 3;
            this.lblTipo.Text = "Tipo :";
            // 
            // lblDocumentacion
            // 
            this.lblDocumentacion.AutoSize = true;
            this.lblDocumentacion.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblDocumentacion.Location = new Point(382, 69);
            this.lblDocumentacion.Name = "lblDocumentacion";
            this.lblDocumentacion.Size = new Size(156, 18);
            this.lblDocumentacion.TabIndex = 4;
            this.lblDocumentacion.Text = "Documentación necesaria :";
            // 
            // lblImporte
            // 
            this.lblImporte.AutoSize = true;
            this.lblImporte.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblImporte.Location = new Point(71, 260);
            this.lblImporte.Name = "lblImporte";
            this.lblImporte.Size = new Size(61, 18);
            this.lblImporte.TabIndex = 5;
            this.lblImporte.Text = "Importe :";
            // 
            // txtDocumentacion
            // 
            this.txtDocumentacion.BorderStyle = BorderStyle.FixedSingle;
            this.txtDocumentacion.DataBindings.Add(new Binding("Text", this.bind, "Documentacion", true));
            this.txtDocumentacion.Location = new Point(385, 90);
            this.txtDocumentacion.Multiline = true;
            this.txtDocumentacion.Name = "txtDocumentacion";
            this.txtDocumentacion.Size = new Size(350, 197);
            this.txtDocumentacion.TabIndex = 4;
            // 
            // bind
            // 
            this.bind.DataSource = typeof(Negocio.ELicencia);
            // 
            // cbTipo
            // 
            this.cbTipo.Cursor = Cursors.Hand;
            this.cbTipo.DataBindings.Add(new Binding("SelectedValue", this.bind, "TipoDirigido", true));
            this.cbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTipo.FormattingEnabled = true;
            this.cbTipo.Location = new Point(138, 198);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Size = new Size(166, 21);
            this.cbTipo.TabIndex = 2;
            // 
            // lblE
            // 
            this.lblE.AutoSize = true;
            this.lblE.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblE.Location = new Point(232, 260);
            this.lblE.Name = "lblE";
            this.lblE.Size = new Size(15, 18);
            this.lblE.TabIndex = 9;
            this.lblE.Text = "€";
            // 
            // txtCodigo
            // 
            this.txtCodigo.BorderStyle = BorderStyle.FixedSingle;
            this.txtCodigo.DataBindings.Add(new Binding("Text", this.bind, "Codigo", true));
            this.txtCodigo.Location = new Point(138, 67);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(166, 20);
            this.txtCodigo.TabIndex = 0;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblNombre.Location = new Point(71, 134);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new Size(61, 18);
            this.lblNombre.TabIndex = 11;
            this.lblNombre.Text = "Nombre :";
            // 
            // txtNombre
            // 
            this.txtNombre.BorderStyle = BorderStyle.FixedSingle;
            this.txtNombre.DataBindings.Add(new Binding("Text", this.bind, "Nombre", true));
            this.txtNombre.Location = new Point(138, 135);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new Size(166, 20);
            this.txtNombre.TabIndex = 1;
            // 
            // txtImporte
            // 
            this.txtImporte.BorderStyle = BorderStyle.FixedSingle;
            this.txtImporte.DataBindings.Add(new Binding("Text", this.bind, "Importe", true));
            this.txtImporte.Location = new Point(138, 260);
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.Size = new Size(88, 20);
            this.txtImporte.TabIndex = 3;
            this.txtImporte.TextAlign = HorizontalAlignment.Center;
            // 
            // errProv
            // 
            this.errProv.ContainerControl = this;
            // 
            // lblCancelar
            // 
            this.lblCancelar.AutoSize = true;
            this.lblCancelar.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblCancelar.Location = new Point(95, 328);
            this.lblCancelar.Name = "lblCancelar";
            this.lblCancelar.Size = new Size(63, 18);
            this.lblCancelar.TabIndex = 87;
            this.lblCancelar.Text = "Cancelar :";
            // 
            // btCancelar
            // 
            this.btCancelar.BackgroundImage = ((Image)(resources.GetObject("btCancelar.BackgroundImage")));
            this.btCancelar.BackgroundImageLayout = ImageLayout.Stretch;
            this.btCancelar.Cursor = Cursors.Hand;
            this.btCancelar.DialogResult = DialogResult.Cancel;
            this.btCancelar.Location = new Point(164, 318);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new Size(44, 36);
            this.btCancelar.TabIndex = 5;
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Click += new EventHandler(this.btCancelar_Click);
            // 
            // lblDeshacer
            // 
            this.lblDeshacer.AutoSize = true;
            this.lblDeshacer.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblDeshacer.Location = new Point(442, 327);
            this.lblDeshacer.Name = "lblDeshacer";
            this.lblDeshacer.Size = new Size(67, 18);
            this.lblDeshacer.TabIndex = 85;
            this.lblDeshacer.Text = "Deshacer :";
            // 
            // btDeshacer
            // 
            this.btDeshacer.BackgroundImage = ((Image)(resources.GetObject("btDeshacer.BackgroundImage")));
            this.btDeshacer.BackgroundImageLayout = ImageLayout.Stretch;
            this.btDeshacer.Cursor = Cursors.Hand;
            this.btDeshacer.Location = new Point(515, 319);
            this.btDeshacer.Name = "btDeshacer";
            this.btDeshacer.Size = new Size(44, 36);
            this.btDeshacer.TabIndex = 7;
            this.btDeshacer.UseVisualStyleBackColor = true;
            this.btDeshacer.Click += new EventHandler(this.btDeshacer_Click);
            // 
            // lblAceptar
            // 
            this.lblAceptar.AutoSize = true;
            this.lblAceptar.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblAceptar.Location = new Point(270, 328);
            this.lblAceptar.Name = "lblAceptar";
            this.lblAceptar.Size = new Size(64, 18);
            this.lblAceptar.TabIndex = 83;
            this.lblAceptar.Text = "Guardar :";
            // 
            // btGuardar
            // 
            this.btGuardar.BackgroundImage = ((Image)(resources.GetObject("btGuardar.BackgroundImage")));
            this.btGuardar.BackgroundImageLayout = ImageLayout.Stretch;
            this.btGuardar.Cursor = Cursors.Hand;
            this.btGuardar.Location = new Point(340, 319);
            this.btGuardar.Name = "btGuardar";
            this.btGuardar.Size = new Size(44, 36);
            this.btGuardar.TabIndex = 6;
            this.btGuardar.UseVisualStyleBackColor = true;
            this.btGuardar.Click += new EventHandler(this.btGuardar_Click);
            // 
            // FLicencia
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightSteelBlue;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(747, 377);
            this.Controls.Add(this.lblCancelar);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.lblDeshacer);
            this.Controls.Add(this.btDeshacer);
            this.Controls.Add(this.lblAceptar);
            this.Controls.Add(this.btGuardar);
            this.Controls.Add(this.txtImporte);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblE);
            this.Controls.Add(this.cbTipo);
            this.Controls.Add(this.txtDocumentacion);
            this.Controls.Add(this.lblImporte);
            this.Controls.Add(this.lblDocumentacion);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.lblCodigo);
            this.Name = "FLicencia";
            this.Text = "FLicencia";
            this.FormClosed += new FormClosedEventHandler(this.FLicencia_FormClosed);
            this.Load += new EventHandler(this.FLicencia_Load);
            ((ISupportInitialize)(this.bind)).EndInit();
            ((ISupportInitialize)(this.errProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FLicencia()
        {
            InitializeComponent();
            //Forzar Errores
            this.errProv.BlinkRate = 200;
            this.errProv.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
        }

        public FLicencia(Negocio.ELicencia lic)
            : this()
        {
            this.Cargar(lic);
        }

        public FLicencia(IEColeccion col)
            : this()
        {
            this.CrearNuevo(col);
        }

        public FLicencia(IEColeccion col, int pos)
            : this()
        {
            this.Cargar(col, pos);
        }

        private void FLicencia_Load(object sender, EventArgs e)
        {
            // If no constructor loaded an entity, a blank one is bound. Otherwise ResetCurrentItem
            // makes the bound controls re-read the entity's current values.
            if (this.obj == null) { this.CrearNuevo(); }
            else { this.bind.ResetCurrentItem(); }

            // When the form is embedded in another control rather than shown on its own, the
            // background is made transparent.
            if (this.Parent != null)
            {
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.BackColor = Color.Transparent;
            }
        }

        private void FLicencia_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Pending edits are rolled back on close so that the shared entity does not keep
            // unsaved changes.
            if (this.obj != null && this.obj.EstaSucio)
            {
                this.obj.Deshacer();
            }
        }

        #region Evento del usuario

        private void btGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // A clean entity causes no prompt and no save, so clicking Save does nothing
                // visible.
                if (this.obj.EstaSucio)
                {
                    DialogResult result = MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Licencia",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        this.obj.Guardar();
                        MessageBox.Show("La licencia se ha guardado correctamente.", "Guardar OK",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // The Cancel button is visible only while the entity is new (see Cargar).
                        // Hiding it marks the first successful save, and only then are tabs
                        // requested from the parent FListados. Here ExtraerPestanhas returns null.
                        if (this.btCancelar.Visible)
                        {
                            this.btCancelar.Visible = this.lblCancelar.Visible = false;

                            //Añadir sus pestañitas
                            if (this.ParentForm != null)
                            {
                                FListados fliState = this.ParentForm as FListados;
                                if (fliState != null)
                                {
                                    fliState.AgregarPestanhas(this.ExtraerPestanhas());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from Guardar is only shown in a message box, and the entity stays
                // dirty.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btDeshacer_Click(object sender, EventArgs e)
        {
            // Activo is captured before Deshacer and restored afterwards, so Undo reverts every
            // other change but keeps the active flag. Cargar then rebinds the entity so the
            // controls show the restored values.
            Boolean act = this.obj.Activo;
            this.obj.Deshacer();

            if (this.obj.Activo != act)
            {
                this.obj.Activo = act;
            }
            this.Cargar(this.obj);
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            // An existing entity is removed from the collection, if there is one, and the
            // reference is dropped. A new entity goes through CancelNew instead.
            if (!this.obj.EsNuevo)
            {
                if (this.mColeccion != null)
                {
                    this.mColeccion.Remove(this.obj);
                }
                this.obj = null;
            }
            else if (this.mColeccion != null)
            {
                //Si la clave está repetida
                Int32 cont = this.mColeccion.Count;
                // If the count is unchanged after CancelNew, the item was not removed, and Remove
                // is called explicitly. For example, a count of 3 before and 3 after leads to
                // Remove, which leaves 2.
                this.mColeccion.CancelNew(this.mColeccion.IndexOf(this.obj));

                if (cont == this.mColeccion.Count)
                {
                    this.mColeccion.Remove(this.obj);
                }
            }

            if (this.ParentForm != null)
            {
                // When the form is embedded and the collection is now empty, the form closes.
                // Otherwise the parent FListados selection handler is called with null arguments
                // so it reloads the selected row.
                if (this.mColeccion != null && this.mColeccion.Count == 0)
                {
                    this.Close();
                    return;
                }
                else
                {
                    FListados fliState = this.ParentForm as FListados;
                    if (fliState != null)
                    {
                        fliState.dgv_SelectionChanged(null, null);
                    }
                }
            }
            else
            {
                this.Close();
            }
        }
        #endregion

        #region Gestión de datos

        public void Cargar(Object entidad)
        {
            if (entidad == null)
            {
                throw new ArgumentNullException("Licencia");
            }

            // The previous item and its error icons are cleared so that the binding source holds
            // only the new entity.
            if (this.obj != null)
            {
                this.bind.Clear();
                this.errProv.Clear();
            }

            this.obj = entidad as Negocio.ELicencia;

            if (this.obj == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ELicencia.");
            }

            //Necesario por el combo
            Negocio.EnumConvert conv = new Negocio.EnumConvert();
            // The combo lists the described values of the TipoDirigido enum. It displays Value and
            // stores Key, which the SelectedValue binding writes to TipoDirigido.
            System.Collections.ObjectModel.Collection<KeyValuePair<Enum, string>> ic = conv.GetCollectionDescription(typeof(Negocio.TipoDirigido));
            this.cbTipo.DataSource = ic;
            this.cbTipo.DisplayMember = "Value";
            this.cbTipo.ValueMember = "Key";

            this.obj.PropertyChanged += new PropertyChangedEventHandler(this.obj_PropertyChanged);
            this.bind.Add(this.obj);
            // The Cancel button and its label are shown only for new entities, and btGuardar hides
            // them after the first save.
            this.btCancelar.Visible = this.lblCancelar.Visible = this.obj.EsNuevo;

            // Codigo and Nombre are validated immediately so that their errors show before any
            // edit. Importe is flagged only after it changes.
            this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Codigo"));
            this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Nombre"));
        }

        /// <summary>
        /// Maps three property names to their text boxes; other properties are ignored. An empty
        /// message clears the icon, and sender is unused, so direct calls with null are valid.
        /// </summary>
        private void obj_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            PropertyException ex = null;

            if (e.PropertyName.Equals("Importe"))
            {
                ex = this.obj.ErrorDePropiedad("Importe");
                if (ex != null) this.errProv.SetError(this.txtImporte, ex.Message);
                else this.errProv.SetError(this.txtImporte, "");
            }
            else if (e.PropertyName.Equals("Codigo"))
            {
                ex = this.obj.ErrorDePropiedad("Codigo");
                if (ex != null) this.errProv.SetError(this.txtCodigo, ex.Message);
                else this.errProv.SetError(this.txtCodigo, "");
            }
            else if (e.PropertyName.Equals("Nombre"))
            {
                ex = this.obj.ErrorDePropiedad("Nombre");
                if (ex != null) this.errProv.SetError(this.txtNombre, ex.Message);
                else this.errProv.SetError(this.txtNombre, "");
            }
        }
        #endregion

        #region Interfaz

        /// <summary>
        /// Creates a standalone entity that belongs to no collection.
        /// </summary>
        public void CrearNuevo()
        {
            this.Cargar(new Negocio.ELicencia());
        }

        public void Cargar(IColeccionVista col, Int32 pos)
        {
            if (col == null)
            {
                throw new ArgumentNullException("Colección Licencia");
            }
            // The position is not checked here, so an invalid pos fails in the collection's
            // indexer.
            this.mColeccion = col as EColeccion<Negocio.ELicencia>;

            if (this.mColeccion == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ELicencia.");
            }
            this.Cargar(this.mColeccion[pos]);
        }

        public void CrearNuevo(IEColeccion col)
        {
            if (col == null)
            {
                throw new ArgumentNullException("Colección Licencia");
            }
            this.mColeccion = col as EColeccion<Negocio.ELicencia>;

            if (this.mColeccion == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ELicencia.");
            }
            // AddNew places the new entity in the collection, which is why Cancel later undoes it
            // with CancelNew.
            this.obj = this.mColeccion.AddNew();
            this.Cargar(this.obj);
        }

        public System.Collections.ObjectModel.Collection<Pestanha> ExtraerPestanhas()
        {
            return null;
        }

        /// <summary>
        /// May return null after Cancel on an existing entity, because that path clears obj.
        /// </summary>
        public Aldatix.Negocio.ESinClaveBase ObjFicha()
        {
            return this.obj;
        }
        #endregion
    }
}
