namespace Forms
{
	partial class FCopiloto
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCopiloto));
			this.lblNif = new System.Windows.Forms.Label();
			this.txtNif = new System.Windows.Forms.TextBox();
			this.lblNombre = new System.Windows.Forms.Label();
			this.txtNombre = new System.Windows.Forms.TextBox();
			this.lblApellidos = new System.Windows.Forms.Label();
			this.txtApellidos = new System.Windows.Forms.TextBox();
			this.lblFechaNacimiento = new System.Windows.Forms.Label();
			this.dtpFechaNacimiento = new System.Windows.Forms.DateTimePicker();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblEscuderia = new System.Windows.Forms.Label();
			this.txtEscuderia = new System.Windows.Forms.TextBox();
			this.btEscuderia = new System.Windows.Forms.Button();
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
			this.lblFoto = new System.Windows.Forms.Label();
			this.pbFoto = new System.Windows.Forms.PictureBox();
			this.btFoto = new System.Windows.Forms.Button();
			this.lblAceptar = new System.Windows.Forms.Label();
			this.btGuardar = new System.Windows.Forms.Button();
			this.lblDeshacer = new System.Windows.Forms.Label();
			this.btDeshacer = new System.Windows.Forms.Button();
			this.lblCancelar = new System.Windows.Forms.Label();
			this.btCancelar = new System.Windows.Forms.Button();
			this.bind = new System.Windows.Forms.BindingSource(this.components);
			this.bindDireccion = new System.Windows.Forms.BindingSource(this.components);
			this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pbFoto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindDireccion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
			this.SuspendLayout();
			// 
			// lblNif
			// 
			this.lblNif.AutoSize = true;
			this.lblNif.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNif.Location = new System.Drawing.Point(5, 10);
			this.lblNif.Name = "lblNif";
			this.lblNif.TabIndex = 0;
			this.lblNif.Text = "Nif :";
			// 
			// txtNif
			// 
			this.txtNif.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNif.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Nif", true));
			this.txtNif.Location = new System.Drawing.Point(100, 10);
			this.txtNif.Name = "txtNif";
			this.txtNif.Size = new System.Drawing.Size(110, 20);
			this.txtNif.TabIndex = 1;
			this.txtNif.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNombre
			// 
			this.lblNombre.AutoSize = true;
			this.lblNombre.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.Location = new System.Drawing.Point(5, 35);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.TabIndex = 2;
			this.lblNombre.Text = "Nombre :";
			// 
			// txtNombre
			// 
			this.txtNombre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNombre.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Nombre", true));
			this.txtNombre.Location = new System.Drawing.Point(100, 35);
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(110, 20);
			this.txtNombre.TabIndex = 3;
			this.txtNombre.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblApellidos
			// 
			this.lblApellidos.AutoSize = true;
			this.lblApellidos.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblApellidos.Location = new System.Drawing.Point(5, 60);
			this.lblApellidos.Name = "lblApellidos";
			this.lblApellidos.TabIndex = 4;
			this.lblApellidos.Text = "Apellidos :";
			// 
			// txtApellidos
			// 
			this.txtApellidos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtApellidos.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Apellidos", true));
			this.txtApellidos.Location = new System.Drawing.Point(100, 60);
			this.txtApellidos.Name = "txtApellidos";
			this.txtApellidos.Size = new System.Drawing.Size(110, 20);
			this.txtApellidos.TabIndex = 5;
			this.txtApellidos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFechaNacimiento
			// 
			this.lblFechaNacimiento.AutoSize = true;
			this.lblFechaNacimiento.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFechaNacimiento.Location = new System.Drawing.Point(5, 85);
			this.lblFechaNacimiento.Name = "lblFechaNacimiento";
			this.lblFechaNacimiento.TabIndex = 6;
			this.lblFechaNacimiento.Text = "Nacimiento :";
			// 
			// dtpFechaNacimiento
			// 
			this.dtpFechaNacimiento.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bind, "FechaNacimiento", true));
			this.dtpFechaNacimiento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFechaNacimiento.Location = new System.Drawing.Point(100, 85);
			this.dtpFechaNacimiento.Name = "dtpFechaNacimiento";
			this.dtpFechaNacimiento.Size = new System.Drawing.Size(110, 20);
			this.dtpFechaNacimiento.TabIndex = 7;
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEmail.Location = new System.Drawing.Point(5, 110);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.TabIndex = 8;
			this.lblEmail.Text = "E-mail :";
			// 
			// txtEmail
			// 
			this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Email", true));
			this.txtEmail.Location = new System.Drawing.Point(100, 110);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(110, 20);
			this.txtEmail.TabIndex = 9;
			this.txtEmail.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblEscuderia
			// 
			this.lblEscuderia.AutoSize = true;
			this.lblEscuderia.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEscuderia.Location = new System.Drawing.Point(5, 135);
			this.lblEscuderia.Name = "lblEscuderia";
			this.lblEscuderia.TabIndex = 10;
			this.lblEscuderia.Text = "Escudería :";
			// 
			// txtEscuderia
			// 
			this.txtEscuderia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEscuderia.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Escuderia", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.txtEscuderia.ReadOnly = true;
			this.txtEscuderia.Location = new System.Drawing.Point(100, 135);
			this.txtEscuderia.Name = "txtEscuderia";
			this.txtEscuderia.Size = new System.Drawing.Size(83, 20);
			this.txtEscuderia.TabIndex = 11;
			this.txtEscuderia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btEscuderia
			// 
			this.btEscuderia.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btEscuderia.Location = new System.Drawing.Point(185, 134);
			this.btEscuderia.Name = "btEscuderia";
			this.btEscuderia.Size = new System.Drawing.Size(25, 22);
			this.btEscuderia.TabIndex = 12;
			this.btEscuderia.Text = "...";
			this.btEscuderia.UseVisualStyleBackColor = true;
			this.btEscuderia.Click += new System.EventHandler(this.btEscuderia_Click);
			// 
			// chkActivo
			// 
			this.chkActivo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chkActivo.Location = new System.Drawing.Point(100, 160);
			this.chkActivo.Name = "chkActivo";
			this.chkActivo.Size = new System.Drawing.Size(80, 20);
			this.chkActivo.TabIndex = 13;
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
			this.lblDomicilio.TabIndex = 14;
			this.lblDomicilio.Text = "Domicilio :";
			// 
			// txtDomicilio
			// 
			this.txtDomicilio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDomicilio.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Domicilio", true));
			this.txtDomicilio.Location = new System.Drawing.Point(313, 10);
			this.txtDomicilio.Name = "txtDomicilio";
			this.txtDomicilio.Size = new System.Drawing.Size(115, 20);
			this.txtDomicilio.TabIndex = 15;
			this.txtDomicilio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblCodigoPostal
			// 
			this.lblCodigoPostal.AutoSize = true;
			this.lblCodigoPostal.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCodigoPostal.Location = new System.Drawing.Point(228, 35);
			this.lblCodigoPostal.Name = "lblCodigoPostal";
			this.lblCodigoPostal.TabIndex = 16;
			this.lblCodigoPostal.Text = "C. Postal :";
			// 
			// txtCodigoPostal
			// 
			this.txtCodigoPostal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCodigoPostal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "CodigoPostal", true));
			this.txtCodigoPostal.Location = new System.Drawing.Point(313, 35);
			this.txtCodigoPostal.Name = "txtCodigoPostal";
			this.txtCodigoPostal.Size = new System.Drawing.Size(115, 20);
			this.txtCodigoPostal.TabIndex = 17;
			this.txtCodigoPostal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLocalidad
			// 
			this.lblLocalidad.AutoSize = true;
			this.lblLocalidad.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLocalidad.Location = new System.Drawing.Point(228, 60);
			this.lblLocalidad.Name = "lblLocalidad";
			this.lblLocalidad.TabIndex = 18;
			this.lblLocalidad.Text = "Localidad :";
			// 
			// txtLocalidad
			// 
			this.txtLocalidad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocalidad.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Localidad", true));
			this.txtLocalidad.Location = new System.Drawing.Point(313, 60);
			this.txtLocalidad.Name = "txtLocalidad";
			this.txtLocalidad.Size = new System.Drawing.Size(115, 20);
			this.txtLocalidad.TabIndex = 19;
			this.txtLocalidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblProvincia
			// 
			this.lblProvincia.AutoSize = true;
			this.lblProvincia.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProvincia.Location = new System.Drawing.Point(228, 85);
			this.lblProvincia.Name = "lblProvincia";
			this.lblProvincia.TabIndex = 20;
			this.lblProvincia.Text = "Provincia :";
			// 
			// txtProvincia
			// 
			this.txtProvincia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProvincia.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Provincia", true));
			this.txtProvincia.Location = new System.Drawing.Point(313, 85);
			this.txtProvincia.Name = "txtProvincia";
			this.txtProvincia.Size = new System.Drawing.Size(115, 20);
			this.txtProvincia.TabIndex = 21;
			this.txtProvincia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblPais
			// 
			this.lblPais.AutoSize = true;
			this.lblPais.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPais.Location = new System.Drawing.Point(228, 110);
			this.lblPais.Name = "lblPais";
			this.lblPais.TabIndex = 22;
			this.lblPais.Text = "País :";
			// 
			// txtPais
			// 
			this.txtPais.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPais.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Pais", true));
			this.txtPais.Location = new System.Drawing.Point(313, 110);
			this.txtPais.Name = "txtPais";
			this.txtPais.Size = new System.Drawing.Size(115, 20);
			this.txtPais.TabIndex = 23;
			this.txtPais.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblTelefono
			// 
			this.lblTelefono.AutoSize = true;
			this.lblTelefono.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTelefono.Location = new System.Drawing.Point(228, 135);
			this.lblTelefono.Name = "lblTelefono";
			this.lblTelefono.TabIndex = 24;
			this.lblTelefono.Text = "Teléfono :";
			// 
			// txtTelefono
			// 
			this.txtTelefono.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTelefono.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Telefono", true));
			this.txtTelefono.Location = new System.Drawing.Point(313, 135);
			this.txtTelefono.Name = "txtTelefono";
			this.txtTelefono.Size = new System.Drawing.Size(115, 20);
			this.txtTelefono.TabIndex = 25;
			this.txtTelefono.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMovil
			// 
			this.lblMovil.AutoSize = true;
			this.lblMovil.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMovil.Location = new System.Drawing.Point(228, 160);
			this.lblMovil.Name = "lblMovil";
			this.lblMovil.TabIndex = 26;
			this.lblMovil.Text = "Móvil :";
			// 
			// txtMovil
			// 
			this.txtMovil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMovil.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Movil", true));
			this.txtMovil.Location = new System.Drawing.Point(313, 160);
			this.txtMovil.Name = "txtMovil";
			this.txtMovil.Size = new System.Drawing.Size(115, 20);
			this.txtMovil.TabIndex = 27;
			this.txtMovil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFax
			// 
			this.lblFax.AutoSize = true;
			this.lblFax.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFax.Location = new System.Drawing.Point(228, 185);
			this.lblFax.Name = "lblFax";
			this.lblFax.TabIndex = 28;
			this.lblFax.Text = "Fax :";
			// 
			// txtFax
			// 
			this.txtFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Fax", true));
			this.txtFax.Location = new System.Drawing.Point(313, 185);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(115, 20);
			this.txtFax.TabIndex = 29;
			this.txtFax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblWeb
			// 
			this.lblWeb.AutoSize = true;
			this.lblWeb.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWeb.Location = new System.Drawing.Point(228, 210);
			this.lblWeb.Name = "lblWeb";
			this.lblWeb.TabIndex = 30;
			this.lblWeb.Text = "Web :";
			// 
			// txtWeb
			// 
			this.txtWeb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWeb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindDireccion, "Web", true));
			this.txtWeb.Location = new System.Drawing.Point(313, 210);
			this.txtWeb.Name = "txtWeb";
			this.txtWeb.Size = new System.Drawing.Size(115, 20);
			this.txtWeb.TabIndex = 31;
			this.txtWeb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFoto
			// 
			this.lblFoto.AutoSize = true;
			this.lblFoto.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFoto.Location = new System.Drawing.Point(5, 245);
			this.lblFoto.Name = "lblFoto";
			this.lblFoto.TabIndex = 32;
			this.lblFoto.Text = "Foto :";
			// 
			// pbFoto
			// 
			this.pbFoto.BackColor = System.Drawing.Color.LightSlateGray;
			this.pbFoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbFoto.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bind, "Foto", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.pbFoto.Location = new System.Drawing.Point(100, 245);
			this.pbFoto.Name = "pbFoto";
			this.pbFoto.Size = new System.Drawing.Size(120, 100);
			this.pbFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbFoto.TabIndex = 33;
			this.pbFoto.TabStop = false;
			// 
			// btFoto
			// 
			this.btFoto.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btFoto.Location = new System.Drawing.Point(100, 350);
			this.btFoto.Name = "btFoto";
			this.btFoto.Size = new System.Drawing.Size(120, 23);
			this.btFoto.TabIndex = 34;
			this.btFoto.Text = "Examinar...";
			this.btFoto.UseVisualStyleBackColor = true;
			this.btFoto.Click += new System.EventHandler(this.btFoto_Click);
			// 
			// lblAceptar
			// 
			this.lblAceptar.AutoSize = true;
			this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAceptar.Location = new System.Drawing.Point(5, 394);
			this.lblAceptar.Name = "lblAceptar";
			this.lblAceptar.TabIndex = 35;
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
			this.btGuardar.TabIndex = 36;
			this.btGuardar.UseVisualStyleBackColor = true;
			this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
			// 
			// lblDeshacer
			// 
			this.lblDeshacer.AutoSize = true;
			this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDeshacer.Location = new System.Drawing.Point(145, 394);
			this.lblDeshacer.Name = "lblDeshacer";
			this.lblDeshacer.TabIndex = 37;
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
			this.btDeshacer.TabIndex = 38;
			this.btDeshacer.UseVisualStyleBackColor = true;
			this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
			// 
			// lblCancelar
			// 
			this.lblCancelar.AutoSize = true;
			this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCancelar.Location = new System.Drawing.Point(290, 394);
			this.lblCancelar.Name = "lblCancelar";
			this.lblCancelar.TabIndex = 39;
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
			this.btCancelar.TabIndex = 40;
			this.btCancelar.UseVisualStyleBackColor = true;
			this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
			// 
			// bind
			// 
			this.bind.DataSource = typeof(Negocio.ECopiloto);
			// 
			// bindDireccion
			// 
			this.bindDireccion.DataSource = typeof(Negocio.EDireccion);
			// 
			// errProv
			// 
			this.errProv.ContainerControl = this;
			// 
			// FCopiloto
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
			this.Controls.Add(this.btFoto);
			this.Controls.Add(this.pbFoto);
			this.Controls.Add(this.lblFoto);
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
			this.Controls.Add(this.btEscuderia);
			this.Controls.Add(this.txtEscuderia);
			this.Controls.Add(this.lblEscuderia);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.dtpFechaNacimiento);
			this.Controls.Add(this.lblFechaNacimiento);
			this.Controls.Add(this.txtApellidos);
			this.Controls.Add(this.lblApellidos);
			this.Controls.Add(this.txtNombre);
			this.Controls.Add(this.lblNombre);
			this.Controls.Add(this.txtNif);
			this.Controls.Add(this.lblNif);
			this.Name = "FCopiloto";
			this.Text = "Copiloto";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FCopiloto_FormClosed);
			this.Load += new System.EventHandler(this.FCopiloto_Load);
			((System.ComponentModel.ISupportInitialize)(this.pbFoto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindDireccion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblNif;
		private System.Windows.Forms.TextBox txtNif;
		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.TextBox txtNombre;
		private System.Windows.Forms.Label lblApellidos;
		private System.Windows.Forms.TextBox txtApellidos;
		private System.Windows.Forms.Label lblFechaNacimiento;
		private System.Windows.Forms.DateTimePicker dtpFechaNacimiento;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Label lblEscuderia;
		private System.Windows.Forms.TextBox txtEscuderia;
		private System.Windows.Forms.Button btEscuderia;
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
		private System.Windows.Forms.Label lblFoto;
		private System.Windows.Forms.PictureBox pbFoto;
		private System.Windows.Forms.Button btFoto;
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
