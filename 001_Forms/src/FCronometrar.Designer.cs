namespace Forms
{
    partial class FCronometrar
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCronometrar));
            this.btAnterior = new System.Windows.Forms.Button();
            this.btUltimo = new System.Windows.Forms.Button();
            this.btPrimero = new System.Windows.Forms.Button();
            this.btSiguiente = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblApellidosCopiloto = new System.Windows.Forms.Label();
            this.bindCopiloto = new System.Windows.Forms.BindingSource(this.components);
            this.lblDNICopiloto = new System.Windows.Forms.Label();
            this.lblNombreCopiloto = new System.Windows.Forms.Label();
            this.lblApellidosPiloto = new System.Windows.Forms.Label();
            this.bindPiloto = new System.Windows.Forms.BindingSource(this.components);
            this.pbFotoCopiloto = new System.Windows.Forms.PictureBox();
            this.lblModelo = new System.Windows.Forms.Label();
            this.bindVehiculo = new System.Windows.Forms.BindingSource(this.components);
            this.lblMarca = new System.Windows.Forms.Label();
            this.lblMatricula = new System.Windows.Forms.Label();
            this.lblDniPiloto = new System.Windows.Forms.Label();
            this.pbFotoPiloto = new System.Windows.Forms.PictureBox();
            this.lblNombrePiloto = new System.Windows.Forms.Label();
            this.gbDetalleParticipante = new System.Windows.Forms.GroupBox();
            this.lblCopiloto = new System.Windows.Forms.Label();
            this.lblVehiculo = new System.Windows.Forms.Label();
            this.lblPiloto = new System.Windows.Forms.Label();
            this.btAplicar = new System.Windows.Forms.Button();
            this.txtDorsal = new System.Windows.Forms.TextBox();
            this.bindPilotoCarrera = new System.Windows.Forms.BindingSource(this.components);
            this.lblDorsal = new System.Windows.Forms.Label();
            this.pCrono = new System.Windows.Forms.Panel();
            this.lblGuardar = new System.Windows.Forms.Label();
            this.lblSalir = new System.Windows.Forms.Label();
            this.btSalir = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindCopiloto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindPiloto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFotoCopiloto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindVehiculo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFotoPiloto)).BeginInit();
            this.gbDetalleParticipante.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindPilotoCarrera)).BeginInit();
            this.SuspendLayout();
            // 
            // btAnterior
            // 
            this.btAnterior.BackColor = System.Drawing.SystemColors.Control;
            this.btAnterior.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btAnterior.BackgroundImage")));
            this.btAnterior.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btAnterior.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAnterior.Location = new System.Drawing.Point(129, 448);
            this.btAnterior.Name = "btAnterior";
            this.btAnterior.Size = new System.Drawing.Size(53, 43);
            this.btAnterior.TabIndex = 2;
            this.btAnterior.UseVisualStyleBackColor = false;
            this.btAnterior.Click += new System.EventHandler(this.btAnterior_Click);
            // 
            // btUltimo
            // 
            this.btUltimo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btUltimo.BackgroundImage")));
            this.btUltimo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btUltimo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btUltimo.Location = new System.Drawing.Point(289, 448);
            this.btUltimo.Name = "btUltimo";
            this.btUltimo.Size = new System.Drawing.Size(53, 43);
            this.btUltimo.TabIndex = 4;
            this.btUltimo.UseVisualStyleBackColor = true;
            this.btUltimo.Click += new System.EventHandler(this.btUltimo_Click);
            // 
            // btPrimero
            // 
            this.btPrimero.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btPrimero.BackgroundImage")));
            this.btPrimero.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btPrimero.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPrimero.Location = new System.Drawing.Point(70, 448);
            this.btPrimero.Name = "btPrimero";
            this.btPrimero.Size = new System.Drawing.Size(53, 43);
            this.btPrimero.TabIndex = 1;
            this.btPrimero.UseVisualStyleBackColor = true;
            this.btPrimero.Click += new System.EventHandler(this.btPrimero_Click);
            // 
            // btSiguiente
            // 
            this.btSiguiente.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSiguiente.BackgroundImage")));
            this.btSiguiente.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btSiguiente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSiguiente.Location = new System.Drawing.Point(230, 448);
            this.btSiguiente.Name = "btSiguiente";
            this.btSiguiente.Size = new System.Drawing.Size(53, 43);
            this.btSiguiente.TabIndex = 3;
            this.btSiguiente.UseVisualStyleBackColor = true;
            this.btSiguiente.Click += new System.EventHandler(this.btSiguiente_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.lblTitulo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitulo.Font = new System.Drawing.Font("Monotype Corsiva", 18F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.Black;
            this.lblTitulo.Location = new System.Drawing.Point(41, 22);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(99, 30);
            this.lblTitulo.TabIndex = 4;
            this.lblTitulo.Text = "TITULO";
            // 
            // lblApellidosCopiloto
            // 
            this.lblApellidosCopiloto.AutoSize = true;
            this.lblApellidosCopiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblApellidosCopiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblApellidosCopiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindCopiloto, "Apellidos", true));
            this.lblApellidosCopiloto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApellidosCopiloto.ForeColor = System.Drawing.Color.Black;
            this.lblApellidosCopiloto.Location = new System.Drawing.Point(129, 268);
            this.lblApellidosCopiloto.Name = "lblApellidosCopiloto";
            this.lblApellidosCopiloto.Size = new System.Drawing.Size(142, 18);
            this.lblApellidosCopiloto.TabIndex = 103;
            this.lblApellidosCopiloto.Text = "Apellidos Copiloto";
            // 
            // bindCopiloto
            // 
            this.bindCopiloto.DataSource = typeof(Negocio.ECopiloto);
            // 
            // lblDNICopiloto
            // 
            this.lblDNICopiloto.AutoSize = true;
            this.lblDNICopiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblDNICopiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDNICopiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindCopiloto, "Nif", true));
            this.lblDNICopiloto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDNICopiloto.ForeColor = System.Drawing.Color.Black;
            this.lblDNICopiloto.Location = new System.Drawing.Point(129, 224);
            this.lblDNICopiloto.Name = "lblDNICopiloto";
            this.lblDNICopiloto.Size = new System.Drawing.Size(104, 18);
            this.lblDNICopiloto.TabIndex = 102;
            this.lblDNICopiloto.Text = "DNI Copiloto";
            // 
            // lblNombreCopiloto
            // 
            this.lblNombreCopiloto.AutoSize = true;
            this.lblNombreCopiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblNombreCopiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNombreCopiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindCopiloto, "Nombre", true));
            this.lblNombreCopiloto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreCopiloto.ForeColor = System.Drawing.Color.Black;
            this.lblNombreCopiloto.Location = new System.Drawing.Point(129, 246);
            this.lblNombreCopiloto.Name = "lblNombreCopiloto";
            this.lblNombreCopiloto.Size = new System.Drawing.Size(131, 18);
            this.lblNombreCopiloto.TabIndex = 101;
            this.lblNombreCopiloto.Text = "Nombre Copiloto";
            // 
            // lblApellidosPiloto
            // 
            this.lblApellidosPiloto.AutoSize = true;
            this.lblApellidosPiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblApellidosPiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblApellidosPiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindPiloto, "Apellidos", true));
            this.lblApellidosPiloto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApellidosPiloto.ForeColor = System.Drawing.Color.Black;
            this.lblApellidosPiloto.Location = new System.Drawing.Point(129, 88);
            this.lblApellidosPiloto.Name = "lblApellidosPiloto";
            this.lblApellidosPiloto.Size = new System.Drawing.Size(123, 18);
            this.lblApellidosPiloto.TabIndex = 100;
            this.lblApellidosPiloto.Text = "Apellidos Piloto";
            // 
            // bindPiloto
            // 
            this.bindPiloto.DataSource = typeof(Negocio.EPiloto);
            // 
            // pbFotoCopiloto
            // 
            this.pbFotoCopiloto.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbFotoCopiloto.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bindCopiloto, "Foto", true));
            this.pbFotoCopiloto.Image = global::Forms.Properties.Resources.flag;
            this.pbFotoCopiloto.Location = new System.Drawing.Point(317, 206);
            this.pbFotoCopiloto.Name = "pbFotoCopiloto";
            this.pbFotoCopiloto.Size = new System.Drawing.Size(78, 75);
            this.pbFotoCopiloto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFotoCopiloto.TabIndex = 99;
            this.pbFotoCopiloto.TabStop = false;
            // 
            // lblModelo
            // 
            this.lblModelo.AutoSize = true;
            this.lblModelo.BackColor = System.Drawing.Color.Transparent;
            this.lblModelo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblModelo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindVehiculo, "Modelo", true));
            this.lblModelo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModelo.ForeColor = System.Drawing.Color.Black;
            this.lblModelo.Location = new System.Drawing.Point(267, 172);
            this.lblModelo.Name = "lblModelo";
            this.lblModelo.Size = new System.Drawing.Size(63, 18);
            this.lblModelo.TabIndex = 97;
            this.lblModelo.Text = "Modelo";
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
            this.lblMarca.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarca.ForeColor = System.Drawing.Color.Black;
            this.lblMarca.Location = new System.Drawing.Point(189, 172);
            this.lblMarca.Name = "lblMarca";
            this.lblMarca.Size = new System.Drawing.Size(54, 18);
            this.lblMarca.TabIndex = 96;
            this.lblMarca.Text = "Marca";
            // 
            // lblMatricula
            // 
            this.lblMatricula.AutoSize = true;
            this.lblMatricula.BackColor = System.Drawing.Color.Transparent;
            this.lblMatricula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMatricula.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindVehiculo, "Matricula", true));
            this.lblMatricula.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMatricula.ForeColor = System.Drawing.Color.Black;
            this.lblMatricula.Location = new System.Drawing.Point(219, 135);
            this.lblMatricula.Name = "lblMatricula";
            this.lblMatricula.Size = new System.Drawing.Size(74, 18);
            this.lblMatricula.TabIndex = 95;
            this.lblMatricula.Text = "Matricula";
            // 
            // lblDniPiloto
            // 
            this.lblDniPiloto.AutoSize = true;
            this.lblDniPiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblDniPiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDniPiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindPiloto, "Nif", true));
            this.lblDniPiloto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDniPiloto.ForeColor = System.Drawing.Color.Black;
            this.lblDniPiloto.Location = new System.Drawing.Point(129, 44);
            this.lblDniPiloto.Name = "lblDniPiloto";
            this.lblDniPiloto.Size = new System.Drawing.Size(85, 18);
            this.lblDniPiloto.TabIndex = 93;
            this.lblDniPiloto.Text = "DNI Piloto";
            // 
            // pbFotoPiloto
            // 
            this.pbFotoPiloto.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pbFotoPiloto.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bindPiloto, "Foto", true));
            this.pbFotoPiloto.Image = global::Forms.Properties.Resources.flag;
            this.pbFotoPiloto.Location = new System.Drawing.Point(317, 31);
            this.pbFotoPiloto.Name = "pbFotoPiloto";
            this.pbFotoPiloto.Size = new System.Drawing.Size(78, 75);
            this.pbFotoPiloto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFotoPiloto.TabIndex = 92;
            this.pbFotoPiloto.TabStop = false;
            // 
            // lblNombrePiloto
            // 
            this.lblNombrePiloto.AutoSize = true;
            this.lblNombrePiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblNombrePiloto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNombrePiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindPiloto, "Nombre", true));
            this.lblNombrePiloto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombrePiloto.ForeColor = System.Drawing.Color.Black;
            this.lblNombrePiloto.Location = new System.Drawing.Point(129, 66);
            this.lblNombrePiloto.Name = "lblNombrePiloto";
            this.lblNombrePiloto.Size = new System.Drawing.Size(112, 18);
            this.lblNombrePiloto.TabIndex = 91;
            this.lblNombrePiloto.Text = "Nombre Piloto";
            // 
            // gbDetalleParticipante
            // 
            this.gbDetalleParticipante.Controls.Add(this.lblCopiloto);
            this.gbDetalleParticipante.Controls.Add(this.lblVehiculo);
            this.gbDetalleParticipante.Controls.Add(this.lblPiloto);
            this.gbDetalleParticipante.Controls.Add(this.lblNombrePiloto);
            this.gbDetalleParticipante.Controls.Add(this.lblApellidosCopiloto);
            this.gbDetalleParticipante.Controls.Add(this.pbFotoPiloto);
            this.gbDetalleParticipante.Controls.Add(this.lblDNICopiloto);
            this.gbDetalleParticipante.Controls.Add(this.lblDniPiloto);
            this.gbDetalleParticipante.Controls.Add(this.lblNombreCopiloto);
            this.gbDetalleParticipante.Controls.Add(this.lblMatricula);
            this.gbDetalleParticipante.Controls.Add(this.lblApellidosPiloto);
            this.gbDetalleParticipante.Controls.Add(this.lblMarca);
            this.gbDetalleParticipante.Controls.Add(this.pbFotoCopiloto);
            this.gbDetalleParticipante.Controls.Add(this.lblModelo);
            this.gbDetalleParticipante.Location = new System.Drawing.Point(22, 103);
            this.gbDetalleParticipante.Name = "gbDetalleParticipante";
            this.gbDetalleParticipante.Size = new System.Drawing.Size(414, 306);
            this.gbDetalleParticipante.TabIndex = 0;
            this.gbDetalleParticipante.TabStop = false;
            // 
            // lblCopiloto
            // 
            this.lblCopiloto.AutoSize = true;
            this.lblCopiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblCopiloto.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopiloto.ForeColor = System.Drawing.Color.Black;
            this.lblCopiloto.Location = new System.Drawing.Point(19, 245);
            this.lblCopiloto.Name = "lblCopiloto";
            this.lblCopiloto.Size = new System.Drawing.Size(85, 18);
            this.lblCopiloto.TabIndex = 106;
            this.lblCopiloto.Text = "COPILOTO :";
            // 
            // lblVehiculo
            // 
            this.lblVehiculo.AutoSize = true;
            this.lblVehiculo.BackColor = System.Drawing.Color.Transparent;
            this.lblVehiculo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVehiculo.ForeColor = System.Drawing.Color.Black;
            this.lblVehiculo.Location = new System.Drawing.Point(19, 156);
            this.lblVehiculo.Name = "lblVehiculo";
            this.lblVehiculo.Size = new System.Drawing.Size(92, 18);
            this.lblVehiculo.TabIndex = 105;
            this.lblVehiculo.Text = "VEHÍCULO :";
            // 
            // lblPiloto
            // 
            this.lblPiloto.AutoSize = true;
            this.lblPiloto.BackColor = System.Drawing.Color.Transparent;
            this.lblPiloto.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPiloto.ForeColor = System.Drawing.Color.Black;
            this.lblPiloto.Location = new System.Drawing.Point(26, 66);
            this.lblPiloto.Name = "lblPiloto";
            this.lblPiloto.Size = new System.Drawing.Size(67, 18);
            this.lblPiloto.TabIndex = 104;
            this.lblPiloto.Text = "PILOTO :";
            // 
            // btAplicar
            // 
            this.btAplicar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAplicar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btAplicar.BackgroundImage")));
            this.btAplicar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btAplicar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAplicar.Location = new System.Drawing.Point(862, 67);
            this.btAplicar.Name = "btAplicar";
            this.btAplicar.Size = new System.Drawing.Size(46, 43);
            this.btAplicar.TabIndex = 7;
            this.btAplicar.UseVisualStyleBackColor = true;
            this.btAplicar.Click += new System.EventHandler(this.btAplicar_Click);
            // 
            // txtDorsal
            // 
            this.txtDorsal.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtDorsal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDorsal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindPilotoCarrera, "Dorsal", true));
            this.txtDorsal.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDorsal.Location = new System.Drawing.Point(565, 79);
            this.txtDorsal.Name = "txtDorsal";
            this.txtDorsal.ReadOnly = true;
            this.txtDorsal.Size = new System.Drawing.Size(80, 62);
            this.txtDorsal.TabIndex = 5;
            this.txtDorsal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bindPilotoCarrera
            // 
            this.bindPilotoCarrera.DataSource = typeof(Negocio.EPilotoCarrera);
            // 
            // lblDorsal
            // 
            this.lblDorsal.AutoSize = true;
            this.lblDorsal.BackColor = System.Drawing.Color.Transparent;
            this.lblDorsal.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDorsal.Location = new System.Drawing.Point(486, 99);
            this.lblDorsal.Name = "lblDorsal";
            this.lblDorsal.Size = new System.Drawing.Size(73, 18);
            this.lblDorsal.TabIndex = 113;
            this.lblDorsal.Text = "DORSAL :";
            // 
            // pCrono
            // 
            this.pCrono.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pCrono.BackColor = System.Drawing.Color.Transparent;
            this.pCrono.Location = new System.Drawing.Point(456, 155);
            this.pCrono.Name = "pCrono";
            this.pCrono.Size = new System.Drawing.Size(452, 365);
            this.pCrono.TabIndex = 8;
            // 
            // lblGuardar
            // 
            this.lblGuardar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGuardar.AutoSize = true;
            this.lblGuardar.BackColor = System.Drawing.Color.Transparent;
            this.lblGuardar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGuardar.Location = new System.Drawing.Point(792, 79);
            this.lblGuardar.Name = "lblGuardar";
            this.lblGuardar.Size = new System.Drawing.Size(64, 18);
            this.lblGuardar.TabIndex = 117;
            this.lblGuardar.Text = "Guardar :";
            // 
            // lblSalir
            // 
            this.lblSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSalir.AutoSize = true;
            this.lblSalir.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalir.Location = new System.Drawing.Point(822, 18);
            this.lblSalir.Name = "lblSalir";
            this.lblSalir.Size = new System.Drawing.Size(42, 18);
            this.lblSalir.TabIndex = 119;
            this.lblSalir.Text = "Salir :";
            // 
            // btSalir
            // 
            this.btSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSalir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSalir.BackgroundImage")));
            this.btSalir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSalir.Location = new System.Drawing.Point(869, 11);
            this.btSalir.Name = "btSalir";
            this.btSalir.Size = new System.Drawing.Size(39, 33);
            this.btSalir.TabIndex = 6;
            this.btSalir.UseVisualStyleBackColor = true;
            this.btSalir.Click += new System.EventHandler(this.btSalir_Click);
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // FCronometrar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(920, 539);
            this.Controls.Add(this.lblSalir);
            this.Controls.Add(this.btSalir);
            this.Controls.Add(this.lblGuardar);
            this.Controls.Add(this.pCrono);
            this.Controls.Add(this.lblDorsal);
            this.Controls.Add(this.txtDorsal);
            this.Controls.Add(this.btAplicar);
            this.Controls.Add(this.gbDetalleParticipante);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btSiguiente);
            this.Controls.Add(this.btPrimero);
            this.Controls.Add(this.btUltimo);
            this.Controls.Add(this.btAnterior);
            this.Name = "FCronometrar";
            this.Text = "FCronometrar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FCronometrar_FormClosing);
            this.Load += new System.EventHandler(this.FCronometrar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindCopiloto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindPiloto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFotoCopiloto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindVehiculo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFotoPiloto)).EndInit();
            this.gbDetalleParticipante.ResumeLayout(false);
            this.gbDetalleParticipante.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindPilotoCarrera)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btAnterior;
        private System.Windows.Forms.Button btUltimo;
        private System.Windows.Forms.Button btPrimero;
        private System.Windows.Forms.Button btSiguiente;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblApellidosCopiloto;
        private System.Windows.Forms.Label lblDNICopiloto;
        private System.Windows.Forms.Label lblNombreCopiloto;
        private System.Windows.Forms.Label lblApellidosPiloto;
        private System.Windows.Forms.PictureBox pbFotoCopiloto;
        private System.Windows.Forms.Label lblModelo;
        private System.Windows.Forms.Label lblMarca;
        private System.Windows.Forms.Label lblMatricula;
        private System.Windows.Forms.Label lblDniPiloto;
        private System.Windows.Forms.PictureBox pbFotoPiloto;
        private System.Windows.Forms.Label lblNombrePiloto;
        private System.Windows.Forms.GroupBox gbDetalleParticipante;
        private System.Windows.Forms.Label lblPiloto;
        private System.Windows.Forms.Label lblCopiloto;
        private System.Windows.Forms.Label lblVehiculo;
        private System.Windows.Forms.Button btAplicar;
        private System.Windows.Forms.TextBox txtDorsal;
        private System.Windows.Forms.Label lblDorsal;
        private System.Windows.Forms.Panel pCrono;
        private System.Windows.Forms.BindingSource bindPiloto;
        private System.Windows.Forms.BindingSource bindVehiculo;
        private System.Windows.Forms.BindingSource bindCopiloto;
        private System.Windows.Forms.BindingSource bindPilotoCarrera;
        private System.Windows.Forms.Label lblGuardar;
        private System.Windows.Forms.Label lblSalir;
        private System.Windows.Forms.Button btSalir;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
