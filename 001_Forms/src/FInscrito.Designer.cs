namespace Forms
{
    partial class FInscrito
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FInscrito));
            this.lblDorsal = new System.Windows.Forms.Label();
            this.txtDorsal = new System.Windows.Forms.TextBox();
            this.bind = new System.Windows.Forms.BindingSource(this.components);
            this.lblHoraVerificacion = new System.Windows.Forms.Label();
            this.dtpHoraVerif = new System.Windows.Forms.DateTimePicker();
            this.cbEstado = new System.Windows.Forms.ComboBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.btPiloto = new System.Windows.Forms.Button();
            this.btDeshacer = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.btGuardar = new System.Windows.Forms.Button();
            this.lblNombrePiloto = new System.Windows.Forms.Label();
            this.bindPiloto = new System.Windows.Forms.BindingSource(this.components);
            this.pbFotoPiloto = new System.Windows.Forms.PictureBox();
            this.lblDniPiloto = new System.Windows.Forms.Label();
            this.btVehiculo = new System.Windows.Forms.Button();
            this.lblMatricula = new System.Windows.Forms.Label();
            this.bindVehiculo = new System.Windows.Forms.BindingSource(this.components);
            this.lblMarca = new System.Windows.Forms.Label();
            this.lblModelo = new System.Windows.Forms.Label();
            this.btCopiloto = new System.Windows.Forms.Button();
            this.pbFotoCopiloto = new System.Windows.Forms.PictureBox();
            this.bindCopiloto = new System.Windows.Forms.BindingSource(this.components);
            this.lblApellidosPiloto = new System.Windows.Forms.Label();
            this.lblApellidosCopiloto = new System.Windows.Forms.Label();
            this.lblDNICopiloto = new System.Windows.Forms.Label();
            this.lblNombreCopiloto = new System.Windows.Forms.Label();
            this.lblMotivo = new System.Windows.Forms.Label();
            this.txtMotivo = new System.Windows.Forms.TextBox();
            this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtColorEstado = new System.Windows.Forms.TextBox();
            this.lbCampeonatosInscritos = new System.Windows.Forms.ListBox();
            this.btAgregar = new System.Windows.Forms.Button();
            this.btQuitar = new System.Windows.Forms.Button();
            this.cbCampeonatoPuntuable = new System.Windows.Forms.ComboBox();
            this.cbGrupo = new System.Windows.Forms.ComboBox();
            this.cbClase = new System.Windows.Forms.ComboBox();
            this.lblCampeonato = new System.Windows.Forms.Label();
            this.lblGrupo = new System.Windows.Forms.Label();
            this.lblClase = new System.Windows.Forms.Label();
            this.lblAgregarCampeonato = new System.Windows.Forms.Label();
            this.lblQuitarCampeonato = new System.Windows.Forms.Label();
            this.lblCambiarPiloto = new System.Windows.Forms.Label();
            this.lblCambiarVehiculo = new System.Windows.Forms.Label();
            this.lblCambiarCopiloto = new System.Windows.Forms.Label();
            this.pbCambioPiloto = new System.Windows.Forms.PictureBox();
            this.pbCambioVehiculo = new System.Windows.Forms.PictureBox();
            this.pbCambioCopiloto = new System.Windows.Forms.PictureBox();
            this.lblCancelar = new System.Windows.Forms.Label();
            this.lblGuardar = new System.Windows.Forms.Label();
            this.lblDeshacer = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTituloCampeonatosInscrito = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindPiloto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFotoPiloto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindVehiculo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFotoCopiloto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindCopiloto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCambioPiloto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCambioVehiculo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCambioCopiloto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDorsal
            // 
            this.lblDorsal.AutoSize = true;
            this.lblDorsal.BackColor = System.Drawing.Color.Transparent;
            this.lblDorsal.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDorsal.ForeColor = System.Drawing.Color.Black;
            this.lblDorsal.Location = new System.Drawing.Point(22, 92);
            this.lblDorsal.Name = "lblDorsal";
            this.lblDorsal.Size = new System.Drawing.Size(61, 22);
            this.lblDorsal.TabIndex = 1;
            this.lblDorsal.Text = "Dorsal:";
            // 
            // txtDorsal
            // 
            this.txtDorsal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDorsal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Dorsal", true));
            this.txtDorsal.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDorsal.Location = new System.Drawing.Point(26, 117);
            this.txtDorsal.Name = "txtDorsal";
            this.txtDorsal.Size = new System.Drawing.Size(71, 62);
            this.txtDorsal.TabIndex = 0;
            this.txtDorsal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bind
            // 
            this.bind.DataSource = typeof(Negocio.EPilotoCarrera);
            // 
            // lblHoraVerificacion
            // 
            this.lblHoraVerificacion.AutoSize = true;
            this.lblHoraVerificacion.BackColor = System.Drawing.Color.Transparent;
            this.lblHoraVerificacion.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHoraVerificacion.ForeColor = System.Drawing.Color.Black;
            this.lblHoraVerificacion.Location = new System.Drawing.Point(22, 268);
            this.lblHoraVerificacion.Name = "lblHoraVerificacion";
            this.lblHoraVerificacion.Size = new System.Drawing.Size(138, 22);
            this.lblHoraVerificacion.TabIndex = 3;
            this.lblHoraVerificacion.Text = "Hora Verificación:";
            // 
            // dtpHoraVerif
            // 
            this.dtpHoraVerif.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bind, "HoraVerificacion", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, System.DateTime.Today));
            this.dtpHoraVerif.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpHoraVerif.Location = new System.Drawing.Point(25, 304);
            this.dtpHoraVerif.Name = "dtpHoraVerif";
            this.dtpHoraVerif.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpHoraVerif.ShowUpDown = true;
            this.dtpHoraVerif.Size = new System.Drawing.Size(75, 20);
            this.dtpHoraVerif.TabIndex = 2;
            this.dtpHoraVerif.Value = new System.DateTime(2007, 12, 18, 0, 0, 0, 0);
            // 
            // cbEstado
            // 
            this.cbEstado.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bind, "Estado", true));
            this.cbEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEstado.FormattingEnabled = true;
            this.cbEstado.Location = new System.Drawing.Point(25, 221);
            this.cbEstado.Name = "cbEstado";
            this.cbEstado.Size = new System.Drawing.Size(118, 21);
            this.cbEstado.TabIndex = 1;
            this.cbEstado.SelectionChangeCommitted += new System.EventHandler(this.cbEstado_SelectionChangeCommitted);
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.BackColor = System.Drawing.Color.Transparent;
            this.lblEstado.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstado.ForeColor = System.Drawing.Color.Black;
            this.lblEstado.Location = new System.Drawing.Point(21, 196);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(150, 22);
            this.lblEstado.TabIndex = 6;
            this.lblEstado.Text = "Estado participante:";
            // 
            // btPiloto
            // 
            this.btPiloto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btPiloto.BackgroundImage")));
            this.btPiloto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btPiloto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPiloto.Location = new System.Drawing.Point(638, 62);
            this.btPiloto.Name = "btPiloto";
            this.btPiloto.Size = new System.Drawing.Size(57, 46);
            this.btPiloto.TabIndex = 4;
            this.btPiloto.UseVisualStyleBackColor = true;
            this.btPiloto.Click += new System.EventHandler(this.btPiloto_Click);
            // 
            // btDeshacer
            // 
            this.btDeshacer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeshacer.BackgroundImage")));
            this.btDeshacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btDeshacer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDeshacer.Location = new System.Drawing.Point(644, 629);
            this.btDeshacer.Name = "btDeshacer";
            this.btDeshacer.Size = new System.Drawing.Size(44, 36);
            this.btDeshacer.TabIndex = 15;
            this.btDeshacer.UseVisualStyleBackColor = true;
            this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancelar.BackgroundImage")));
            this.btCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancelar.Location = new System.Drawing.Point(644, 535);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(44, 36);
            this.btCancelar.TabIndex = 13;
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Visible = false;
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // btGuardar
            // 
            this.btGuardar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGuardar.BackgroundImage")));
            this.btGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGuardar.Location = new System.Drawing.Point(644, 581);
            this.btGuardar.Name = "btGuardar";
            this.btGuardar.Size = new System.Drawing.Size(44, 36);
            this.btGuardar.TabIndex = 14;
            this.btGuardar.UseVisualStyleBackColor = true;
            this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
            // 
            // lblNombrePiloto
            // 
            this.lblNombrePiloto.AutoSize = true;
            this.lblNombrePiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblNombrePiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNombrePiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindPiloto, "Nombre", true));
            this.lblNombrePiloto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombrePiloto.ForeColor = System.Drawing.Color.Black;
            this.lblNombrePiloto.Location = new System.Drawing.Point(219, 74);
            this.lblNombrePiloto.Name = "lblNombrePiloto";
            this.lblNombrePiloto.Size = new System.Drawing.Size(110, 22);
            this.lblNombrePiloto.TabIndex = 78;
            this.lblNombrePiloto.Text = "Nombre Piloto";
            // 
            // bindPiloto
            // 
            this.bindPiloto.DataSource = typeof(Negocio.EPiloto);
            // 
            // pbFotoPiloto
            // 
            this.pbFotoPiloto.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbFotoPiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbFotoPiloto.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bindPiloto, "Foto", true));
            this.pbFotoPiloto.Image = global::Forms.Properties.Resources.flag;
            this.pbFotoPiloto.Location = new System.Drawing.Point(454, 52);
            this.pbFotoPiloto.Name = "pbFotoPiloto";
            this.pbFotoPiloto.Size = new System.Drawing.Size(78, 75);
            this.pbFotoPiloto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFotoPiloto.TabIndex = 79;
            this.pbFotoPiloto.TabStop = false;
            // 
            // lblDniPiloto
            // 
            this.lblDniPiloto.AutoSize = true;
            this.lblDniPiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblDniPiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDniPiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindPiloto, "Nif", true));
            this.lblDniPiloto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDniPiloto.ForeColor = System.Drawing.Color.Black;
            this.lblDniPiloto.Location = new System.Drawing.Point(219, 52);
            this.lblDniPiloto.Name = "lblDniPiloto";
            this.lblDniPiloto.Size = new System.Drawing.Size(82, 22);
            this.lblDniPiloto.TabIndex = 80;
            this.lblDniPiloto.Text = "DNI Piloto";
            // 
            // btVehiculo
            // 
            this.btVehiculo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btVehiculo.BackgroundImage")));
            this.btVehiculo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btVehiculo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btVehiculo.Location = new System.Drawing.Point(639, 208);
            this.btVehiculo.Name = "btVehiculo";
            this.btVehiculo.Size = new System.Drawing.Size(57, 46);
            this.btVehiculo.TabIndex = 5;
            this.btVehiculo.UseVisualStyleBackColor = true;
            this.btVehiculo.Click += new System.EventHandler(this.btVehiculo_Click);
            // 
            // lblMatricula
            // 
            this.lblMatricula.AutoSize = true;
            this.lblMatricula.BackColor = System.Drawing.Color.Transparent;
            this.lblMatricula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMatricula.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindVehiculo, "Matricula", true));
            this.lblMatricula.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMatricula.ForeColor = System.Drawing.Color.Black;
            this.lblMatricula.Location = new System.Drawing.Point(321, 196);
            this.lblMatricula.Name = "lblMatricula";
            this.lblMatricula.Size = new System.Drawing.Size(75, 22);
            this.lblMatricula.TabIndex = 82;
            this.lblMatricula.Text = "Matricula";
            // 
            // bindVehiculo
            // 
            this.bindVehiculo.DataSource = typeof(Negocio.EVehiculo);
            // 
            // lblMarca
            // 
            this.lblMarca.AutoSize = true;
            this.lblMarca.BackColor = System.Drawing.Color.Transparent;
            this.lblMarca.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMarca.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindVehiculo, "Marca", true));
            this.lblMarca.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarca.ForeColor = System.Drawing.Color.Black;
            this.lblMarca.Location = new System.Drawing.Point(267, 237);
            this.lblMarca.Name = "lblMarca";
            this.lblMarca.Size = new System.Drawing.Size(55, 22);
            this.lblMarca.TabIndex = 83;
            this.lblMarca.Text = "Marca";
            // 
            // lblModelo
            // 
            this.lblModelo.AutoSize = true;
            this.lblModelo.BackColor = System.Drawing.Color.Transparent;
            this.lblModelo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblModelo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindVehiculo, "Modelo", true));
            this.lblModelo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModelo.ForeColor = System.Drawing.Color.Black;
            this.lblModelo.Location = new System.Drawing.Point(391, 237);
            this.lblModelo.Name = "lblModelo";
            this.lblModelo.Size = new System.Drawing.Size(63, 22);
            this.lblModelo.TabIndex = 84;
            this.lblModelo.Text = "Modelo";
            // 
            // btCopiloto
            // 
            this.btCopiloto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCopiloto.BackgroundImage")));
            this.btCopiloto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCopiloto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCopiloto.Location = new System.Drawing.Point(639, 351);
            this.btCopiloto.Name = "btCopiloto";
            this.btCopiloto.Size = new System.Drawing.Size(57, 46);
            this.btCopiloto.TabIndex = 6;
            this.btCopiloto.UseVisualStyleBackColor = true;
            this.btCopiloto.Click += new System.EventHandler(this.btCopiloto_Click);
            // 
            // pbFotoCopiloto
            // 
            this.pbFotoCopiloto.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbFotoCopiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbFotoCopiloto.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bindCopiloto, "Foto", true));
            this.pbFotoCopiloto.Image = global::Forms.Properties.Resources.flag;
            this.pbFotoCopiloto.Location = new System.Drawing.Point(454, 341);
            this.pbFotoCopiloto.Name = "pbFotoCopiloto";
            this.pbFotoCopiloto.Size = new System.Drawing.Size(78, 75);
            this.pbFotoCopiloto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFotoCopiloto.TabIndex = 86;
            this.pbFotoCopiloto.TabStop = false;
            // 
            // bindCopiloto
            // 
            this.bindCopiloto.DataSource = typeof(Negocio.ECopiloto);
            // 
            // lblApellidosPiloto
            // 
            this.lblApellidosPiloto.AutoSize = true;
            this.lblApellidosPiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblApellidosPiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblApellidosPiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindPiloto, "Apellidos", true));
            this.lblApellidosPiloto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApellidosPiloto.ForeColor = System.Drawing.Color.Black;
            this.lblApellidosPiloto.Location = new System.Drawing.Point(219, 96);
            this.lblApellidosPiloto.Name = "lblApellidosPiloto";
            this.lblApellidosPiloto.Size = new System.Drawing.Size(118, 22);
            this.lblApellidosPiloto.TabIndex = 87;
            this.lblApellidosPiloto.Text = "Apellidos Piloto";
            // 
            // lblApellidosCopiloto
            // 
            this.lblApellidosCopiloto.AutoSize = true;
            this.lblApellidosCopiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblApellidosCopiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblApellidosCopiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindCopiloto, "Apellidos", true));
            this.lblApellidosCopiloto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApellidosCopiloto.ForeColor = System.Drawing.Color.Black;
            this.lblApellidosCopiloto.Location = new System.Drawing.Point(219, 385);
            this.lblApellidosCopiloto.Name = "lblApellidosCopiloto";
            this.lblApellidosCopiloto.Size = new System.Drawing.Size(137, 22);
            this.lblApellidosCopiloto.TabIndex = 90;
            this.lblApellidosCopiloto.Text = "Apellidos Copiloto";
            // 
            // lblDNICopiloto
            // 
            this.lblDNICopiloto.AutoSize = true;
            this.lblDNICopiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblDNICopiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDNICopiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindCopiloto, "Nif", true));
            this.lblDNICopiloto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDNICopiloto.ForeColor = System.Drawing.Color.Black;
            this.lblDNICopiloto.Location = new System.Drawing.Point(219, 341);
            this.lblDNICopiloto.Name = "lblDNICopiloto";
            this.lblDNICopiloto.Size = new System.Drawing.Size(101, 22);
            this.lblDNICopiloto.TabIndex = 89;
            this.lblDNICopiloto.Text = "DNI Copiloto";
            // 
            // lblNombreCopiloto
            // 
            this.lblNombreCopiloto.AutoSize = true;
            this.lblNombreCopiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblNombreCopiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNombreCopiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindCopiloto, "Nombre", true));
            this.lblNombreCopiloto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreCopiloto.ForeColor = System.Drawing.Color.Black;
            this.lblNombreCopiloto.Location = new System.Drawing.Point(219, 363);
            this.lblNombreCopiloto.Name = "lblNombreCopiloto";
            this.lblNombreCopiloto.Size = new System.Drawing.Size(129, 22);
            this.lblNombreCopiloto.TabIndex = 88;
            this.lblNombreCopiloto.Text = "Nombre Copiloto";
            // 
            // lblMotivo
            // 
            this.lblMotivo.AutoSize = true;
            this.lblMotivo.BackColor = System.Drawing.Color.Transparent;
            this.lblMotivo.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMotivo.ForeColor = System.Drawing.Color.Black;
            this.lblMotivo.Location = new System.Drawing.Point(22, 339);
            this.lblMotivo.Name = "lblMotivo";
            this.lblMotivo.Size = new System.Drawing.Size(66, 22);
            this.lblMotivo.TabIndex = 91;
            this.lblMotivo.Text = "Motivo:";
            // 
            // txtMotivo
            // 
            this.txtMotivo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMotivo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Motivo", true));
            this.txtMotivo.Location = new System.Drawing.Point(25, 366);
            this.txtMotivo.Multiline = true;
            this.txtMotivo.Name = "txtMotivo";
            this.txtMotivo.Size = new System.Drawing.Size(154, 71);
            this.txtMotivo.TabIndex = 3;
            // 
            // errProv
            // 
            this.errProv.ContainerControl = this;
            // 
            // txtColorEstado
            // 
            this.txtColorEstado.BackColor = System.Drawing.Color.Black;
            this.txtColorEstado.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtColorEstado.Enabled = false;
            this.txtColorEstado.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtColorEstado.Location = new System.Drawing.Point(149, 222);
            this.txtColorEstado.Name = "txtColorEstado";
            this.txtColorEstado.ReadOnly = true;
            this.txtColorEstado.Size = new System.Drawing.Size(22, 20);
            this.txtColorEstado.TabIndex = 93;
            // 
            // lbCampeonatosInscritos
            // 
            this.lbCampeonatosInscritos.Font = new System.Drawing.Font("Palatino Linotype", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCampeonatosInscritos.FormattingEnabled = true;
            this.lbCampeonatosInscritos.ItemHeight = 16;
            this.lbCampeonatosInscritos.Location = new System.Drawing.Point(238, 558);
            this.lbCampeonatosInscritos.Name = "lbCampeonatosInscritos";
            this.lbCampeonatosInscritos.Size = new System.Drawing.Size(275, 100);
            this.lbCampeonatosInscritos.TabIndex = 10;
            // 
            // btAgregar
            // 
            this.btAgregar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btAgregar.BackgroundImage")));
            this.btAgregar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btAgregar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAgregar.Location = new System.Drawing.Point(320, 512);
            this.btAgregar.Name = "btAgregar";
            this.btAgregar.Size = new System.Drawing.Size(43, 37);
            this.btAgregar.TabIndex = 11;
            this.btAgregar.UseVisualStyleBackColor = true;
            this.btAgregar.Click += new System.EventHandler(this.btAgregar_Click);
            // 
            // btQuitar
            // 
            this.btQuitar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btQuitar.BackgroundImage")));
            this.btQuitar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btQuitar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btQuitar.Location = new System.Drawing.Point(470, 513);
            this.btQuitar.Name = "btQuitar";
            this.btQuitar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btQuitar.Size = new System.Drawing.Size(43, 37);
            this.btQuitar.TabIndex = 12;
            this.btQuitar.UseVisualStyleBackColor = true;
            this.btQuitar.Click += new System.EventHandler(this.btQuitar_Click);
            // 
            // cbCampeonatoPuntuable
            // 
            this.cbCampeonatoPuntuable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbCampeonatoPuntuable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCampeonatoPuntuable.FormattingEnabled = true;
            this.cbCampeonatoPuntuable.Location = new System.Drawing.Point(26, 535);
            this.cbCampeonatoPuntuable.Name = "cbCampeonatoPuntuable";
            this.cbCampeonatoPuntuable.Size = new System.Drawing.Size(189, 21);
            this.cbCampeonatoPuntuable.TabIndex = 7;
            this.cbCampeonatoPuntuable.SelectionChangeCommitted += new System.EventHandler(this.cbCampeonatoPuntuable_SelectionChangeCommitted);
            // 
            // cbGrupo
            // 
            this.cbGrupo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbGrupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrupo.FormattingEnabled = true;
            this.cbGrupo.Location = new System.Drawing.Point(119, 574);
            this.cbGrupo.Name = "cbGrupo";
            this.cbGrupo.Size = new System.Drawing.Size(67, 21);
            this.cbGrupo.TabIndex = 8;
            this.cbGrupo.SelectionChangeCommitted += new System.EventHandler(this.cbGrupo_SelectionChangeCommitted);
            // 
            // cbClase
            // 
            this.cbClase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbClase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClase.FormattingEnabled = true;
            this.cbClase.Location = new System.Drawing.Point(119, 617);
            this.cbClase.Name = "cbClase";
            this.cbClase.Size = new System.Drawing.Size(67, 21);
            this.cbClase.TabIndex = 9;
            // 
            // lblCampeonato
            // 
            this.lblCampeonato.AutoSize = true;
            this.lblCampeonato.BackColor = System.Drawing.Color.Transparent;
            this.lblCampeonato.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampeonato.Location = new System.Drawing.Point(23, 511);
            this.lblCampeonato.Name = "lblCampeonato";
            this.lblCampeonato.Size = new System.Drawing.Size(79, 18);
            this.lblCampeonato.TabIndex = 100;
            this.lblCampeonato.Text = "Campeonato:";
            // 
            // lblGrupo
            // 
            this.lblGrupo.AutoSize = true;
            this.lblGrupo.BackColor = System.Drawing.Color.Transparent;
            this.lblGrupo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrupo.Location = new System.Drawing.Point(65, 577);
            this.lblGrupo.Name = "lblGrupo";
            this.lblGrupo.Size = new System.Drawing.Size(48, 18);
            this.lblGrupo.TabIndex = 101;
            this.lblGrupo.Text = "Grupo:";
            // 
            // lblClase
            // 
            this.lblClase.AutoSize = true;
            this.lblClase.BackColor = System.Drawing.Color.Transparent;
            this.lblClase.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClase.Location = new System.Drawing.Point(72, 620);
            this.lblClase.Name = "lblClase";
            this.lblClase.Size = new System.Drawing.Size(41, 18);
            this.lblClase.TabIndex = 102;
            this.lblClase.Text = "Clase:";
            // 
            // lblAgregarCampeonato
            // 
            this.lblAgregarCampeonato.AutoSize = true;
            this.lblAgregarCampeonato.BackColor = System.Drawing.Color.Transparent;
            this.lblAgregarCampeonato.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAgregarCampeonato.Location = new System.Drawing.Point(258, 522);
            this.lblAgregarCampeonato.Name = "lblAgregarCampeonato";
            this.lblAgregarCampeonato.Size = new System.Drawing.Size(56, 18);
            this.lblAgregarCampeonato.TabIndex = 103;
            this.lblAgregarCampeonato.Text = "Agregar:";
            // 
            // lblQuitarCampeonato
            // 
            this.lblQuitarCampeonato.AutoSize = true;
            this.lblQuitarCampeonato.BackColor = System.Drawing.Color.Transparent;
            this.lblQuitarCampeonato.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuitarCampeonato.Location = new System.Drawing.Point(414, 523);
            this.lblQuitarCampeonato.Name = "lblQuitarCampeonato";
            this.lblQuitarCampeonato.Size = new System.Drawing.Size(50, 18);
            this.lblQuitarCampeonato.TabIndex = 104;
            this.lblQuitarCampeonato.Text = "Quitar:";
            // 
            // lblCambiarPiloto
            // 
            this.lblCambiarPiloto.AutoSize = true;
            this.lblCambiarPiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblCambiarPiloto.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCambiarPiloto.Location = new System.Drawing.Point(591, 32);
            this.lblCambiarPiloto.Name = "lblCambiarPiloto";
            this.lblCambiarPiloto.Size = new System.Drawing.Size(75, 22);
            this.lblCambiarPiloto.TabIndex = 105;
            this.lblCambiarPiloto.Text = "PILOTO:";
            // 
            // lblCambiarVehiculo
            // 
            this.lblCambiarVehiculo.AutoSize = true;
            this.lblCambiarVehiculo.BackColor = System.Drawing.Color.Transparent;
            this.lblCambiarVehiculo.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCambiarVehiculo.Location = new System.Drawing.Point(592, 172);
            this.lblCambiarVehiculo.Name = "lblCambiarVehiculo";
            this.lblCambiarVehiculo.Size = new System.Drawing.Size(105, 22);
            this.lblCambiarVehiculo.TabIndex = 106;
            this.lblCambiarVehiculo.Text = "VEHÍCULO:";
            // 
            // lblCambiarCopiloto
            // 
            this.lblCambiarCopiloto.AutoSize = true;
            this.lblCambiarCopiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblCambiarCopiloto.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCambiarCopiloto.Location = new System.Drawing.Point(592, 323);
            this.lblCambiarCopiloto.Name = "lblCambiarCopiloto";
            this.lblCambiarCopiloto.Size = new System.Drawing.Size(96, 22);
            this.lblCambiarCopiloto.TabIndex = 107;
            this.lblCambiarCopiloto.Text = "COPILOTO:";
            // 
            // pbCambioPiloto
            // 
            this.pbCambioPiloto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbCambioPiloto.BackgroundImage")));
            this.pbCambioPiloto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbCambioPiloto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbCambioPiloto.Location = new System.Drawing.Point(594, 62);
            this.pbCambioPiloto.Name = "pbCambioPiloto";
            this.pbCambioPiloto.Size = new System.Drawing.Size(38, 46);
            this.pbCambioPiloto.TabIndex = 108;
            this.pbCambioPiloto.TabStop = false;
            // 
            // pbCambioVehiculo
            // 
            this.pbCambioVehiculo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbCambioVehiculo.BackgroundImage")));
            this.pbCambioVehiculo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbCambioVehiculo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbCambioVehiculo.Location = new System.Drawing.Point(595, 208);
            this.pbCambioVehiculo.Name = "pbCambioVehiculo";
            this.pbCambioVehiculo.Size = new System.Drawing.Size(38, 46);
            this.pbCambioVehiculo.TabIndex = 109;
            this.pbCambioVehiculo.TabStop = false;
            // 
            // pbCambioCopiloto
            // 
            this.pbCambioCopiloto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbCambioCopiloto.BackgroundImage")));
            this.pbCambioCopiloto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbCambioCopiloto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbCambioCopiloto.Location = new System.Drawing.Point(595, 351);
            this.pbCambioCopiloto.Name = "pbCambioCopiloto";
            this.pbCambioCopiloto.Size = new System.Drawing.Size(38, 46);
            this.pbCambioCopiloto.TabIndex = 110;
            this.pbCambioCopiloto.TabStop = false;
            // 
            // lblCancelar
            // 
            this.lblCancelar.AutoSize = true;
            this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCancelar.Location = new System.Drawing.Point(575, 544);
            this.lblCancelar.Name = "lblCancelar";
            this.lblCancelar.Size = new System.Drawing.Size(63, 18);
            this.lblCancelar.TabIndex = 111;
            this.lblCancelar.Text = "Cancelar :";
            this.lblCancelar.Visible = false;
            // 
            // lblGuardar
            // 
            this.lblGuardar.AutoSize = true;
            this.lblGuardar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGuardar.Location = new System.Drawing.Point(574, 590);
            this.lblGuardar.Name = "lblGuardar";
            this.lblGuardar.Size = new System.Drawing.Size(64, 18);
            this.lblGuardar.TabIndex = 112;
            this.lblGuardar.Text = "Guardar :";
            // 
            // lblDeshacer
            // 
            this.lblDeshacer.AutoSize = true;
            this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeshacer.Location = new System.Drawing.Point(571, 638);
            this.lblDeshacer.Name = "lblDeshacer";
            this.lblDeshacer.Size = new System.Drawing.Size(67, 18);
            this.lblDeshacer.TabIndex = 113;
            this.lblDeshacer.Text = "Deshacer :";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(12, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(55, 50);
            this.pictureBox1.TabIndex = 114;
            this.pictureBox1.TabStop = false;
            // 
            // lblTituloCampeonatosInscrito
            // 
            this.lblTituloCampeonatosInscrito.AutoSize = true;
            this.lblTituloCampeonatosInscrito.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTituloCampeonatosInscrito.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloCampeonatosInscrito.Location = new System.Drawing.Point(26, 456);
            this.lblTituloCampeonatosInscrito.Name = "lblTituloCampeonatosInscrito";
            this.lblTituloCampeonatosInscrito.Size = new System.Drawing.Size(429, 24);
            this.lblTituloCampeonatosInscrito.TabIndex = 115;
            this.lblTituloCampeonatosInscrito.Text = "CAMPEONATOS A PUNTUAR POR EL INSCRITO.";
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // FInscrito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(705, 691);
            this.Controls.Add(this.lblTituloCampeonatosInscrito);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblDeshacer);
            this.Controls.Add(this.lblGuardar);
            this.Controls.Add(this.lblCancelar);
            this.Controls.Add(this.pbCambioCopiloto);
            this.Controls.Add(this.pbCambioVehiculo);
            this.Controls.Add(this.pbCambioPiloto);
            this.Controls.Add(this.lblCambiarCopiloto);
            this.Controls.Add(this.lblCambiarVehiculo);
            this.Controls.Add(this.lblCambiarPiloto);
            this.Controls.Add(this.lblQuitarCampeonato);
            this.Controls.Add(this.lblAgregarCampeonato);
            this.Controls.Add(this.lblClase);
            this.Controls.Add(this.lblGrupo);
            this.Controls.Add(this.lblCampeonato);
            this.Controls.Add(this.cbClase);
            this.Controls.Add(this.cbGrupo);
            this.Controls.Add(this.cbCampeonatoPuntuable);
            this.Controls.Add(this.btQuitar);
            this.Controls.Add(this.btAgregar);
            this.Controls.Add(this.lbCampeonatosInscritos);
            this.Controls.Add(this.txtColorEstado);
            this.Controls.Add(this.txtMotivo);
            this.Controls.Add(this.lblMotivo);
            this.Controls.Add(this.lblApellidosCopiloto);
            this.Controls.Add(this.lblDNICopiloto);
            this.Controls.Add(this.lblNombreCopiloto);
            this.Controls.Add(this.lblApellidosPiloto);
            this.Controls.Add(this.pbFotoCopiloto);
            this.Controls.Add(this.btCopiloto);
            this.Controls.Add(this.lblModelo);
            this.Controls.Add(this.lblMarca);
            this.Controls.Add(this.lblMatricula);
            this.Controls.Add(this.btVehiculo);
            this.Controls.Add(this.lblDniPiloto);
            this.Controls.Add(this.pbFotoPiloto);
            this.Controls.Add(this.lblNombrePiloto);
            this.Controls.Add(this.btDeshacer);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.btGuardar);
            this.Controls.Add(this.btPiloto);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.cbEstado);
            this.Controls.Add(this.dtpHoraVerif);
            this.Controls.Add(this.lblHoraVerificacion);
            this.Controls.Add(this.txtDorsal);
            this.Controls.Add(this.lblDorsal);
            this.Name = "FInscrito";
            this.Text = "FInscrito";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FInscrito_FormClosed);
            this.Load += new System.EventHandler(this.FInscrito_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindPiloto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFotoPiloto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindVehiculo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFotoCopiloto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindCopiloto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCambioPiloto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCambioVehiculo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCambioCopiloto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDorsal;
        private System.Windows.Forms.BindingSource bind;
        private System.Windows.Forms.TextBox txtDorsal;
        private System.Windows.Forms.Label lblHoraVerificacion;
        private System.Windows.Forms.DateTimePicker dtpHoraVerif;
        private System.Windows.Forms.ComboBox cbEstado;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.Button btPiloto;
        private System.Windows.Forms.Button btDeshacer;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.Button btGuardar;
        private System.Windows.Forms.Label lblNombrePiloto;
        private System.Windows.Forms.PictureBox pbFotoPiloto;
        private System.Windows.Forms.Label lblDniPiloto;
        private System.Windows.Forms.Button btVehiculo;
        private System.Windows.Forms.Label lblMatricula;
        private System.Windows.Forms.Label lblMarca;
        private System.Windows.Forms.Label lblModelo;
        private System.Windows.Forms.Button btCopiloto;
        private System.Windows.Forms.PictureBox pbFotoCopiloto;
        private System.Windows.Forms.Label lblApellidosPiloto;
        private System.Windows.Forms.Label lblApellidosCopiloto;
        private System.Windows.Forms.Label lblDNICopiloto;
        private System.Windows.Forms.Label lblNombreCopiloto;
        private System.Windows.Forms.Label lblMotivo;
        private System.Windows.Forms.TextBox txtMotivo;
        private System.Windows.Forms.ErrorProvider errProv;
        private System.Windows.Forms.TextBox txtColorEstado;
        private System.Windows.Forms.BindingSource bindPiloto;
        private System.Windows.Forms.BindingSource bindVehiculo;
        private System.Windows.Forms.BindingSource bindCopiloto;
        private System.Windows.Forms.Button btQuitar;
        private System.Windows.Forms.Button btAgregar;
        private System.Windows.Forms.ListBox lbCampeonatosInscritos;
        private System.Windows.Forms.ComboBox cbClase;
        private System.Windows.Forms.ComboBox cbGrupo;
        private System.Windows.Forms.ComboBox cbCampeonatoPuntuable;
        private System.Windows.Forms.Label lblClase;
        private System.Windows.Forms.Label lblGrupo;
        private System.Windows.Forms.Label lblCampeonato;
        private System.Windows.Forms.Label lblQuitarCampeonato;
        private System.Windows.Forms.Label lblAgregarCampeonato;
        private System.Windows.Forms.Label lblCambiarCopiloto;
        private System.Windows.Forms.Label lblCambiarVehiculo;
        private System.Windows.Forms.Label lblCambiarPiloto;
        private System.Windows.Forms.PictureBox pbCambioPiloto;
        private System.Windows.Forms.PictureBox pbCambioCopiloto;
        private System.Windows.Forms.PictureBox pbCambioVehiculo;
        private System.Windows.Forms.Label lblDeshacer;
        private System.Windows.Forms.Label lblGuardar;
        private System.Windows.Forms.Label lblCancelar;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTituloCampeonatosInscrito;
        private System.Windows.Forms.ToolTip toolTip;
        private Negocio.EPilotoCarrera obj;
    }
}
