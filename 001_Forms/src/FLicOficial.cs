/*
 * Shows and edits one officer licence entity. A BindingSource links the code combo, number box,
 * role combo and expiry date picker straight to that entity. Every constructor and CrearNuevo
 * overload funnels into Cargar, or into Load when no entity was given. Cargar fills both combos,
 * binds the entity, subscribes to its PropertyChanged and refreshes the error marks. Save asks for
 * confirmation and warns when licence kind and role disagree, and closing undoes unsaved edits.
 * When the form edits a collection row, Cancel takes that row out of mColeccion and tells a parent
 * FColeccion to reselect.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Negocio;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;

namespace Forms
{
	/// <summary>
	/// Ficha que permite mostrar y modificar una licencia de oficial.
	/// </summary>
	public class FLicOficial : Form, IFichaEntidadCol, IFichaEntidad
	{
		private Label lblCodigo;
		private Label lblTipo;
		private Label lblNumero;
		private Label lblCargo;
		private ComboBox cbCodigo;
		private TextBox txtNumero;
		private ComboBox cbCargo;
		private BindingSource bind;
		private Label lblNombreTipo;
		private Label label1;
		private DateTimePicker dtpFechaCaducidad;
		private Label lblCancelar;
		private Button btCancelar;
		private Label lblDeshacer;
		private Button btDeshacer;
		private Label lblAceptar;
		private Button btGuardar;
		private ErrorProvider errProv;
		/// <summary>
		/// Entity being edited; it stays null until Cargar runs, and Cancel clears it for a stored
		/// entity so FormClosed no longer undoes it.
		/// </summary>
		private ELicenciaOficial obj = null;
		/// <summary>
		/// Set only by the collection overloads; while null, Cancel has no row to remove and the
		/// form simply closes.
		/// </summary>
		private EColeccion<ELicenciaOficial> mColeccion = null;
		private ToolTip toolTip;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor por defecto "null".
		/// </summary>
		public FLicOficial()
		{
			this.InitializeComponent();			
		}

		/// <summary>
		/// Constructor que permite pasar al formulario una entidad de tipo
		/// <see cref="ELicenciaOficial"/> para mostrar y/o modificar sus datos.
		/// </summary>
		public FLicOficial(ELicenciaOficial lof)
			: this()
		{
			this.Cargar(lof);
		}

        /// <summary>
        /// Adds a new row to the collection and edits it.
        /// </summary>
        public FLicOficial(IEColeccion col) : this()
        {
            this.CrearNuevo(col);
        }
        /// <summary>
        /// Edits the existing row at pos in the collection.
        /// </summary>
        public FLicOficial(IEColeccion col, int pos) : this()
        {
            this.Cargar(col, pos);
        }

		#region Acceso a Datos
		/// <summary>
		/// Carga los datos de la entidad que contiene el formulario en sus respectivos
		/// controles.
		/// </summary>
		private void FLicOficial_Load(object sender, EventArgs e)
		{
			// Reached when the default constructor was used, so the bindings still get a fresh,
			// unattached entity to show.
			if (this.obj == null)
			{				
				CrearNuevo();
			}
			else 
			{
				// Rereads the bound entity into the controls, then copies the selected combo
				// item's licence name into the label.
				bind.ResetCurrentItem();
				if (obj.Licencia != null)
				{
					KeyValuePair<ELicencia, String> pair = (KeyValuePair<ELicencia, String>)this.cbCodigo.SelectedItem;
					this.lblNombreTipo.Text = pair.Key.Nombre;
				}
			}
			// A parent control is present when the form is embedded, so it turns transparent and
			// lets the host's background show through.
			if (this.Parent != null)
			{
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				this.BackColor = Color.Transparent;
			}
		}

		/// <summary>
		/// Cuando el formulario se cierra, si la entidad que éste carga 
		/// posee cambios sin guardar, los deshace.
		/// </summary>
		private void FLicOficial_FormClosed(object sender, FormClosedEventArgs e)
		{			
			// Edits that were never saved are rolled back on the entity itself.
			if (obj != null && obj.EstaSucio)
			{				
				obj.Deshacer();
			}
		}

		/// <summary>
		/// Muestra el nombre de la licencia seleccionada.
		/// </summary>
		private void cbCodigo_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// SelectionChangeCommitted fires only for user picks; Cargar sets the label itself for
			// programmatic changes.
			KeyValuePair<ELicencia, String> pair = (KeyValuePair<ELicencia, String>)this.cbCodigo.SelectedItem;
			this.lblNombreTipo.Text = pair.Key.Nombre;
		}

		/// <summary>
		/// Guarda en la base de datos los cambios hechos en la entidad, tras 
		/// confirmarlo el usuario y avisar si el cargo no concuerda con la licencia.
		/// </summary>
		private void btGuardar_Click(object sender, EventArgs e)
		{
			try
			{
				// A licence can't be stored before its officer exists; an entity with no changes
				// falls through with no message at all.
				if (obj.Oficial.EsNuevo)
				{
					MessageBox.Show("No se puede guardar.\nEl oficial al que pertenece no está almacenado aún.");
				}
				else if (obj.EstaSucio)
				{
					// At most one warning is shown, the first mismatch found, and its answer
					// replaces res, so No skips the save.
					DialogResult res = MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Licencia Oficial", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (res == DialogResult.Yes)
					{
						// An Otros licence requires the role Ninguno, and Ninguno is allowed
						// only with an Otros licence; either mismatch asks for confirmation.
						if (obj.Licencia.TipoDirigido == TipoDirigido.Otros && obj.Cargo != TipoCargoOficial.Ninguno
							|| obj.Licencia.TipoDirigido != TipoDirigido.Otros && obj.Cargo == TipoCargoOficial.Ninguno)
						{
							string mensaje = null;
							// With Ninguno the licence is the wrong kind, otherwise the role is;
							// the message points at whichever side must change.
							if (obj.Cargo == TipoCargoOficial.Ninguno)
							{
								mensaje = "La licencia debe pertenecer a la región de OTRAS LICENCIAS.";
							}
							else
							{
								mensaje = "El CARGO debe ser NINGUNO.";
							}
							res = MessageBox.Show(mensaje + "\nAun así, ¿desea guardar los cambios?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						}
						else if (obj.Licencia.TipoDirigido == TipoDirigido.OPracticas && (obj.Cargo != TipoCargoOficial.CronoPracticas && obj.Cargo != TipoCargoOficial.CRutaPracticas)
							|| obj.Licencia.TipoDirigido != TipoDirigido.OPracticas && (obj.Cargo == TipoCargoOficial.CronoPracticas || obj.Cargo == TipoCargoOficial.CRutaPracticas))
						{
							res = MessageBox.Show("Si la LICENCIA es para oficiales en prácticas, el CARGO debe pertenecer a oficial en prácticas.\nAun así, ¿desea guardar los cambios?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						}
						else if (!cbCargo.Text.ToUpper().Equals(lblNombreTipo.Text.ToUpper()))
						{
							res = MessageBox.Show("El nombre de la LICENCIA no coincide con el CARGO.\nAun así, ¿desea guardar los cambios?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						}
						// res is still the first Yes when no warning applied.
						if (res == DialogResult.Yes)
						{
							obj.Guardar();
							MessageBox.Show("La licencia se ha guardado correctamente.", "Guardar OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
							// Once stored, the entity can no longer be cancelled as new, so Cancel
							// is hidden.
							btCancelar.Visible = lblCancelar.Visible = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, including one raised by Guardar, is only shown; the edits stay on
				// the form.
				MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Cancela la entidad. Si ésta es nueva, se retira de su colección; si no, 
		/// se quita de la colección y se suelta. Después cierra el formulario o 
		/// actualiza la selección del formulario padre.
		/// </summary>
		private void btCancelar_Click(object sender, EventArgs e)
		{
			// A stored entity is only taken out of the in-memory collection and released by the
			// form.
			if (!obj.EsNuevo)
			{
				if (mColeccion != null) { mColeccion.Remove(obj); }
				obj = null;
			}
			else if (mColeccion != null)
			{
				// CancelNew may leave the row in place. If the count is unchanged afterwards (say
				// 3 before and 3 after), the row is removed explicitly.
				int cont = mColeccion.Count;
				mColeccion.CancelNew(mColeccion.IndexOf(obj));
				if (cont == mColeccion.Count)
				{
					mColeccion.Remove(obj);
				}
			}
			// When embedded, an emptied collection closes the form; otherwise the parent reruns
			// its selection handler so another row gets loaded.
			if (this.ParentForm != null)
			{
				if (mColeccion != null && mColeccion.Count == 0)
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

		/// <summary>
		/// Deshace los cambios efectuados hasta el momento en la entidad.
		/// </summary>
		private void btDeshacer_Click(object sender, EventArgs e)
		{
			// The officer reference of a new entity is kept aside across Deshacer and Cargar and
			// reassigned afterwards, so the new licence stays attached to the officer it was
			// created for.
			EOficial oficial = null;
			if (obj.EsNuevo)
			{
				oficial = this.obj.Oficial;
			}
			obj.Deshacer();
			this.Cargar(obj);
			if (obj.EsNuevo)
			{
				obj.Oficial = oficial;
			}
		}
		#endregion

        #region IFicha Members
        /// <summary>
        /// Configura el formulario para la entidad indicada.
        /// </summary>
        /// <param name="entidad"><see cref="ELicenciaOficial"/></param>
        public void Cargar(object entidad)
		{
			if (entidad == null)
				throw new ArgumentNullException("Licencia Oficial");
			// On reload, the previous entity is unbound and its error marks are cleared first.
			if (obj != null)
			{
				bind.Clear();
				errProv.Clear();
			}
			obj = entidad as ELicenciaOficial;
			if (obj == null)
			{
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo ELicenciaOficial.");
			}			
            System.Collections.ObjectModel.Collection<System.Collections.ObjectModel.Collection<System.Collections.Generic.KeyValuePair<ELicencia, String>>> cols;
            // The licence combo is filled only when the licence is active or not yet set. For an
            // inactive licence the combo stays empty so it can't be changed, and the tooltip below
            // explains why.
            if (obj.Licencia != null && obj.Licencia.Activo || obj.Licencia == null)
            {
                cols = new System.Collections.ObjectModel.Collection<System.Collections.ObjectModel.Collection<System.Collections.Generic.KeyValuePair<ELicencia, String>>>();
                var col1 = ELicencia.GetCollectionCombo(TipoDirigido.Oficial);
                var col2 = ELicencia.GetCollectionCombo(TipoDirigido.OPracticas);
                var col3 = ELicencia.GetCollectionCombo(TipoDirigido.Otros);
                cols.Add(col1);
                cols.Add(col2);
                cols.Add(col3);
                System.Collections.ObjectModel.Collection<System.Collections.Generic.KeyValuePair<ELicencia, String>> cons = new System.Collections.ObjectModel.Collection<System.Collections.Generic.KeyValuePair<ELicencia, string>>();
                // Concatenates the Oficial, OPracticas and Otros lists in that order; lists of 4,
                // 2 and 3 give 9 entries.
                foreach (var item in cols)
                {
                    foreach (var item2 in item)
                    {
                        cons.Add(item2);
                    }
                }
                cbCodigo.DataSource = cons;
                // Value is the text shown and Key is the ELicencia itself, so the SelectedValue
                // binding writes an ELicencia into Licencia.
                cbCodigo.DisplayMember = "Value";
                cbCodigo.ValueMember = "Key";
            }
            else
            {
                cbCodigo.DataSource = null;
            }
			EnumConvert enConv = new EnumConvert();
			// Role choices pair each TipoCargoOficial value with its description; the description
			// is the text that save compares with the licence name.
			System.Collections.ObjectModel.Collection<System.Collections.Generic.KeyValuePair<Enum, String>> cols3 = enConv.GetCollectionDescription(typeof(TipoCargoOficial));
			this.cbCargo.DataSource = cols3;
			this.cbCargo.DisplayMember = "Value";
			this.cbCargo.ValueMember = "Key";

			// Error marks follow every later property change of the entity.
			obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);
			this.bind.Add(obj);
			btCancelar.Visible = lblCancelar.Visible = obj.EsNuevo;
            // An empty combo on a stored entity means its licence is inactive.
            if (this.cbCodigo.Items.Count == 0 && !obj.EsNuevo)
            {
                this.toolTip.SetToolTip(this.cbCodigo, "No se puede modificar por que la licencia está inactiva.");
            }
            else
            {
                this.toolTip.SetToolTip(this.cbCodigo, "");
            }
            KeyValuePair<ELicencia, String> pair;
            // SelectedItem is null when the combo is empty, which makes the cast throw; the error
            // is ignored and the entity's own licence name below is used instead.
            try
            {
                pair = (KeyValuePair<ELicencia, String>)this.cbCodigo.SelectedItem;
                this.lblNombreTipo.Text = pair.Key.Nombre;
            }catch(Exception){}
			if (obj.Licencia != null && !this.lblNombreTipo.Text.Equals(this.obj.Licencia.Nombre))
			{				
				this.lblNombreTipo.Text = obj.Licencia.Nombre;
			}
			// Sets the error marks for the loaded state at once instead of waiting for the first
			// change; sender is never read.
			this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Licencia"));
			this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Numero"));
			this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Cargo"));
		}
		/// <summary>
		/// Muestra los mensajes de error que puedan surgir al cambiar las 
		/// propiedades de la entidad cargada.
		/// </summary>
		private void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Each validated property maps to its control, and an empty message clears the mark;
			// other property names, such as FechaCaducidad, get no mark.
			PropertyException ein;
			if (e.PropertyName.Equals("Licencia"))
			{
				ein = this.obj.ErrorDePropiedad("Licencia");
				if (ein != null)
				{
					this.errProv.SetError(this.cbCodigo, ein.Message);
				}
				else
				{
					this.errProv.SetError(this.cbCodigo, "");
				}
			}
			else if (e.PropertyName.Equals("Numero"))
			{
				ein = this.obj.ErrorDePropiedad("Numero");
				if (ein != null)
				{
					this.errProv.SetError(this.txtNumero, ein.Message);
				}
				else
				{
					this.errProv.SetError(this.txtNumero, "");
				}
			}
			else if (e.PropertyName.Equals("Cargo"))
			{
				ein = this.obj.ErrorDePropiedad("Cargo");
				if (ein != null)
				{
					this.errProv.SetError(this.cbCargo, ein.Message);
				}
				else
				{
					this.errProv.SetError(this.cbCargo, "");
				}
			}
		}		
		#endregion
        #region IFichaCol members
        /// <summary>
        /// Crea una entidad nueva y la carga en el formulario.
        /// </summary>
        public void CrearNuevo()
        {
            // The entity belongs to no collection, and mColeccion is left as it was.
            Cargar(new ELicenciaOficial());
        }

        /// <summary>
        /// Carga una entidad pasándole al formulario la 
        /// colección y la posición que se encuentra.
        /// </summary>
        /// <param name="col">Colección de ELicenciasOficiales</param>
        /// <param name="pos">Posición de la entidad</param>
        public void Cargar(IColeccionVista col, Int32 pos)
        {
            if (col == null)
                throw new ArgumentNullException("Colección Licencia Oficial");
            mColeccion = col as EColeccion<ELicenciaOficial>;
            if (mColeccion == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ELicenciaOficial.");
            }
            Cargar(mColeccion[pos]);
        }

        /// <summary>
        /// Crea una entidad nueva en la colección indicada y la carga.
        /// </summary>
        /// <param name="col">Colección de licencias oficiales.</param>
        public void CrearNuevo(IEColeccion col)
        {
            if (col == null)
                throw new ArgumentNullException("Colección Licencia Oficial");
            mColeccion = col as EColeccion<ELicenciaOficial>;
            if (mColeccion == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ELicenciaOficial.");
            }
            // AddNew puts the row into the collection before editing; if the user cancels, Cancel
            // undoes it with CancelNew.
            obj = mColeccion.AddNew();
            Cargar(obj);
        }
        #endregion
		#region Windows Forms
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Código generado por el Diseñador de Windows Forms

		private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLicOficial));
      this.lblCodigo = new System.Windows.Forms.Label();
      this.lblTipo = new System.Windows.Forms.Label();
      this.lblNumero = new System.Windows.Forms.Label();
      this.lblCargo = new System.Windows.Forms.Label();
      this.cbCodigo = new System.Windows.Forms.ComboBox();
      this.bind = new System.Windows.Forms.BindingSource(this.components);
      this.txtNumero = new System.Windows.Forms.TextBox();
      this.cbCargo = new System.Windows.Forms.ComboBox();
      this.lblNombreTipo = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.dtpFechaCaducidad = new System.Windows.Forms.DateTimePicker();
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
      // lblCodigo
      // 
      this.lblCodigo.AutoSize = true;
      this.lblCodigo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCodigo.Location = new System.Drawing.Point(68, 36);
      this.lblCodigo.Name = "lblCodigo";
      this.lblCodigo.Size = new System.Drawing.Size(54, 18);
      this.lblCodigo.TabIndex = 0;
      this.lblCodigo.Text = "Código :";
      // 
      // lblTipo
      // 
      this.lblTipo.AutoSize = true;
      this.lblTipo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTipo.Location = new System.Drawing.Point(61, 72);
      this.lblTipo.Name = "lblTipo";
      this.lblTipo.Size = new System.Drawing.Size(61, 18);
      this.lblTipo.TabIndex = 1;
      this.lblTipo.Text = "Nombre :";
      // 
      // lblNumero
      // 
      this.lblNumero.AutoSize = true;
      this.lblNumero.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblNumero.Location = new System.Drawing.Point(60, 103);
      this.lblNumero.Name = "lblNumero";
      this.lblNumero.Size = new System.Drawing.Size(62, 18);
      this.lblNumero.TabIndex = 2;
      this.lblNumero.Text = "Número :";
      // 
      // lblCargo
      // 
      this.lblCargo.AutoSize = true;
      this.lblCargo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCargo.Location = new System.Drawing.Point(75, 144);
      this.lblCargo.Name = "lblCargo";
      this.lblCargo.Size = new System.Drawing.Size(47, 18);
      this.lblCargo.TabIndex = 3;
      this.lblCargo.Text = "Cargo :";
      // 
      // cbCodigo
      // 
      this.cbCodigo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.cbCodigo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Licencia", true, System.Windows.Forms.DataSourceUpdateMode.Never));
      this.cbCodigo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bind, "Licencia", true));
      this.cbCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbCodigo.FormattingEnabled = true;
      this.cbCodigo.Location = new System.Drawing.Point(128, 36);
      this.cbCodigo.Name = "cbCodigo";
      this.cbCodigo.Size = new System.Drawing.Size(134, 21);
      this.cbCodigo.TabIndex = 4;
      this.cbCodigo.SelectionChangeCommitted += new System.EventHandler(this.cbCodigo_SelectionChangeCommitted);
      // 
      // bind
      // 
      this.bind.DataSource = typeof(Negocio.ELicenciaOficial);
      // 
      // txtNumero
      // 
      this.txtNumero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtNumero.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Numero", true));
      this.txtNumero.Location = new System.Drawing.Point(128, 104);
      this.txtNumero.Name = "txtNumero";
      this.txtNumero.Size = new System.Drawing.Size(134, 20);
      this.txtNumero.TabIndex = 5;
      // 
      // cbCargo
      // 
      this.cbCargo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bind, "Cargo", true));
      this.cbCargo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbCargo.FormattingEnabled = true;
      this.cbCargo.Location = new System.Drawing.Point(128, 144);
      this.cbCargo.Name = "cbCargo";
      this.cbCargo.Size = new System.Drawing.Size(134, 21);
      this.cbCargo.TabIndex = 6;
      // 
      // lblNombreTipo
      // 
      this.lblNombreTipo.AutoSize = true;
      this.lblNombreTipo.Location = new System.Drawing.Point(128, 75);
      this.lblNombreTipo.Name = "lblNombreTipo";
      this.lblNombreTipo.Size = new System.Drawing.Size(37, 13);
      this.lblNombreTipo.TabIndex = 9;
      this.lblNombreTipo.Text = "_____";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(68, 185);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(129, 18);
      this.label1.TabIndex = 10;
      this.label1.Text = "Fecha de caducidad :";
      // 
      // dtpFechaCaducidad
      // 
      this.dtpFechaCaducidad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.dtpFechaCaducidad.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dtpFechaCaducidad.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bind, "FechaCaducidad", true));
      this.dtpFechaCaducidad.Location = new System.Drawing.Point(71, 206);
      this.dtpFechaCaducidad.Name = "dtpFechaCaducidad";
      this.dtpFechaCaducidad.Size = new System.Drawing.Size(204, 20);
      this.dtpFechaCaducidad.TabIndex = 11;
      // 
      // lblCancelar
      // 
      this.lblCancelar.AutoSize = true;
      this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCancelar.Location = new System.Drawing.Point(14, 314);
      this.lblCancelar.Name = "lblCancelar";
      this.lblCancelar.Size = new System.Drawing.Size(63, 18);
      this.lblCancelar.TabIndex = 99;
      this.lblCancelar.Text = "Cancelar :";
      // 
      // btCancelar
      // 
      this.btCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancelar.BackgroundImage")));
      this.btCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btCancelar.Location = new System.Drawing.Point(83, 305);
      this.btCancelar.Name = "btCancelar";
      this.btCancelar.Size = new System.Drawing.Size(44, 36);
      this.btCancelar.TabIndex = 98;
      this.btCancelar.UseVisualStyleBackColor = true;
      this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
      // 
      // lblDeshacer
      // 
      this.lblDeshacer.AutoSize = true;
      this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDeshacer.Location = new System.Drawing.Point(145, 260);
      this.lblDeshacer.Name = "lblDeshacer";
      this.lblDeshacer.Size = new System.Drawing.Size(67, 18);
      this.lblDeshacer.TabIndex = 97;
      this.lblDeshacer.Text = "Deshacer :";
      // 
      // btDeshacer
      // 
      this.btDeshacer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeshacer.BackgroundImage")));
      this.btDeshacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btDeshacer.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btDeshacer.Location = new System.Drawing.Point(218, 251);
      this.btDeshacer.Name = "btDeshacer";
      this.btDeshacer.Size = new System.Drawing.Size(44, 36);
      this.btDeshacer.TabIndex = 96;
      this.btDeshacer.UseVisualStyleBackColor = true;
      this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
      // 
      // lblAceptar
      // 
      this.lblAceptar.AutoSize = true;
      this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAceptar.Location = new System.Drawing.Point(14, 260);
      this.lblAceptar.Name = "lblAceptar";
      this.lblAceptar.Size = new System.Drawing.Size(64, 18);
      this.lblAceptar.TabIndex = 95;
      this.lblAceptar.Text = "Guardar :";
      // 
      // btGuardar
      // 
      this.btGuardar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGuardar.BackgroundImage")));
      this.btGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btGuardar.Location = new System.Drawing.Point(84, 251);
      this.btGuardar.Name = "btGuardar";
      this.btGuardar.Size = new System.Drawing.Size(44, 36);
      this.btGuardar.TabIndex = 94;
      this.btGuardar.UseVisualStyleBackColor = true;
      this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
      // 
      // errProv
      // 
      this.errProv.BlinkRate = 200;
      this.errProv.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
      this.errProv.ContainerControl = this;
      // 
      // FLicOficial
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.LightSteelBlue;
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.ClientSize = new System.Drawing.Size(296, 348);
      this.Controls.Add(this.lblCancelar);
      this.Controls.Add(this.btCancelar);
      this.Controls.Add(this.lblDeshacer);
      this.Controls.Add(this.btDeshacer);
      this.Controls.Add(this.lblAceptar);
      this.Controls.Add(this.btGuardar);
      this.Controls.Add(this.dtpFechaCaducidad);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.lblNombreTipo);
      this.Controls.Add(this.cbCargo);
      this.Controls.Add(this.txtNumero);
      this.Controls.Add(this.cbCodigo);
      this.Controls.Add(this.lblCargo);
      this.Controls.Add(this.lblNumero);
      this.Controls.Add(this.lblTipo);
      this.Controls.Add(this.lblCodigo);
      this.Name = "FLicOficial";
      this.Load += new System.EventHandler(this.FLicOficial_Load);
      ((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion
		#endregion

	}
}
