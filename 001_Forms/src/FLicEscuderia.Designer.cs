namespace Forms
{
	partial class FLicEscuderia
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLicEscuderia));
			this.lblNombreTipo = new System.Windows.Forms.Label();
			this.txtNumero = new System.Windows.Forms.TextBox();
			this.bind = new System.Windows.Forms.BindingSource(this.components);
			this.cbCodigo = new System.Windows.Forms.ComboBox();
			this.lblNumero = new System.Windows.Forms.Label();
			this.lblTipo = new System.Windows.Forms.Label();
			this.lblCodigo = new System.Windows.Forms.Label();
			this.dtpFechaCaducidad = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.lblCancelar = new System.Windows.Forms.Label();
			this.btCancelar = new System.Windows.Forms.Button();
			this.lblDeshacer = new System.Windows.Forms.Label();
			this.btDeshacer = new System.Windows.Forms.Button();
			this.lblAceptar = new System.Windows.Forms.Label();
			this.btGuardar = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
			this.SuspendLayout();
			// 
			// lblNombreTipo
			// 
			this.lblNombreTipo.AutoSize = true;
			this.lblNombreTipo.Location = new System.Drawing.Point(132, 79);
			this.lblNombreTipo.Name = "lblNombreTipo";
			this.lblNombreTipo.Size = new System.Drawing.Size(37, 13);
			this.lblNombreTipo.TabIndex = 15;
			this.lblNombreTipo.Text = "_____";
			// 
			// txtNumero
			// 
			this.txtNumero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNumero.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Numero", true));
			this.txtNumero.Location = new System.Drawing.Point(123, 110);
			this.txtNumero.Name = "txtNumero";
			this.txtNumero.Size = new System.Drawing.Size(143, 20);
			this.txtNumero.TabIndex = 14;
			// 
			// bind
			// 
			this.bind.DataSource = typeof(Negocio.ELicenciaEscuderia);
			// 
			// cbCodigo
			// 
			this.cbCodigo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bind, "Licencia", true));
			this.cbCodigo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Licencia", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.cbCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCodigo.FormattingEnabled = true;
			this.cbCodigo.Location = new System.Drawing.Point(123, 43);
			this.cbCodigo.Name = "cbCodigo";
			this.cbCodigo.Size = new System.Drawing.Size(143, 21);
			this.cbCodigo.TabIndex = 13;
			this.cbCodigo.SelectionChangeCommitted += new System.EventHandler(this.cbCodigo_SelectionChangeCommitted);
			// 
			// lblNumero
			// 
			this.lblNumero.AutoSize = true;
			this.lblNumero.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumero.Location = new System.Drawing.Point(55, 110);
			this.lblNumero.Name = "lblNumero";
			this.lblNumero.Size = new System.Drawing.Size(62, 18);
			this.lblNumero.TabIndex = 12;
			this.lblNumero.Text = "Número :";
			// 
			// lblTipo
			// 
			this.lblTipo.AutoSize = true;
			this.lblTipo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTipo.Location = new System.Drawing.Point(56, 76);
			this.lblTipo.Name = "lblTipo";
			this.lblTipo.Size = new System.Drawing.Size(61, 18);
			this.lblTipo.TabIndex = 11;
			this.lblTipo.Text = "Nombre :";
			// 
			// lblCodigo
			// 
			this.lblCodigo.AutoSize = true;
			this.lblCodigo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCodigo.Location = new System.Drawing.Point(63, 43);
			this.lblCodigo.Name = "lblCodigo";
			this.lblCodigo.Size = new System.Drawing.Size(54, 18);
			this.lblCodigo.TabIndex = 10;
			this.lblCodigo.Text = "Código :";
			// 
			// dtpFechaCaducidad
			// 
			this.dtpFechaCaducidad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.dtpFechaCaducidad.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFechaCaducidad.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bind, "FechaCaducidad", true));
			this.dtpFechaCaducidad.Location = new System.Drawing.Point(62, 175);
			this.dtpFechaCaducidad.Name = "dtpFechaCaducidad";
			this.dtpFechaCaducidad.Size = new System.Drawing.Size(204, 20);
			this.dtpFechaCaducidad.TabIndex = 19;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(59, 154);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(129, 18);
			this.label1.TabIndex = 18;
			this.label1.Text = "Fecha de caducidad :";
			// 
			// lblCancelar
			// 
			this.lblCancelar.AutoSize = true;
			this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCancelar.Location = new System.Drawing.Point(12, 280);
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
			this.btCancelar.Location = new System.Drawing.Point(81, 271);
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
			this.lblDeshacer.Location = new System.Drawing.Point(149, 224);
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
			this.btDeshacer.Location = new System.Drawing.Point(222, 215);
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
			this.lblAceptar.Location = new System.Drawing.Point(11, 224);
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
			this.btGuardar.Location = new System.Drawing.Point(81, 215);
			this.btGuardar.Name = "btGuardar";
			this.btGuardar.Size = new System.Drawing.Size(44, 36);
			this.btGuardar.TabIndex = 94;
			this.btGuardar.UseVisualStyleBackColor = true;
			this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
			// 
			// errProv
			// 
			this.errProv.ContainerControl = this;
			// 
			// FLicEscuderia
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(297, 325);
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
			this.Name = "FLicEscuderia";
			this.Text = "FLicEscuderia";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FLicEscuderia_FormClosed);
			this.Load += new System.EventHandler(this.FLicEscuderia_Load);
			((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Label lblNombreTipo;
		private System.Windows.Forms.TextBox txtNumero;
		private System.Windows.Forms.ComboBox cbCodigo;
		private System.Windows.Forms.Label lblNumero;
		private System.Windows.Forms.Label lblTipo;
		private System.Windows.Forms.Label lblCodigo;
		private System.Windows.Forms.DateTimePicker dtpFechaCaducidad;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.BindingSource bind;
		private System.Windows.Forms.Label lblCancelar;
		private System.Windows.Forms.Button btCancelar;
		private System.Windows.Forms.Label lblDeshacer;
		private System.Windows.Forms.Button btDeshacer;
		private System.Windows.Forms.Label lblAceptar;
		private System.Windows.Forms.Button btGuardar;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ErrorProvider errProv;
	}
}
