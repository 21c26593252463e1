namespace Forms
{
	partial class FRally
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRally));
			this.lblNombre = new System.Windows.Forms.Label();
			this.txtNombre = new System.Windows.Forms.TextBox();
			this.lblAlias = new System.Windows.Forms.Label();
			this.txtAlias = new System.Windows.Forms.TextBox();
			this.lblOrganizador = new System.Windows.Forms.Label();
			this.txtOrganizador = new System.Windows.Forms.TextBox();
			this.lblEscuderiaOrganiza = new System.Windows.Forms.Label();
			this.txtEscuderiaOrganiza = new System.Windows.Forms.TextBox();
			this.btEscuderia = new System.Windows.Forms.Button();
			this.lblLocalidad = new System.Windows.Forms.Label();
			this.txtLocalidad = new System.Windows.Forms.TextBox();
			this.lblProvincia = new System.Windows.Forms.Label();
			this.txtProvincia = new System.Windows.Forms.TextBox();
			this.lblFechaComienzo = new System.Windows.Forms.Label();
			this.dtpFechaComienzo = new System.Windows.Forms.DateTimePicker();
			this.lblFechaFin = new System.Windows.Forms.Label();
			this.dtpFechaFin = new System.Windows.Forms.DateTimePicker();
			this.lblCoeficiente = new System.Windows.Forms.Label();
			this.txtCoeficiente = new System.Windows.Forms.TextBox();
			this.chkActivo = new System.Windows.Forms.CheckBox();
			this.chkEstaCerrada = new System.Windows.Forms.CheckBox();
			this.lblLogo = new System.Windows.Forms.Label();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.btLogo = new System.Windows.Forms.Button();
			this.lblAceptar = new System.Windows.Forms.Label();
			this.btGuardar = new System.Windows.Forms.Button();
			this.lblDeshacer = new System.Windows.Forms.Label();
			this.btDeshacer = new System.Windows.Forms.Button();
			this.lblCancelar = new System.Windows.Forms.Label();
			this.btCancelar = new System.Windows.Forms.Button();
			this.bind = new System.Windows.Forms.BindingSource(this.components);
			this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
			this.SuspendLayout();
			// 
			// lblNombre
			// 
			this.lblNombre.AutoSize = true;
			this.lblNombre.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.Location = new System.Drawing.Point(5, 10);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.TabIndex = 0;
			this.lblNombre.Text = "Nombre :";
			// 
			// txtNombre
			// 
			this.txtNombre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNombre.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Nombre", true));
			this.txtNombre.Location = new System.Drawing.Point(100, 10);
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(122, 20);
			this.txtNombre.TabIndex = 1;
			this.txtNombre.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblAlias
			// 
			this.lblAlias.AutoSize = true;
			this.lblAlias.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAlias.Location = new System.Drawing.Point(5, 35);
			this.lblAlias.Name = "lblAlias";
			this.lblAlias.TabIndex = 2;
			this.lblAlias.Text = "Alias :";
			// 
			// txtAlias
			// 
			this.txtAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAlias.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Alias", true));
			this.txtAlias.Location = new System.Drawing.Point(100, 35);
			this.txtAlias.Name = "txtAlias";
			this.txtAlias.Size = new System.Drawing.Size(122, 20);
			this.txtAlias.TabIndex = 3;
			this.txtAlias.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblOrganizador
			// 
			this.lblOrganizador.AutoSize = true;
			this.lblOrganizador.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOrganizador.Location = new System.Drawing.Point(5, 60);
			this.lblOrganizador.Name = "lblOrganizador";
			this.lblOrganizador.TabIndex = 4;
			this.lblOrganizador.Text = "Organizador :";
			// 
			// txtOrganizador
			// 
			this.txtOrganizador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOrganizador.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Organizador", true));
			this.txtOrganizador.Location = new System.Drawing.Point(100, 60);
			this.txtOrganizador.Name = "txtOrganizador";
			this.txtOrganizador.Size = new System.Drawing.Size(122, 20);
			this.txtOrganizador.TabIndex = 5;
			this.txtOrganizador.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblEscuderiaOrganiza
			// 
			this.lblEscuderiaOrganiza.AutoSize = true;
			this.lblEscuderiaOrganiza.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEscuderiaOrganiza.Location = new System.Drawing.Point(5, 85);
			this.lblEscuderiaOrganiza.Name = "lblEscuderiaOrganiza";
			this.lblEscuderiaOrganiza.TabIndex = 6;
			this.lblEscuderiaOrganiza.Text = "Escudería :";
			// 
			// txtEscuderiaOrganiza
			// 
			this.txtEscuderiaOrganiza.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEscuderiaOrganiza.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "EscuderiaOrganiza", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.txtEscuderiaOrganiza.Location = new System.Drawing.Point(100, 85);
			this.txtEscuderiaOrganiza.ReadOnly = true;
			this.txtEscuderiaOrganiza.Name = "txtEscuderiaOrganiza";
			this.txtEscuderiaOrganiza.Size = new System.Drawing.Size(92, 20);
			this.txtEscuderiaOrganiza.TabIndex = 7;
			this.txtEscuderiaOrganiza.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btEscuderia
			// 
			this.btEscuderia.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btEscuderia.Location = new System.Drawing.Point(194, 84);
			this.btEscuderia.Name = "btEscuderia";
			this.btEscuderia.Size = new System.Drawing.Size(28, 22);
			this.btEscuderia.TabIndex = 8;
			this.btEscuderia.Text = "...";
			this.btEscuderia.UseVisualStyleBackColor = true;
			this.btEscuderia.Click += new System.EventHandler(this.btEscuderia_Click);
			// 
			// lblLocalidad
			// 
			this.lblLocalidad.AutoSize = true;
			this.lblLocalidad.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLocalidad.Location = new System.Drawing.Point(5, 110);
			this.lblLocalidad.Name = "lblLocalidad";
			this.lblLocalidad.TabIndex = 9;
			this.lblLocalidad.Text = "Localidad :";
			// 
			// txtLocalidad
			// 
			this.txtLocalidad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocalidad.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Localidad", true));
			this.txtLocalidad.Location = new System.Drawing.Point(100, 110);
			this.txtLocalidad.Name = "txtLocalidad";
			this.txtLocalidad.Size = new System.Drawing.Size(122, 20);
			this.txtLocalidad.TabIndex = 10;
			this.txtLocalidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblProvincia
			// 
			this.lblProvincia.AutoSize = true;
			this.lblProvincia.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProvincia.Location = new System.Drawing.Point(5, 135);
			this.lblProvincia.Name = "lblProvincia";
			this.lblProvincia.TabIndex = 11;
			this.lblProvincia.Text = "Provincia :";
			// 
			// txtProvincia
			// 
			this.txtProvincia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProvincia.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Provincia", true));
			this.txtProvincia.Location = new System.Drawing.Point(100, 135);
			this.txtProvincia.Name = "txtProvincia";
			this.txtProvincia.Size = new System.Drawing.Size(122, 20);
			this.txtProvincia.TabIndex = 12;
			this.txtProvincia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFechaComienzo
			// 
			this.lblFechaComienzo.AutoSize = true;
			this.lblFechaComienzo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFechaComienzo.Location = new System.Drawing.Point(5, 160);
			this.lblFechaComienzo.Name = "lblFechaComienzo";
			this.lblFechaComienzo.TabIndex = 13;
			this.lblFechaComienzo.Text = "Comienzo :";
			// 
			// dtpFechaComienzo
			// 
			this.dtpFechaComienzo.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bind, "FechaComienzo", true));
			this.dtpFechaComienzo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFechaComienzo.Location = new System.Drawing.Point(100, 160);
			this.dtpFechaComienzo.Name = "dtpFechaComienzo";
			this.dtpFechaComienzo.Size = new System.Drawing.Size(122, 20);
			this.dtpFechaComienzo.TabIndex = 14;
			// 
			// lblFechaFin
			// 
			this.lblFechaFin.AutoSize = true;
			this.lblFechaFin.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFechaFin.Location = new System.Drawing.Point(5, 185);
			this.lblFechaFin.Name = "lblFechaFin";
			this.lblFechaFin.TabIndex = 15;
			this.lblFechaFin.Text = "Fin :";
			// 
			// dtpFechaFin
			// 
			this.dtpFechaFin.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bind, "FechaFin", true));
			this.dtpFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFechaFin.Location = new System.Drawing.Point(100, 185);
			this.dtpFechaFin.Name = "dtpFechaFin";
			this.dtpFechaFin.Size = new System.Drawing.Size(122, 20);
			this.dtpFechaFin.TabIndex = 16;
			// 
			// lblCoeficiente
			// 
			this.lblCoeficiente.AutoSize = true;
			this.lblCoeficiente.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCoeficiente.Location = new System.Drawing.Point(5, 210);
			this.lblCoeficiente.Name = "lblCoeficiente";
			this.lblCoeficiente.TabIndex = 17;
			this.lblCoeficiente.Text = "Coeficiente :";
			// 
			// txtCoeficiente
			// 
			this.txtCoeficiente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCoeficiente.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Coeficiente", true));
			this.txtCoeficiente.Location = new System.Drawing.Point(100, 210);
			this.txtCoeficiente.Name = "txtCoeficiente";
			this.txtCoeficiente.Size = new System.Drawing.Size(60, 20);
			this.txtCoeficiente.TabIndex = 18;
			this.txtCoeficiente.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkActivo
			// 
			this.chkActivo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chkActivo.Location = new System.Drawing.Point(100, 235);
			this.chkActivo.Name = "chkActivo";
			this.chkActivo.Size = new System.Drawing.Size(60, 20);
			this.chkActivo.TabIndex = 19;
			this.chkActivo.Text = "Activa";
			this.chkActivo.UseVisualStyleBackColor = true;
			this.chkActivo.Click += new System.EventHandler(this.chkActivo_Click);
			// 
			// chkEstaCerrada
			// 
			this.chkEstaCerrada.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chkEstaCerrada.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bind, "EstaCerrada", true));
			this.chkEstaCerrada.Enabled = false;
			this.chkEstaCerrada.Location = new System.Drawing.Point(162, 235);
			this.chkEstaCerrada.Name = "chkEstaCerrada";
			this.chkEstaCerrada.Size = new System.Drawing.Size(65, 20);
			this.chkEstaCerrada.TabIndex = 20;
			this.chkEstaCerrada.Text = "Cerrada";
			this.chkEstaCerrada.UseVisualStyleBackColor = true;
			// 
			// lblLogo
			// 
			this.lblLogo.AutoSize = true;
			this.lblLogo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLogo.Location = new System.Drawing.Point(228, 10);
			this.lblLogo.Name = "lblLogo";
			this.lblLogo.TabIndex = 21;
			this.lblLogo.Text = "Logo :";
			// 
			// pbLogo
			// 
			this.pbLogo.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bind, "Logo", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.pbLogo.BackColor = System.Drawing.Color.LightSlateGray;
			this.pbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbLogo.Location = new System.Drawing.Point(313, 10);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size(110, 100);
			this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbLogo.TabIndex = 22;
			this.pbLogo.TabStop = false;
			// 
			// btLogo
			// 
			this.btLogo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btLogo.Location = new System.Drawing.Point(313, 115);
			this.btLogo.Name = "btLogo";
			this.btLogo.Size = new System.Drawing.Size(110, 25);
			this.btLogo.TabIndex = 23;
			this.btLogo.Text = "Examinar...";
			this.btLogo.UseVisualStyleBackColor = true;
			this.btLogo.Click += new System.EventHandler(this.btLogo_Click);
			// 
			// lblAceptar
			// 
			this.lblAceptar.AutoSize = true;
			this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAceptar.Location = new System.Drawing.Point(5, 279);
			this.lblAceptar.Name = "lblAceptar";
			this.lblAceptar.TabIndex = 24;
			this.lblAceptar.Text = "Guardar :";
			// 
			// btGuardar
			// 
			this.btGuardar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGuardar.BackgroundImage")));
			this.btGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btGuardar.Location = new System.Drawing.Point(75, 270);
			this.btGuardar.Name = "btGuardar";
			this.btGuardar.Size = new System.Drawing.Size(44, 36);
			this.btGuardar.TabIndex = 25;
			this.btGuardar.UseVisualStyleBackColor = true;
			this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
			// 
			// lblDeshacer
			// 
			this.lblDeshacer.AutoSize = true;
			this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDeshacer.Location = new System.Drawing.Point(145, 278);
			this.lblDeshacer.Name = "lblDeshacer";
			this.lblDeshacer.TabIndex = 26;
			this.lblDeshacer.Text = "Deshacer :";
			// 
			// btDeshacer
			// 
			this.btDeshacer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeshacer.BackgroundImage")));
			this.btDeshacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btDeshacer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDeshacer.Location = new System.Drawing.Point(218, 270);
			this.btDeshacer.Name = "btDeshacer";
			this.btDeshacer.Size = new System.Drawing.Size(44, 36);
			this.btDeshacer.TabIndex = 27;
			this.btDeshacer.UseVisualStyleBackColor = true;
			this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
			// 
			// lblCancelar
			// 
			this.lblCancelar.AutoSize = true;
			this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCancelar.Location = new System.Drawing.Point(290, 279);
			this.lblCancelar.Name = "lblCancelar";
			this.lblCancelar.TabIndex = 28;
			this.lblCancelar.Text = "Cancelar :";
			// 
			// btCancelar
			// 
			this.btCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancelar.BackgroundImage")));
			this.btCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancelar.Location = new System.Drawing.Point(360, 270);
			this.btCancelar.Name = "btCancelar";
			this.btCancelar.Size = new System.Drawing.Size(44, 36);
			this.btCancelar.TabIndex = 29;
			this.btCancelar.UseVisualStyleBackColor = true;
			this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
			// 
			// bind
			// 
			this.bind.DataSource = typeof(Negocio.ERally);
			// 
			// errProv
			// 
			this.errProv.ContainerControl = this;
			// 
			// FRally
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(445, 320);
			this.Controls.Add(this.btCancelar);
			this.Controls.Add(this.lblCancelar);
			this.Controls.Add(this.btDeshacer);
			this.Controls.Add(this.lblDeshacer);
			this.Controls.Add(this.btGuardar);
			this.Controls.Add(this.lblAceptar);
			this.Controls.Add(this.btLogo);
			this.Controls.Add(this.pbLogo);
			this.Controls.Add(this.lblLogo);
			this.Controls.Add(this.chkEstaCerrada);
			this.Controls.Add(this.chkActivo);
			this.Controls.Add(this.txtCoeficiente);
			this.Controls.Add(this.lblCoeficiente);
			this.Controls.Add(this.dtpFechaFin);
			this.Controls.Add(this.lblFechaFin);
			this.Controls.Add(this.dtpFechaComienzo);
			this.Controls.Add(this.lblFechaComienzo);
			this.Controls.Add(this.txtProvincia);
			this.Controls.Add(this.lblProvincia);
			this.Controls.Add(this.txtLocalidad);
			this.Controls.Add(this.lblLocalidad);
			this.Controls.Add(this.btEscuderia);
			this.Controls.Add(this.txtEscuderiaOrganiza);
			this.Controls.Add(this.lblEscuderiaOrganiza);
			this.Controls.Add(this.txtOrganizador);
			this.Controls.Add(this.lblOrganizador);
			this.Controls.Add(this.txtAlias);
			this.Controls.Add(this.lblAlias);
			this.Controls.Add(this.txtNombre);
			this.Controls.Add(this.lblNombre);
			this.Name = "FRally";
			this.Text = "Rally";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FRally_FormClosed);
			this.Load += new System.EventHandler(this.FRally_Load);
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.TextBox txtNombre;
		private System.Windows.Forms.Label lblAlias;
		private System.Windows.Forms.TextBox txtAlias;
		private System.Windows.Forms.Label lblOrganizador;
		private System.Windows.Forms.TextBox txtOrganizador;
		private System.Windows.Forms.Label lblEscuderiaOrganiza;
		private System.Windows.Forms.TextBox txtEscuderiaOrganiza;
		private System.Windows.Forms.Button btEscuderia;
		private System.Windows.Forms.Label lblLocalidad;
		private System.Windows.Forms.TextBox txtLocalidad;
		private System.Windows.Forms.Label lblProvincia;
		private System.Windows.Forms.TextBox txtProvincia;
		private System.Windows.Forms.Label lblFechaComienzo;
		private System.Windows.Forms.DateTimePicker dtpFechaComienzo;
		private System.Windows.Forms.Label lblFechaFin;
		private System.Windows.Forms.DateTimePicker dtpFechaFin;
		private System.Windows.Forms.Label lblCoeficiente;
		private System.Windows.Forms.TextBox txtCoeficiente;
		private System.Windows.Forms.CheckBox chkActivo;
		private System.Windows.Forms.CheckBox chkEstaCerrada;
		private System.Windows.Forms.Label lblLogo;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Button btLogo;
		private System.Windows.Forms.Label lblAceptar;
		private System.Windows.Forms.Button btGuardar;
		private System.Windows.Forms.Label lblDeshacer;
		private System.Windows.Forms.Button btDeshacer;
		private System.Windows.Forms.Label lblCancelar;
		private System.Windows.Forms.Button btCancelar;
		private System.Windows.Forms.BindingSource bind;
		private System.Windows.Forms.ErrorProvider errProv;
	}
}
