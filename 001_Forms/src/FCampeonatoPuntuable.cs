/*
 * Edits one ECampeonatoPuntuable in a WinForms form whose controls are bound through the
 * BindingSource `bind`. One of the Cargar or CrearNuevo entry points must set `obj` before the
 * buttons are used, because the handlers dereference it; the Load handler creates a blank entity
 * if the host loaded none. When the entity's points calculator is a CalculadorTablaFija, a
 * place/points table is shown and edited through the Agregar and Quitar buttons, and the list is
 * refilled in Puesto order. When the form is loaded from a collection, `mColeccion` is kept so
 * that cancelling can take the entry back out and ask a parent FColeccion to refresh. The
 * championship is picked in an FDialogo, and its validation error is shown with the ErrorProvider.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Aldatix.Negocio;
using Negocio;

namespace Forms
{
    /// <summary>
    /// Implements both entity-form interfaces, so a host can load either a lone entity
    /// (Cargar(object), CrearNuevo()) or one row of a collection (Cargar(col, pos),
    /// CrearNuevo(col)).
    /// </summary>
    public class FCampeonatoPuntuable : System.Windows.Forms.Form, Aldatix.Negocio.IFichaEntidadCol, Aldatix.Negocio.IFichaEntidad
    {
        private System.Windows.Forms.Label lblTituloCampeonato;
        private System.Windows.Forms.Label lblCampeonato;
        /// <summary>
        /// Holds the single entity being edited; its DataSource type lets lblCampeonato and
        /// cbTipoCalculoPuntos be bound before any instance is added.
        /// </summary>
        private System.Windows.Forms.BindingSource bind;
        private System.Windows.Forms.Label lblCancelar;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.Label lblDeshacer;
        private System.Windows.Forms.Button btDeshacer;
        private System.Windows.Forms.Label lblAceptar;
        private System.Windows.Forms.Button btGuardar;
        private System.Windows.Forms.Label lblTipoCalculoPuntos;
        private System.Windows.Forms.ComboBox cbTipoCalculoPuntos;
        private System.Windows.Forms.ListBox lbTabla;
        private System.Windows.Forms.NumericUpDown nudPuesto;
        private System.Windows.Forms.NumericUpDown nudPuntos;
        private System.Windows.Forms.Label lblPuesto1;
        private System.Windows.Forms.Label lblPuntos1;
        private System.Windows.Forms.Button btQuitar;
        private System.Windows.Forms.Button btAgregar;
        private System.Windows.Forms.Button btCampeonato;
        private System.Windows.Forms.ErrorProvider errProv;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// The designer container disposed here owns bind, errProv and toolTip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cbTipoCalculoPuntos has two bindings on the same property, and the Text one never writes
        /// back (DataSourceUpdateMode.Never), so only SelectedValue updates the entity; nudPuesto
        /// starts at 1 and cannot go lower.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCampeonatoPuntuable));
            this.lblTituloCampeonato = new System.Windows.Forms.Label();
            this.lblCampeonato = new System.Windows.Forms.Label();
            this.bind = new System.Windows.Forms.BindingSource(this.components);
            this.lblCancelar = new System.Windows.Forms.Label();
            this.btCancelar = new System.Windows.Forms.Button();
            this.lblDeshacer = new System.Windows.Forms.Label();
            this.btDeshacer = new System.Windows.Forms.Button();
            this.lblAceptar = new System.Windows.Forms.Label();
            this.btGuardar = new System.Windows.Forms.Button();
            this.lblTipoCalculoPuntos = new System.Windows.Forms.Label();
            this.cbTipoCalculoPuntos = new System.Windows.Forms.ComboBox();
            this.lbTabla = new System.Windows.Forms.ListBox();
            this.nudPuesto = new System.Windows.Forms.NumericUpDown();
            this.nudPuntos = new System.Windows.Forms.NumericUpDown();
            this.lblPuesto1 = new System.Windows.Forms.Label();
            this.lblPuntos1 = new System.Windows.Forms.Label();
            this.btQuitar = new System.Windows.Forms.Button();
            this.btAgregar = new System.Windows.Forms.Button();
            this.btCampeonato = new System.Windows.Forms.Button();
            this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPuntos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTituloCampeonato
            // 
            this.lblTituloCampeonato.AutoSize = true;
            this.lblTituloCampeonato.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTituloCampeonato.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloCampeonato.ForeColor = System.Drawing.Color.Black;
            this.lblTituloCampeonato.Location = new System.Drawing.Point(54, 9);
            this.lblTituloCampeonato.Name = "lblTituloCampeonato";
            this.lblTituloCampeonato.Size = new System.Drawing.Size(85, 20);
            this.lblTituloCampeonato.TabIndex = 0;
            this.lblTituloCampeonato.Text = "Campeonato :";
            // 
            // lblCampeonato
            // 
            this.lblCampeonato.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCampeonato.AutoSize = true;
            this.lblCampeonato.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Campeonato", true));
            this.lblCampeonato.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampeonato.ForeColor = System.Drawing.Color.Black;
            this.lblCampeonato.Location = new System.Drawing.Point(145, 9);
            this.lblCampeonato.Name = "lblCampeonato";
            this.lblCampeonato.Size = new System.Drawing.Size(72, 18);
            this.lblCampeonato.TabIndex = 1;
            this.lblCampeonato.Text = "campeonato";
            // 
            // bind
            // 
            this.bind.DataSource = typeof(Negocio.ECampeonatoPuntuable);
            // 
            // lblCancelar
            // 
            this.lblCancelar.AutoSize = true;
            this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCancelar.Location = new System.Drawing.Point(27, 292);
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
            this.btCancelar.Location = new System.Drawing.Point(97, 283);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(44, 36);
            this.btCancelar.TabIndex = 9;
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // lblDeshacer
            // 
            this.lblDeshacer.AutoSize = true;
            this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeshacer.Location = new System.Drawing.Point(170, 248);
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
            this.btDeshacer.Location = new System.Drawing.Point(243, 240);
            this.btDeshacer.Name = "btDeshacer";
            this.btDeshacer.Size = new System.Drawing.Size(44, 36);
            this.btDeshacer.TabIndex = 8;
            this.btDeshacer.UseVisualStyleBackColor = true;
            this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
            // 
            // lblAceptar
            // 
            this.lblAceptar.AutoSize = true;
            this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAceptar.Location = new System.Drawing.Point(27, 249);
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
            this.btGuardar.Location = new System.Drawing.Point(97, 240);
            this.btGuardar.Name = "btGuardar";
            this.btGuardar.Size = new System.Drawing.Size(44, 36);
            this.btGuardar.TabIndex = 7;
            this.btGuardar.UseVisualStyleBackColor = true;
            this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
            // 
            // lblTipoCalculoPuntos
            // 
            this.lblTipoCalculoPuntos.AutoSize = true;
            this.lblTipoCalculoPuntos.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoCalculoPuntos.ForeColor = System.Drawing.Color.Black;
            this.lblTipoCalculoPuntos.Location = new System.Drawing.Point(28, 70);
            this.lblTipoCalculoPuntos.Name = "lblTipoCalculoPuntos";
            this.lblTipoCalculoPuntos.Size = new System.Drawing.Size(129, 18);
            this.lblTipoCalculoPuntos.TabIndex = 88;
            this.lblTipoCalculoPuntos.Text = "Tipo Cálculo Puntos :";
            // 
            // cbTipoCalculoPuntos
            // 
            this.cbTipoCalculoPuntos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbTipoCalculoPuntos.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bind, "TipoCalculoPuntos", true));
            this.cbTipoCalculoPuntos.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "TipoCalculoPuntos", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.cbTipoCalculoPuntos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoCalculoPuntos.FormattingEnabled = true;
            this.cbTipoCalculoPuntos.Location = new System.Drawing.Point(188, 70);
            this.cbTipoCalculoPuntos.Name = "cbTipoCalculoPuntos";
            this.cbTipoCalculoPuntos.Size = new System.Drawing.Size(134, 21);
            this.cbTipoCalculoPuntos.TabIndex = 1;
            this.cbTipoCalculoPuntos.SelectionChangeCommitted += new System.EventHandler(this.cbTipoCalculoPuntos_SelectionChangeCommitted);
            // 
            // lbTabla
            // 
            this.lbTabla.BackColor = System.Drawing.SystemColors.Window;
            this.lbTabla.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbTabla.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTabla.FormattingEnabled = true;
            this.lbTabla.ItemHeight = 19;
            this.lbTabla.Location = new System.Drawing.Point(188, 97);
            this.lbTabla.Name = "lbTabla";
            this.lbTabla.Size = new System.Drawing.Size(134, 137);
            this.lbTabla.TabIndex = 4;
            // 
            // nudPuesto
            // 
            this.nudPuesto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudPuesto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nudPuesto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudPuesto.ForeColor = System.Drawing.Color.Black;
            this.nudPuesto.Location = new System.Drawing.Point(80, 109);
            this.nudPuesto.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPuesto.Name = "nudPuesto";
            this.nudPuesto.Size = new System.Drawing.Size(44, 21);
            this.nudPuesto.TabIndex = 2;
            this.nudPuesto.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudPuntos
            // 
            this.nudPuntos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudPuntos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nudPuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudPuntos.ForeColor = System.Drawing.Color.Black;
            this.nudPuntos.Location = new System.Drawing.Point(80, 147);
            this.nudPuntos.Name = "nudPuntos";
            this.nudPuntos.Size = new System.Drawing.Size(44, 21);
            this.nudPuntos.TabIndex = 3;
            // 
            // lblPuesto1
            // 
            this.lblPuesto1.AutoSize = true;
            this.lblPuesto1.Location = new System.Drawing.Point(28, 113);
            this.lblPuesto1.Name = "lblPuesto1";
            this.lblPuesto1.Size = new System.Drawing.Size(46, 13);
            this.lblPuesto1.TabIndex = 96;
            this.lblPuesto1.Text = "Puesto :";
            // 
            // lblPuntos1
            // 
            this.lblPuntos1.AutoSize = true;
            this.lblPuntos1.Location = new System.Drawing.Point(28, 151);
            this.lblPuntos1.Name = "lblPuntos1";
            this.lblPuntos1.Size = new System.Drawing.Size(46, 13);
            this.lblPuntos1.TabIndex = 97;
            this.lblPuntos1.Text = "Puntos :";
            // 
            // btQuitar
            // 
            this.btQuitar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btQuitar.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btQuitar.Image = ((System.Drawing.Image)(resources.GetObject("btQuitar.Image")));
            this.btQuitar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btQuitar.Location = new System.Drawing.Point(97, 190);
            this.btQuitar.Name = "btQuitar";
            this.btQuitar.Size = new System.Drawing.Size(75, 23);
            this.btQuitar.TabIndex = 6;
            this.btQuitar.Text = "Quitar";
            this.btQuitar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btQuitar.UseVisualStyleBackColor = true;
            this.btQuitar.Click += new System.EventHandler(this.btQuitar_Click);
            // 
            // btAgregar
            // 
            this.btAgregar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAgregar.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btAgregar.Image = ((System.Drawing.Image)(resources.GetObject("btAgregar.Image")));
            this.btAgregar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAgregar.Location = new System.Drawing.Point(16, 190);
            this.btAgregar.Name = "btAgregar";
            this.btAgregar.Size = new System.Drawing.Size(75, 23);
            this.btAgregar.TabIndex = 5;
            this.btAgregar.Text = "Agregar";
            this.btAgregar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAgregar.UseVisualStyleBackColor = true;
            this.btAgregar.Click += new System.EventHandler(this.btAgregar_Click);
            // 
            // btCampeonato
            // 
            this.btCampeonato.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCampeonato.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCampeonato.Image = ((System.Drawing.Image)(resources.GetObject("btCampeonato.Image")));
            this.btCampeonato.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCampeonato.Location = new System.Drawing.Point(54, 32);
            this.btCampeonato.Name = "btCampeonato";
            this.btCampeonato.Size = new System.Drawing.Size(88, 25);
            this.btCampeonato.TabIndex = 0;
            this.btCampeonato.Text = "campeonato";
            this.btCampeonato.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btCampeonato.UseVisualStyleBackColor = true;
            this.btCampeonato.Click += new System.EventHandler(this.btCampeonato_Click);
            // 
            // errProv
            // 
            this.errProv.ContainerControl = this;
            // 
            // FCampeonatoPuntuable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(335, 327);
            this.Controls.Add(this.btCampeonato);
            this.Controls.Add(this.btAgregar);
            this.Controls.Add(this.btQuitar);
            this.Controls.Add(this.lblPuntos1);
            this.Controls.Add(this.lblPuesto1);
            this.Controls.Add(this.nudPuntos);
            this.Controls.Add(this.nudPuesto);
            this.Controls.Add(this.lbTabla);
            this.Controls.Add(this.cbTipoCalculoPuntos);
            this.Controls.Add(this.lblTipoCalculoPuntos);
            this.Controls.Add(this.lblCancelar);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.lblDeshacer);
            this.Controls.Add(this.btDeshacer);
            this.Controls.Add(this.lblAceptar);
            this.Controls.Add(this.btGuardar);
            this.Controls.Add(this.lblCampeonato);
            this.Controls.Add(this.lblTituloCampeonato);
            this.Name = "FCampeonatoPuntuable";
            this.Text = "FCampeonatoPuntuable";
            this.Load += new System.EventHandler(this.FCampeonatoPuntuable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPuntos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Null until a Cargar or CrearNuevo overload runs, and set back to null when a stored
        /// entity is cancelled.
        /// </summary>
        private ECampeonatoPuntuable obj = null;

        /// <summary>
        /// Set only by the collection overloads; it stays null for a lone entity, and
        /// btCancelar_Click checks for that.
        /// </summary>
        private EColeccion<ECampeonatoPuntuable> mColeccion = null;

        public FCampeonatoPuntuable()
        {
            this.InitializeComponent();

            // One Key/Value pair per TipoCalculoPuntos member; the Key is the enum value itself,
            // so SelectedValue binds straight to the entity property and can be cast back in the
            // selection handler.
            EnumConvert ec = new EnumConvert();
            Collection<KeyValuePair<Enum, string>> col = ec.GetCollectionDescription(typeof(TipoCalculoPuntos));

            this.cbTipoCalculoPuntos.DataSource = col;
            this.cbTipoCalculoPuntos.DisplayMember = "Value";
            this.cbTipoCalculoPuntos.ValueMember = "Key";
        }

        private void FCampeonatoPuntuable_Load(object sender, EventArgs e)
        {
            // A host that called Cargar before showing the form keeps that entity; otherwise a
            // blank one is created so the handlers have something to work on.
            if (this.obj == null)
            {
                this.CrearNuevo();
            }
            else
            {
                // Pushes the already loaded entity's current values to the bound controls again.
                this.bind.ResetCurrentItem();
            }

            // When the form is hosted inside another control, the background is made transparent
            // so the host shows through.
            if (this.Parent != null)
            {
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.BackColor = Color.Transparent;
            }
        }

        private void btGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving is refused while the linked Carrera is still new; nothing is written and
                // no exception is raised.
                if (this.obj.Carrera.EsNuevo)
                {
                    MessageBox.Show("No se puede guardar por que la carrera no está almacenada aún.");
                }
                else
                {
                    // Only a modified entity asks for confirmation; an unchanged one returns
                    // without any message.
                    if (this.obj.EstaSucio)
                    {
                        DialogResult dr = MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Campeonato Puntuable", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr ==  DialogResult.Yes)
                        {
                            this.obj.Guardar();

                            MessageBox.Show("El campeonato puntuable se ha guardado correctamente.", "Guardar OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Cargar offers cancel only for new entities, so once the entity is
                            // saved the cancel button and its label are hidden to match.
                            if (this.btCancelar.Visible)
                            {
                                this.btCancelar.Visible = this.lblCancelar.Visible = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while saving is shown as a message, and the form stays open.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            // A stored entity is only taken out of the in-memory collection and forgotten by the
            // form; a new one is first cancelled as a pending addition.
            if (!this.obj.EsNuevo)
            {
                if (this.mColeccion != null)
                {
                    this.mColeccion.Remove(obj);
                }

                this.obj = null;
            }
            else
            {
                if (this.mColeccion != null)
                {
                    // Comparing the count before and after CancelNew shows whether that call
                    // actually dropped the item; if the count did not change, Remove takes it out
                    // instead.
                    int count = this.mColeccion.Count;

                    this.mColeccion.CancelNew(this.mColeccion.IndexOf(this.obj));

                    if (count == this.mColeccion.Count)
                    {
                        this.mColeccion.Remove(obj);
                    }
                }
            }

            // Inside a parent form, the form closes if the collection is now empty; otherwise a
            // parent FColeccion re-runs its selection handler. A lone entity with no collection
            // also takes that refresh branch, and a standalone window simply closes.
            if (ParentForm != null)
            {
                if (this.mColeccion != null && this.mColeccion.Count == 0)
                {
                    this.Close();
                }
                else
                {
                    FColeccion f = ParentForm as FColeccion;
                    if (f != null)
                    {
                        f.dgv_SelectionChanged(null, null);
                    }
                }
            }
            else
            {
                Close();
            }
        }

        private void btDeshacer_Click(object sender, EventArgs e)
        {
            // For a new entity, the Carrera reference is captured before Deshacer and assigned
            // back afterwards, keeping the race link whatever the undo resets.
            ECarrera carr = null;

            if (this.obj.EsNuevo)
            {
                carr = this.obj.Carrera;
            }

            this.obj.Deshacer();

            if (this.obj.EsNuevo)
            {
                this.obj.Carrera = carr;
            }

            // Reloading rebuilds the table list and the control visibility from the reverted
            // values.
            Cargar(this.obj);
        }

        /// <summary>
        /// Central loader that every other entry point calls. It replaces the bound item, shows or
        /// hides the table editor according to the calculator type, and refreshes the championship
        /// error marker. A null argument throws ArgumentNullException, and any other type throws
        /// InvalidCastException.
        /// </summary>
        public void Cargar(object entidad)
        {
            if (entidad == null)
                throw new ArgumentNullException("CampeonatoPuntuable.");

            // Clearing first keeps the BindingSource at a single item; with no previous entity
            // there is nothing to clear.
            if (this.obj != null)
                this.bind.Clear();

            this.obj = entidad as ECampeonatoPuntuable;
            if (this.obj == null)
                throw new InvalidCastException("La entidad debe ser de tipo ECampeonatoPuntuable.");

            // Any calculator other than CalculadorTablaFija hides all seven table-editor controls.
            CalculadorTablaFija calctf = this.obj.CalculadorPuntos as CalculadorTablaFija;
              
            if (calctf != null)
            {
                this.lbTabla.Visible = this.btAgregar.Visible = this.btQuitar.Visible = this.lblPuesto1.Visible = this.lblPuntos1.Visible = this.nudPuesto.Visible = this.nudPuntos.Visible = true;
                this.lbTabla.Items.Clear();

                EColeccion<ETablaFija> col = calctf.Tabla;
                // The table is asked to sort by Puesto ascending before its rows are copied into
                // the list box.
                col.ApplySort("Puesto", ListSortDirection.Ascending);

                foreach (ETablaFija etf in col)
                {
                    this.lbTabla.Items.Add(etf);
                }
            }
            else
            {
                this.lbTabla.Visible = this.btAgregar.Visible = this.btQuitar.Visible = this.lblPuesto1.Visible = this.lblPuntos1.Visible = this.nudPuesto.Visible = this.nudPuntos.Visible = false;
            }

            this.bind.Add(obj);
            // Subscribing lets later changes to Campeonato update the error icon.
            this.obj.PropertyChanged += (obj_PropertyChanged);
            // Cancel is offered only for entities that have not been saved yet.
            this.btCancelar.Visible = this.lblCancelar.Visible = obj.EsNuevo;

            // Runs the check once by hand, so a missing or invalid championship is flagged as soon
            // as the entity loads.
            obj_PropertyChanged(null, new PropertyChangedEventArgs("Campeonato"));
        }

        /// <summary>
        /// Reacts only to Campeonato: the entity's own validation message, if any, is shown beside
        /// btCampeonato, and an empty string clears the icon. The sender is unused, so Cargar
        /// passes null.
        /// </summary>
        private void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyException exc = null;

            if (e.PropertyName.Equals("Campeonato"))
            {
                exc = this.obj.ErrorDePropiedad("Campeonato");

                if (exc != null)
                {
                    this.errProv.SetError(this.btCampeonato, exc.Message);
                }
                else
                {
                    this.errProv.SetError(this.btCampeonato, "");
                }
            }
        }

        /// <summary>
        /// Lone-entity variant; mColeccion is left unchanged.
        /// </summary>
        public void CrearNuevo()
        {
            Cargar(new ECampeonatoPuntuable());
        }

        /// <summary>
        /// Binds to row pos of a host collection; pos must lie between 0 and Count-1, so with 3
        /// rows, pos 3 throws OverflowException.
        /// </summary>
        public void Cargar(Aldatix.Negocio.Colecciones.IColeccionVista col, int pos)
        {
            if (col == null)
                throw new ArgumentNullException("Colección CampeonatoPuntuable.");

            this.mColeccion = col as EColeccion<ECampeonatoPuntuable>;
            if (this.mColeccion == null)
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ECampeonatoPuntuable.");

            if (pos < 0 || pos >= this.mColeccion.Count)
                throw new OverflowException("La posición no se encuentra entre los valores mínimos y máximos de la colección");

            Cargar(this.mColeccion[pos]);
        }

        /// <summary>
        /// The new entity comes from the collection's AddNew and is edited as a pending row, which
        /// btCancelar_Click can later withdraw through CancelNew.
        /// </summary>
        public void CrearNuevo(IEColeccion col)
        {
            if (col == null)
                throw new ArgumentNullException("Colección CampeonatoPuntuable.");

            this.mColeccion = col as EColeccion<ECampeonatoPuntuable>;
            if (this.mColeccion == null)
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ECampeonatoPuntuable.");

            this.obj = this.mColeccion.AddNew();

            Cargar(this.obj);
        }

        private void btCampeonato_Click(object sender, EventArgs e)
        {
            // A null result from GetCampeonatos skips the dialog entirely; otherwise the list
            // shows only the Nombre and Alias columns.
            EColeccion<ECampeonato> cole = ECampeonato.GetCampeonatos(this.mColeccion);

            if (cole != null)
            {
                cole.ColumnaMostrarRango(new object[] { "Nombre", "Alias" });
                FDialogo f = new FDialogo(cole);
                DialogResult r;
                r = f.ShowDialog();

                if (r == DialogResult.OK)
                {
                    // ExtraerEleccion returns object, so an empty or non-ECampeonato choice lands
                    // in the warning branch.
                    ECampeonato Campeonato = f.ExtraerEleccion() as ECampeonato;

                    if (Campeonato != null)
                    {
                        this.obj.Campeonato = Campeonato;
                        // Set from code, so the bound controls are refreshed by hand.
                        this.bind.ResetBindings(false);
                    }
                    else
                    {
                        MessageBox.Show("Tiene que elegir un campeonato.");
                    }
                }
            }
        }

        /// <summary>
        /// The row is created first and checked afterwards, so a duplicate Puesto is backed out
        /// with CancelNew rather than prevented.
        /// </summary>
        private void btAgregar_Click(object sender, EventArgs e)
        {
            try
            {
                CalculadorTablaFija calctf = this.obj.CalculadorPuntos as CalculadorTablaFija;
                ETablaFija etf = calctf.Tabla.AddNew();
                // The spinners have no decimal places, so a value of 3 becomes the string "3" and
                // then the int 3.
                etf.Puesto = int.Parse(this.nudPuesto.Value.ToString());
                etf.Puntos = int.Parse(this.nudPuntos.Value.ToString());

                if (calctf.TablaConPuestosDuplicados())
                {
                    calctf.Tabla.CancelNew(calctf.Tabla.IndexOf(etf));

                    MessageBox.Show("No se puede insertar por que ya hay un puesto agregado.\nQuítelo primero.");
                }
                else
                {
                    // The list box is refilled from the sorted table, so the new row appears in
                    // Puesto order instead of at the end.
                    this.lbTabla.Items.Clear();
                    EColeccion<ETablaFija> col = calctf.Tabla;
                    col.ApplySort("Puesto", ListSortDirection.Ascending);

                    foreach (ETablaFija e1 in col)
                    {
                        this.lbTabla.Items.Add(e1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only a row that the table contains is removed, from both the table and the list box;
        /// otherwise the user is asked to choose one.
        /// </summary>
        private void btQuitar_Click(object sender, EventArgs e)
        {
            try
            {
                CalculadorTablaFija calctf = this.obj.CalculadorPuntos as CalculadorTablaFija;
                if (!calctf.Tabla.Contains(this.lbTabla.SelectedItem as ETablaFija))
                {
                    throw new Exception("Elija un elemento de la lista.");
                }

                ETablaFija etf = this.lbTabla.SelectedItem as ETablaFija;

                calctf.Tabla.Remove(etf);
                this.lbTabla.Items.Remove(etf);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only toggles the table editor's visibility; the list contents are not reloaded, and the
        /// choice reaches the entity through the SelectedValue binding.
        /// </summary>
        private void cbTipoCalculoPuntos_SelectionChangeCommitted(object sender, EventArgs e)
        {
            TipoCalculoPuntos c = (TipoCalculoPuntos)this.cbTipoCalculoPuntos.SelectedValue;

            if (c == TipoCalculoPuntos.TFija)
            {
                this.lbTabla.Visible = this.btAgregar.Visible = this.btQuitar.Visible = this.lblPuesto1.Visible = this.lblPuntos1.Visible = this.nudPuesto.Visible = this.nudPuntos.Visible = true;
            }
            else
            {
                this.lbTabla.Visible = this.btAgregar.Visible = this.btQuitar.Visible = this.lblPuesto1.Visible = this.lblPuntos1.Visible = this.nudPuesto.Visible = this.nudPuntos.Visible = false;
            }
        }
    }
}
