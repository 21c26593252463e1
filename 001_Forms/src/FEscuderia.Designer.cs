namespace Forms
{
	partial class FEscuderia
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEscuderia));
			this.lblNombre = new System.Windows.Forms.Label();
			this.txtNombre = new System.Windows.Forms.TextBox();
			this.lblTipo = new System.Windows.Forms.Label();
			this.cbTipo = new System.Windows.Forms.ComboBox();
			this.lblNombreContacto = new System.Windows.Forms.Label();
			this.txtNombreContacto = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.chkActivo = new System.Windows.Forms.CheckBox();
			this.lblDomicilio = new System.Windows.Forms.Label();
			this.txtDomicilio = new System.Windows.Forms.TextBox();
			this.lblCodigoPostal = new System.Windows.Forms.Label();
			this.txtCodigoPostal = new System.Windows.Forms.TextBox();
			this.lblLocalidad = new System.Windows.Forms.Label();
			this.txtLocalidad = new System.Windows.Forms.TextBox();
			this.lblProvincia = new System.Windows.Forms.Label();
			this.txtProvincia = new System.Windows.Forms.TextBox();
			this.lblPais = new System.Windows.Forms.Label();
			this.txtPais = new System.Windows.Forms.TextBox();
			this.lblTelefono = new System.Windows.Forms.Label();
			this.txtTelefono = new System.Windows.Forms.TextBox();
			this.lblMovil = new System.Windows.Forms.Label();
			this.txtMovil = new System.Windows.Forms.TextBox();
			this.lblFax = new System.Windows.Forms.Label();
			this.txtFax = new System.Windows.Forms.TextBox();
			this.lblWeb = new System.Windows.Forms.Label();
			this.txtWeb = new System.Windows.Forms.TextBox();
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
			this.bindDireccion = new System.Windows.Forms.BindingSource(this.components);
			this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindDireccion)).BeginInit();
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
			this.txtNombre.Size = new System.Drawing.Size(110, 20);
			this.txtNombre.TabIndex = 1;
			this.txtNombre.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblTipo
			// 
			this.lblTipo.AutoSize = true;
			this.lblTipo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTipo.Location = new System.Drawing.Point(5, 35);
			this.lblTipo.Name = "lblTipo";
			this.lblTipo.TabIndex = 2;
			this.lblTipo.Text = "Tipo :";
			// 
			// cbTipo
			// 
			this.cbTipo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbTipo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bind, "Tipo", true));
			this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTipo.FormattingEnabled = true;
			this.cbTipo.Location = new System.Drawing.Point(100, 35);
			this.cbTipo.Name = "cbTipo";
			this.cbTipo.Size = new System.Drawing.Size(110, 21);
			this.cbTipo.TabIndex = 3;
			// 
			// lblNombreContacto
			// 
			this.lblNombreContacto.AutoSize = true;
			this.lblNombreContacto.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombreContacto.Location = new System.Drawing.Point(5, 60);
			this.lblNombreContacto.Name = "lblNombreContacto";
			this.lblNombreContacto.TabIndex = 4;
			this.lblNombreContacto.Text = "Contacto :";
			// 
			// txtNombreContacto
			// 
			this.txtNombreContacto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNombreContacto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "NombreContacto", true));
			this.txtNombreContacto.Location = new System.Drawing.Point(100, 60);
			this.txtNombreContacto.Name = "txtNombreContacto";
			this.txtNombreContacto.Size = new System.Drawing.Size(110, 20);
			this.txtNombreContacto.TabIndex = 5;
			this.txtNombreContacto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEmail.Location = new System.Drawing.Point(5, 85);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.TabIndex = 6;
			this.lblEmail.Text = "E-mail :";
			// 
			// txtEmail
			// 
			this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Email", true));
			this.txtEmail.Location = new System.Drawing.Point(100, 85);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(110, 20);
			this.txtEmail.TabIndex = 7;
			this.txtEmail.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkActivo
			// 
			this.chkActivo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chkActivo.Location = new System.Drawing.Point(100, 110);
			this.chkActivo.Name = "chkActivo";
			this.chkActivo.Size = new System.Drawing.Size(80, 20);
			this.chkActivo.TabIndex = 8;
			this.chkActivo.Text = "Activo";
			this.chkActivo.UseVisualStyleBackColor = true;
			this.chkActivo.Click += new System.EventHandler(this.chkActivo_Click);
			// 
			// lblDomicilio
			// 
			this.lblDomicilio.AutoSize = true;
			this.lblDomicilio.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDomicilio.Location = new System.Drawing.Point(228, 10);
			this.lblDomicilio.Name = "lblDomicilio";
			this.lblDomicilio.TabIndex = 9;
			this.lblDomicilio.Text = "Domicilio :";
			// 
			// txtDomicilio
			// 
			this.txtDomicilio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDomicilio.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Domicilio", true));
			this.txtDomicilio.Location = new System.Drawing.Point(313, 10);
			this.txtDomicilio.Name = "txtDomicilio";
			this.txtDomicilio.Size = new System.Drawing.Size(115, 20);
			this.txtDomicilio.TabIndex = 10;
			this.txtDomicilio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblCodigoPostal
			// 
			this.lblCodigoPostal.AutoSize = true;
			this.lblCodigoPostal.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCodigoPostal.Location = new System.Drawing.Point(228, 35);
			this.lblCodigoPostal.Name = "lblCodigoPostal";
			this.lblCodigoPostal.TabIndex = 11;
			this.lblCodigoPostal.Text = "C. Postal :";
			// 
			// txtCodigoPostal
			// 
			this.txtCodigoPostal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCodigoPostal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "CodigoPostal", true));
			this.txtCodigoPostal.Location = new System.Drawing.Point(313, 35);
			this.txtCodigoPostal.Name = "txtCodigoPostal";
			this.txtCodigoPostal.Size = new System.Drawing.Size(115, 20);
			this.txtCodigoPostal.TabIndex = 12;
			this.txtCodigoPostal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLocalidad
			// 
			this.lblLocalidad.AutoSize = true;
			this.lblLocalidad.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLocalidad.Location = new System.Drawing.Point(228, 60);
			this.lblLocalidad.Name = "lblLocalidad";
			this.lblLocalidad.TabIndex = 13;
			this.lblLocalidad.Text = "Localidad :";
			// 
			// txtLocalidad
			// 
			this.txtLocalidad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocalidad.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Localidad", true));
			this.txtLocalidad.Location = new System.Drawing.Point(313, 60);
			this.txtLocalidad.Name = "txtLocalidad";
			this.txtLocalidad.Size = new System.Drawing.Size(115, 20);
			this.txtLocalidad.TabIndex = 14;
			this.txtLocalidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblProvincia
			// 
			this.lblProvincia.AutoSize = true;
			this.lblProvincia.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProvincia.Location = new System.Drawing.Point(228, 85);
			this.lblProvincia.Name = "lblProvincia";
			this.lblProvincia.TabIndex = 15;
			this.lblProvincia.Text = "Provincia :";
			// 
			// txtProvincia
			// 
			this.txtProvincia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProvincia.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Provincia", true));
			this.txtProvincia.Location = new System.Drawing.Point(313, 85);
			this.txtProvincia.Name = "txtProvincia";
			this.txtProvincia.Size = new System.Drawing.Size(115, 20);
			this.txtProvincia.TabIndex = 16;
			this.txtProvincia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblPais
			// 
			this.lblPais.AutoSize = true;
			this.lblPais.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPais.Location = new System.Drawing.Point(228, 110);
			this.lblPais.Name = "lblPais";
			this.lblPais.TabIndex = 17;
			this.lblPais.Text = "País :";
			// 
			// txtPais
			// 
			this.txtPais.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPais.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Pais", true));
			this.txtPais.Location = new System.Drawing.Point(313, 110);
			this.txtPais.Name = "txtPais";
			this.txtPais.Size = new System.Drawing.Size(115, 20);
			this.txtPais.TabIndex = 18;
			this.txtPais.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblTelefono
			// 
			this.lblTelefono.AutoSize = true;
			this.lblTelefono.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTelefono.Location = new System.Drawing.Point(228, 135);
			this.lblTelefono.Name = "lblTelefono";
			this.lblTelefono.TabIndex = 19;
			this.lblTelefono.Text = "Teléfono :";
			// 
			// txtTelefono
			// 
			this.txtTelefono.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTelefono.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Telefono", true));
			this.txtTelefono.Location = new System.Drawing.Point(313, 135);
			this.txtTelefono.Name = "txtTelefono";
			this.txtTelefono.Size = new System.Drawing.Size(115, 20);
			this.txtTelefono.TabIndex = 20;
			this.txtTelefono.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMovil
			// 
			this.lblMovil.AutoSize = true;
			this.lblMovil.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMovil.Location = new System.Drawing.Point(228, 160);
			this.lblMovil.Name = "lblMovil";
			this.lblMovil.TabIndex = 21;
			this.lblMovil.Text = "Móvil :";
			// 
			// txtMovil
			// 
			this.txtMovil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMovil.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Movil", true));
			this.txtMovil.Location = new System.Drawing.Point(313, 160);
			this.txtMovil.Name = "txtMovil";
			this.txtMovil.Size = new System.Drawing.Size(115, 20);
			this.txtMovil.TabIndex = 22;
			this.txtMovil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFax
			// 
			this.lblFax.AutoSize = true;
			this.lblFax.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFax.Location = new System.Drawing.Point(228, 185);
			this.lblFax.Name = "lblFax";
			this.lblFax.TabIndex = 23;
			this.lblFax.Text = "Fax :";
			// 
			// txtFax
			// 
			this.txtFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Fax", true));
			this.txtFax.Location = new System.Drawing.Point(313, 185);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(115, 20);
			this.txtFax.TabIndex = 24;
			this.txtFax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWeb
			// 
			this.lblWeb.AutoSize = true;
			this.lblWeb.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWeb.Location = new System.Drawing.Point(228, 210);
			this.lblWeb.Name = "lblWeb";
			this.lblWeb.TabIndex = 25;
			this.lblWeb.Text = "Web :";
			// 
			// txtWeb
			// 
			this.txtWeb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWeb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Web", true));
			this.txtWeb.Location = new System.Drawing.Point(313, 210);
			this.txtWeb.Name = "txtWeb";
			this.txtWeb.Size = new System.Drawing.Size(115, 20);
			this.txtWeb.TabIndex = 26;
			this.txtWeb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLogo
			// 
			this.lblLogo.AutoSize = true;
			this.lblLogo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLogo.Location = new System.Drawing.Point(5, 245);
			this.lblLogo.Name = "lblLogo";
			this.lblLogo.TabIndex = 27;
			this.lblLogo.Text = "Logo :";
			// 
			// pbLogo
			// 
			this.pbLogo.BackColor = System.Drawing.Color.LightSlateGray;
			this.pbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbLogo.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bind, "Logo", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.pbLogo.Location = new System.Drawing.Point(100, 245);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size(120, 100);
			this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbLogo.TabIndex = 28;
			this.pbLogo.TabStop = false;
			// 
			// btLogo
			// 
			this.btLogo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btLogo.Location = new System.Drawing.Point(100, 350);
			this.btLogo.Name = "btLogo";
			this.btLogo.Size = new System.Drawing.Size(120, 23);
			this.btLogo.TabIndex = 29;
			this.btLogo.Text = "Examinar...";
			this.btLogo.UseVisualStyleBackColor = true;
			this.btLogo.Click += new System.EventHandler(this.btLogo_Click);
			// 
			// lblAceptar
			// 
			this.lblAceptar.AutoSize = true;
			this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAceptar.Location = new System.Drawing.Point(5, 394);
			this.lblAceptar.Name = "lblAceptar";
			this.lblAceptar.TabIndex = 30;
			this.lblAceptar.Text = "Guardar :";
			// 
			// btGuardar
			// 
			this.btGuardar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGuardar.BackgroundImage")));
			this.btGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btGuardar.Location = new System.Drawing.Point(85, 385);
			this.btGuardar.Name = "btGuardar";
			this.btGuardar.Size = new System.Drawing.Size(44, 36);
			this.btGuardar.TabIndex = 31;
			this.btGuardar.UseVisualStyleBackColor = true;
			this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
			// 
			// lblDeshacer
			// 
			this.lblDeshacer.AutoSize = true;
			this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDeshacer.Location = new System.Drawing.Point(145, 394);
			this.lblDeshacer.Name = "lblDeshacer";
			this.lblDeshacer.TabIndex = 32;
			this.lblDeshacer.Text = "Deshacer :";
			// 
			// btDeshacer
			// 
			this.btDeshacer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeshacer.BackgroundImage")));
			this.btDeshacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btDeshacer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDeshacer.Location = new System.Drawing.Point(230, 385);
			this.btDeshacer.Name = "btDeshacer";
			this.btDeshacer.Size = new System.Drawing.Size(44, 36);
			this.btDeshacer.TabIndex = 33;
			this.btDeshacer.UseVisualStyleBackColor = true;
			this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
			// 
			// lblCancelar
			// 
			this.lblCancelar.AutoSize = true;
			this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCancelar.Location = new System.Drawing.Point(290, 394);
			this.lblCancelar.Name = "lblCancelar";
			this.lblCancelar.TabIndex = 34;
			this.lblCancelar.Text = "Cancelar :";
			// 
			// btCancelar
			// 
			this.btCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancelar.BackgroundImage")));
			this.btCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancelar.Location = new System.Drawing.Point(375, 385);
			this.btCancelar.Name = "btCancelar";
			this.btCancelar.Size = new System.Drawing.Size(44, 36);
			this.btCancelar.TabIndex = 35;
			this.btCancelar.UseVisualStyleBackColor = true;
			this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
			// 
			// bind
			// 
			this.bind.DataSource = typeof(Negocio.EEscuderia);
			// 
			// bindDireccion
			// 
			this.bindDireccion.DataSource = typeof(Negocio.EDireccion);
			// 
			// errProv
			// 
			this.errProv.ContainerControl = this;
			// 
			// FEscuderia
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(445, 430);
			this.Controls.Add(this.btCancelar);
			this.Controls.Add(this.lblCancelar);
			this.Controls.Add(this.btDeshacer);
			this.Controls.Add(this.lblDeshacer);
			this.Controls.Add(this.btGuardar);
			this.Controls.Add(this.lblAceptar);
			this.Controls.Add(this.btLogo);
			this.Controls.Add(this.pbLogo);
			this.Controls.Add(this.lblLogo);
			this.Controls.Add(this.txtWeb);
			this.Controls.Add(this.lblWeb);
			this.Controls.Add(this.txtFax);
			this.Controls.Add(this.lblFax);
			this.Controls.Add(this.txtMovil);
			this.Controls.Add(this.lblMovil);
			this.Controls.Add(this.txtTelefono);
			this.Controls.Add(this.lblTelefono);
			this.Controls.Add(this.txtPais);
			this.Controls.Add(this.lblPais);
			this.Controls.Add(this.txtProvincia);
			this.Controls.Add(this.lblProvincia);
			this.Controls.Add(this.txtLocalidad);
			this.Controls.Add(this.lblLocalidad);
			this.Controls.Add(this.txtCodigoPostal);
			this.Controls.Add(this.lblCodigoPostal);
			this.Controls.Add(this.txtDomicilio);
			this.Controls.Add(this.lblDomicilio);
			this.Controls.Add(this.chkActivo);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.txtNombreContacto);
			this.Controls.Add(this.lblNombreContacto);
			this.Controls.Add(this.cbTipo);
			this.Controls.Add(this.lblTipo);
			this.Controls.Add(this.txtNombre);
			this.Controls.Add(this.lblNombre);
			this.Name = "FEscuderia";
			this.Text = "Escudería";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FEscuderia_FormClosed);
			this.Load += new System.EventHandler(this.FEscuderia_Load);
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindDireccion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.TextBox txtNombre;
		private System.Windows.Forms.Label lblTipo;
		private System.Windows.Forms.ComboBox cbTipo;
		private System.Windows.Forms.Label lblNombreContacto;
		private System.Windows.Forms.TextBox txtNombreContacto;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.CheckBox chkActivo;
		private System.Windows.Forms.Label lblDomicilio;
		private System.Windows.Forms.TextBox txtDomicilio;
		private System.Windows.Forms.Label lblCodigoPostal;
		private System.Windows.Forms.TextBox txtCodigoPostal;
		private System.Windows.Forms.Label lblLocalidad;
		private System.Windows.Forms.TextBox txtLocalidad;
		private System.Windows.Forms.Label lblProvincia;
		private System.Windows.Forms.TextBox txtProvincia;
		private System.Windows.Forms.Label lblPais;
		private System.Windows.Forms.TextBox txtPais;
		private System.Windows.Forms.Label lblTelefono;
		private System.Windows.Forms.TextBox txtTelefono;
		private System.Windows.Forms.Label lblMovil;
		private System.Windows.Forms.TextBox txtMovil;
		private System.Windows.Forms.Label lblFax;
		private System.Windows.Forms.TextBox txtFax;
		private System.Windows.Forms.Label lblWeb;
		private System.Windows.Forms.TextBox txtWeb;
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
		private System.Windows.Forms.BindingSource bindDireccion;
		private System.Windows.Forms.ErrorProvider errProv;
	}
}
