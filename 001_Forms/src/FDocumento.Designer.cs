namespace Forms
{
	partial class FDocumento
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDocumento));
			this.lblTituloTipoDocumento = new System.Windows.Forms.Label();
			this.lblTipoDocumento = new System.Windows.Forms.Label();
			this.lblCodigo = new System.Windows.Forms.Label();
			this.txtCodigo = new System.Windows.Forms.TextBox();
			this.lblFecha = new System.Windows.Forms.Label();
			this.dtpFecha = new System.Windows.Forms.DateTimePicker();
			this.lblTituloCarrera = new System.Windows.Forms.Label();
			this.lblCarrera = new System.Windows.Forms.Label();
			this.lblEmisor = new System.Windows.Forms.Label();
			this.cbEmisor = new System.Windows.Forms.ComboBox();
			this.lblReceptores = new System.Windows.Forms.Label();
			this.clbReceptores = new System.Windows.Forms.CheckedListBox();
			this.lblAceptar = new System.Windows.Forms.Label();
			this.btGuardar = new System.Windows.Forms.Button();
			this.lblDeshacer = new System.Windows.Forms.Label();
			this.btDeshacer = new System.Windows.Forms.Button();
			this.lblCancelar = new System.Windows.Forms.Label();
			this.btCancelar = new System.Windows.Forms.Button();
			this.pInformeFinal = new System.Windows.Forms.Panel();
			this.lblTituloNumeroInscritos = new System.Windows.Forms.Label();
			this.lblNumeroInscritos = new System.Windows.Forms.Label();
			this.lblNumeroEquiposAutorizados = new System.Windows.Forms.Label();
			this.txtNumeroEquiposAutorizados = new System.Windows.Forms.TextBox();
			this.lblNumeroEquiposSalidos = new System.Windows.Forms.Label();
			this.txtNumeroEquiposSalidos = new System.Windows.Forms.TextBox();
			this.lblHoraSalidaVehiculo1 = new System.Windows.Forms.Label();
			this.dtpHoraSalidaVehiculo1 = new System.Windows.Forms.DateTimePicker();
			this.lblHoraEntradaParqueParticipante1 = new System.Windows.Forms.Label();
			this.dtpHoraEntradaParqueParticipante1 = new System.Windows.Forms.DateTimePicker();
			this.lblNumParticipante1EntraParque = new System.Windows.Forms.Label();
			this.txtNumParticipante1EntraParque = new System.Windows.Forms.TextBox();
			this.lblHoraEntradaParticipanteUltimo = new System.Windows.Forms.Label();
			this.dtpHoraEntradaParticipanteUltimo = new System.Windows.Forms.DateTimePicker();
			this.lblNumParticipanteUltimoEntraParque = new System.Windows.Forms.Label();
			this.txtNumParticipanteUltimoEntraParque = new System.Windows.Forms.TextBox();
			this.lblNumEquiposParqueCerrado = new System.Windows.Forms.Label();
			this.txtNumEquiposParqueCerrado = new System.Windows.Forms.TextBox();
			this.lblNumEquiposClasificados = new System.Windows.Forms.Label();
			this.txtNumEquiposClasificados = new System.Windows.Forms.TextBox();
			this.lblHoraPublicacionClasificacion = new System.Windows.Forms.Label();
			this.dtpHoraPublicacionClasificacion = new System.Windows.Forms.DateTimePicker();
			this.lblObservaciones = new System.Windows.Forms.Label();
			this.txtObservaciones = new System.Windows.Forms.TextBox();
			this.btImprimir = new System.Windows.Forms.Button();
			this.pBriefing = new System.Windows.Forms.Panel();
			this.bind = new System.Windows.Forms.BindingSource(this.components);
			this.bindInforme = new System.Windows.Forms.BindingSource(this.components);
			this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindInforme)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
			this.pInformeFinal.SuspendLayout();
			this.pBriefing.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTituloTipoDocumento
			// 
			this.lblTituloTipoDocumento.AutoSize = true;
			this.lblTituloTipoDocumento.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTituloTipoDocumento.Location = new System.Drawing.Point(5, 10);
			this.lblTituloTipoDocumento.Name = "lblTituloTipoDocumento";
			this.lblTituloTipoDocumento.TabIndex = 0;
			this.lblTituloTipoDocumento.Text = "Documento :";
			// 
			// lblTipoDocumento
			// 
			this.lblTipoDocumento.AutoSize = true;
			this.lblTipoDocumento.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTipoDocumento.Location = new System.Drawing.Point(100, 12);
			this.lblTipoDocumento.Name = "lblTipoDocumento";
			this.lblTipoDocumento.TabIndex = 1;
			// 
			// lblCodigo
			// 
			this.lblCodigo.AutoSize = true;
			this.lblCodigo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCodigo.Location = new System.Drawing.Point(5, 35);
			this.lblCodigo.Name = "lblCodigo";
			this.lblCodigo.TabIndex = 2;
			this.lblCodigo.Text = "Código :";
			// 
			// txtCodigo
			// 
			this.txtCodigo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCodigo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Codigo", true));
			this.txtCodigo.Location = new System.Drawing.Point(100, 35);
			this.txtCodigo.Name = "txtCodigo";
			this.txtCodigo.Size = new System.Drawing.Size(122, 20);
			this.txtCodigo.TabIndex = 3;
			this.txtCodigo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFecha
			// 
			this.lblFecha.AutoSize = true;
			this.lblFecha.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFecha.Location = new System.Drawing.Point(5, 60);
			this.lblFecha.Name = "lblFecha";
			this.lblFecha.TabIndex = 4;
			this.lblFecha.Text = "Fecha :";
			// 
			// dtpFecha
			// 
			this.dtpFecha.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bind, "Fecha", true));
			this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFecha.Location = new System.Drawing.Point(100, 60);
			this.dtpFecha.Name = "dtpFecha";
			this.dtpFecha.Size = new System.Drawing.Size(122, 20);
			this.dtpFecha.TabIndex = 5;
			// 
			// lblTituloCarrera
			// 
			this.lblTituloCarrera.AutoSize = true;
			this.lblTituloCarrera.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTituloCarrera.Location = new System.Drawing.Point(5, 85);
			this.lblTituloCarrera.Name = "lblTituloCarrera";
			this.lblTituloCarrera.TabIndex = 6;
			this.lblTituloCarrera.Text = "Carrera :";
			// 
			// lblCarrera
			// 
			this.lblCarrera.AutoSize = true;
			this.lblCarrera.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCarrera.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "CarreraToString", true));
			this.lblCarrera.Location = new System.Drawing.Point(100, 87);
			this.lblCarrera.Name = "lblCarrera";
			this.lblCarrera.TabIndex = 7;
			// 
			// lblEmisor
			// 
			this.lblEmisor.AutoSize = true;
			this.lblEmisor.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEmisor.Location = new System.Drawing.Point(5, 110);
			this.lblEmisor.Name = "lblEmisor";
			this.lblEmisor.TabIndex = 8;
			this.lblEmisor.Text = "Emisor :";
			// 
			// cbEmisor
			// 
			this.cbEmisor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbEmisor.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bind, "Emisor", true));
			this.cbEmisor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbEmisor.FormattingEnabled = true;
			this.cbEmisor.Location = new System.Drawing.Point(100, 110);
			this.cbEmisor.Name = "cbEmisor";
			this.cbEmisor.Size = new System.Drawing.Size(122, 21);
			this.cbEmisor.TabIndex = 9;
			// 
			// lblReceptores
			// 
			this.lblReceptores.AutoSize = true;
			this.lblReceptores.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblReceptores.Location = new System.Drawing.Point(235, 35);
			this.lblReceptores.Name = "lblReceptores";
			this.lblReceptores.TabIndex = 10;
			this.lblReceptores.Text = "Receptores :";
			// 
			// clbReceptores
			// 
			this.clbReceptores.CheckOnClick = true;
			this.clbReceptores.FormattingEnabled = true;
			this.clbReceptores.Location = new System.Drawing.Point(235, 55);
			this.clbReceptores.Name = "clbReceptores";
			this.clbReceptores.Size = new System.Drawing.Size(205, 79);
			this.clbReceptores.TabIndex = 11;
			this.clbReceptores.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbReceptores_ItemCheck);
			// 
			// lblAceptar
			// 
			this.lblAceptar.AutoSize = true;
			this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAceptar.Location = new System.Drawing.Point(5, 149);
			this.lblAceptar.Name = "lblAceptar";
			this.lblAceptar.TabIndex = 12;
			this.lblAceptar.Text = "Guardar :";
			// 
			// btGuardar
			// 
			this.btGuardar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGuardar.BackgroundImage")));
			this.btGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btGuardar.Location = new System.Drawing.Point(75, 140);
			this.btGuardar.Name = "btGuardar";
			this.btGuardar.Size = new System.Drawing.Size(44, 36);
			this.btGuardar.TabIndex = 13;
			this.btGuardar.UseVisualStyleBackColor = true;
			this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
			// 
			// lblDeshacer
			// 
			this.lblDeshacer.AutoSize = true;
			this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDeshacer.Location = new System.Drawing.Point(145, 148);
			this.lblDeshacer.Name = "lblDeshacer";
			this.lblDeshacer.TabIndex = 14;
			this.lblDeshacer.Text = "Deshacer :";
			// 
			// btDeshacer
			// 
			this.btDeshacer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeshacer.BackgroundImage")));
			this.btDeshacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btDeshacer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDeshacer.Location = new System.Drawing.Point(218, 140);
			this.btDeshacer.Name = "btDeshacer";
			this.btDeshacer.Size = new System.Drawing.Size(44, 36);
			this.btDeshacer.TabIndex = 15;
			this.btDeshacer.UseVisualStyleBackColor = true;
			this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
			// 
			// lblCancelar
			// 
			this.lblCancelar.AutoSize = true;
			this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCancelar.Location = new System.Drawing.Point(290, 149);
			this.lblCancelar.Name = "lblCancelar";
			this.lblCancelar.TabIndex = 16;
			this.lblCancelar.Text = "Cancelar :";
			// 
			// btCancelar
			// 
			this.btCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancelar.BackgroundImage")));
			this.btCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancelar.Location = new System.Drawing.Point(360, 140);
			this.btCancelar.Name = "btCancelar";
			this.btCancelar.Size = new System.Drawing.Size(44, 36);
			this.btCancelar.TabIndex = 17;
			this.btCancelar.UseVisualStyleBackColor = true;
			this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
			// 
			// pInformeFinal
			// 
			this.pInformeFinal.Controls.Add(this.btImprimir);
			this.pInformeFinal.Controls.Add(this.txtObservaciones);
			this.pInformeFinal.Controls.Add(this.lblObservaciones);
			this.pInformeFinal.Controls.Add(this.dtpHoraPublicacionClasificacion);
			this.pInformeFinal.Controls.Add(this.lblHoraPublicacionClasificacion);
			this.pInformeFinal.Controls.Add(this.txtNumEquiposClasificados);
			this.pInformeFinal.Controls.Add(this.lblNumEquiposClasificados);
			this.pInformeFinal.Controls.Add(this.txtNumEquiposParqueCerrado);
			this.pInformeFinal.Controls.Add(this.lblNumEquiposParqueCerrado);
			this.pInformeFinal.Controls.Add(this.txtNumParticipanteUltimoEntraParque);
			this.pInformeFinal.Controls.Add(this.lblNumParticipanteUltimoEntraParque);
			this.pInformeFinal.Controls.Add(this.dtpHoraEntradaParticipanteUltimo);
			this.pInformeFinal.Controls.Add(this.lblHoraEntradaParticipanteUltimo);
			this.pInformeFinal.Controls.Add(this.txtNumParticipante1EntraParque);
			this.pInformeFinal.Controls.Add(this.lblNumParticipante1EntraParque);
			this.pInformeFinal.Controls.Add(this.dtpHoraEntradaParqueParticipante1);
			this.pInformeFinal.Controls.Add(this.lblHoraEntradaParqueParticipante1);
			this.pInformeFinal.Controls.Add(this.dtpHoraSalidaVehiculo1);
			this.pInformeFinal.Controls.Add(this.lblHoraSalidaVehiculo1);
			this.pInformeFinal.Controls.Add(this.txtNumeroEquiposSalidos);
			this.pInformeFinal.Controls.Add(this.lblNumeroEquiposSalidos);
			this.pInformeFinal.Controls.Add(this.txtNumeroEquiposAutorizados);
			this.pInformeFinal.Controls.Add(this.lblNumeroEquiposAutorizados);
			this.pInformeFinal.Controls.Add(this.lblNumeroInscritos);
			this.pInformeFinal.Controls.Add(this.lblTituloNumeroInscritos);
			this.pInformeFinal.Location = new System.Drawing.Point(0, 185);
			this.pInformeFinal.Name = "pInformeFinal";
			this.pInformeFinal.Size = new System.Drawing.Size(445, 400);
			this.pInformeFinal.TabIndex = 18;
			// 
			// lblTituloNumeroInscritos
			// 
			this.lblTituloNumeroInscritos.AutoSize = true;
			this.lblTituloNumeroInscritos.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTituloNumeroInscritos.Location = new System.Drawing.Point(5, 5);
			this.lblTituloNumeroInscritos.Name = "lblTituloNumeroInscritos";
			this.lblTituloNumeroInscritos.TabIndex = 19;
			this.lblTituloNumeroInscritos.Text = "Nº de inscritos :";
			// 
			// lblNumeroInscritos
			// 
			this.lblNumeroInscritos.AutoSize = true;
			this.lblNumeroInscritos.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumeroInscritos.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindInforme, "NumeroInscritos", true));
			this.lblNumeroInscritos.Location = new System.Drawing.Point(260, 7);
			this.lblNumeroInscritos.Name = "lblNumeroInscritos";
			this.lblNumeroInscritos.TabIndex = 20;
			// 
			// lblNumeroEquiposAutorizados
			// 
			this.lblNumeroEquiposAutorizados.AutoSize = true;
			this.lblNumeroEquiposAutorizados.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumeroEquiposAutorizados.Location = new System.Drawing.Point(5, 30);
			this.lblNumeroEquiposAutorizados.Name = "lblNumeroEquiposAutorizados";
			this.lblNumeroEquiposAutorizados.TabIndex = 21;
			this.lblNumeroEquiposAutorizados.Text = "Nº de equipos autorizados :";
			// 
			// txtNumeroEquiposAutorizados
			// 
			this.txtNumeroEquiposAutorizados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNumeroEquiposAutorizados.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindInforme, "NumeroEquiposAutorizados", true));
			this.txtNumeroEquiposAutorizados.Location = new System.Drawing.Point(260, 30);
			this.txtNumeroEquiposAutorizados.Name = "txtNumeroEquiposAutorizados";
			this.txtNumeroEquiposAutorizados.Size = new System.Drawing.Size(80, 20);
			this.txtNumeroEquiposAutorizados.TabIndex = 22;
			this.txtNumeroEquiposAutorizados.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNumeroEquiposSalidos
			// 
			this.lblNumeroEquiposSalidos.AutoSize = true;
			this.lblNumeroEquiposSalidos.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumeroEquiposSalidos.Location = new System.Drawing.Point(5, 55);
			this.lblNumeroEquiposSalidos.Name = "lblNumeroEquiposSalidos";
			this.lblNumeroEquiposSalidos.TabIndex = 23;
			this.lblNumeroEquiposSalidos.Text = "Nº de equipos salidos :";
			// 
			// txtNumeroEquiposSalidos
			// 
			this.txtNumeroEquiposSalidos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNumeroEquiposSalidos.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindInforme, "NumeroEquiposSalidos", true));
			this.txtNumeroEquiposSalidos.Location = new System.Drawing.Point(260, 55);
			this.txtNumeroEquiposSalidos.Name = "txtNumeroEquiposSalidos";
			this.txtNumeroEquiposSalidos.Size = new System.Drawing.Size(80, 20);
			this.txtNumeroEquiposSalidos.TabIndex = 24;
			this.txtNumeroEquiposSalidos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblHoraSalidaVehiculo1
			// 
			this.lblHoraSalidaVehiculo1.AutoSize = true;
			this.lblHoraSalidaVehiculo1.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHoraSalidaVehiculo1.Location = new System.Drawing.Point(5, 80);
			this.lblHoraSalidaVehiculo1.Name = "lblHoraSalidaVehiculo1";
			this.lblHoraSalidaVehiculo1.TabIndex = 25;
			this.lblHoraSalidaVehiculo1.Text = "Salida del primer vehículo :";
			// 
			// dtpHoraSalidaVehiculo1
			// 
			this.dtpHoraSalidaVehiculo1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindInforme, "HoraSalidaVehiculo1", true));
			this.dtpHoraSalidaVehiculo1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpHoraSalidaVehiculo1.ShowUpDown = true;
			this.dtpHoraSalidaVehiculo1.Location = new System.Drawing.Point(260, 80);
			this.dtpHoraSalidaVehiculo1.Name = "dtpHoraSalidaVehiculo1";
			this.dtpHoraSalidaVehiculo1.Size = new System.Drawing.Size(80, 20);
			this.dtpHoraSalidaVehiculo1.TabIndex = 26;
			// 
			// lblHoraEntradaParqueParticipante1
			// 
			this.lblHoraEntradaParqueParticipante1.AutoSize = true;
			this.lblHoraEntradaParqueParticipante1.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHoraEntradaParqueParticipante1.Location = new System.Drawing.Point(5, 105);
			this.lblHoraEntradaParqueParticipante1.Name = "lblHoraEntradaParqueParticipante1";
			this.lblHoraEntradaParqueParticipante1.TabIndex = 27;
			this.lblHoraEntradaParqueParticipante1.Text = "Entrada en parque del primero :";
			// 
			// dtpHoraEntradaParqueParticipante1
			// 
			this.dtpHoraEntradaParqueParticipante1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindInforme, "HoraEntradaParqueParticipante1", true));
			this.dtpHoraEntradaParqueParticipante1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpHoraEntradaParqueParticipante1.ShowUpDown = true;
			this.dtpHoraEntradaParqueParticipante1.Location = new System.Drawing.Point(260, 105);
			this.dtpHoraEntradaParqueParticipante1.Name = "dtpHoraEntradaParqueParticipante1";
			this.dtpHoraEntradaParqueParticipante1.Size = new System.Drawing.Size(80, 20);
			this.dtpHoraEntradaParqueParticipante1.TabIndex = 28;
			// 
			// lblNumParticipante1EntraParque
			// 
			this.lblNumParticipante1EntraParque.AutoSize = true;
			this.lblNumParticipante1EntraParque.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumParticipante1EntraParque.Location = new System.Drawing.Point(5, 130);
			this.lblNumParticipante1EntraParque.Name = "lblNumParticipante1EntraParque";
			this.lblNumParticipante1EntraParque.TabIndex = 29;
			this.lblNumParticipante1EntraParque.Text = "Dorsal del primero en parque :";
			// 
			// txtNumParticipante1EntraParque
			// 
			this.txtNumParticipante1EntraParque.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNumParticipante1EntraParque.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindInforme, "NumParticipante1EntraParque", true));
			this.txtNumParticipante1EntraParque.Location = new System.Drawing.Point(260, 130);
			this.txtNumParticipante1EntraParque.Name = "txtNumParticipante1EntraParque";
			this.txtNumParticipante1EntraParque.Size = new System.Drawing.Size(80, 20);
			this.txtNumParticipante1EntraParque.TabIndex = 30;
			this.txtNumParticipante1EntraParque.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblHoraEntradaParticipanteUltimo
			// 
			this.lblHoraEntradaParticipanteUltimo.AutoSize = true;
			this.lblHoraEntradaParticipanteUltimo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHoraEntradaParticipanteUltimo.Location = new System.Drawing.Point(5, 155);
			this.lblHoraEntradaParticipanteUltimo.Name = "lblHoraEntradaParticipanteUltimo";
			this.lblHoraEntradaParticipanteUltimo.TabIndex = 31;
			this.lblHoraEntradaParticipanteUltimo.Text = "Entrada en parque del último :";
			// 
			// dtpHoraEntradaParticipanteUltimo
			// 
			this.dtpHoraEntradaParticipanteUltimo.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindInforme, "HoraEntradaParticipanteUltimo", true));
			this.dtpHoraEntradaParticipanteUltimo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpHoraEntradaParticipanteUltimo.ShowUpDown = true;
			this.dtpHoraEntradaParticipanteUltimo.Location = new System.Drawing.Point(260, 155);
			this.dtpHoraEntradaParticipanteUltimo.Name = "dtpHoraEntradaParticipanteUltimo";
			this.dtpHoraEntradaParticipanteUltimo.Size = new System.Drawing.Size(80, 20);
			this.dtpHoraEntradaParticipanteUltimo.TabIndex = 32;
			// 
			// lblNumParticipanteUltimoEntraParque
			// 
			this.lblNumParticipanteUltimoEntraParque.AutoSize = true;
			this.lblNumParticipanteUltimoEntraParque.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumParticipanteUltimoEntraParque.Location = new System.Drawing.Point(5, 180);
			this.lblNumParticipanteUltimoEntraParque.Name = "lblNumParticipanteUltimoEntraParque";
			this.lblNumParticipanteUltimoEntraParque.TabIndex = 33;
			this.lblNumParticipanteUltimoEntraParque.Text = "Dorsal del último en parque :";
			// 
			// txtNumParticipanteUltimoEntraParque
			// 
			this.txtNumParticipanteUltimoEntraParque.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNumParticipanteUltimoEntraParque.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindInforme, "NumParticipanteUltimoEntraParque", true));
			this.txtNumParticipanteUltimoEntraParque.Location = new System.Drawing.Point(260, 180);
			this.txtNumParticipanteUltimoEntraParque.Name = "txtNumParticipanteUltimoEntraParque";
			this.txtNumParticipanteUltimoEntraParque.Size = new System.Drawing.Size(80, 20);
			this.txtNumParticipanteUltimoEntraParque.TabIndex = 34;
			this.txtNumParticipanteUltimoEntraParque.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNumEquiposParqueCerrado
			// 
			this.lblNumEquiposParqueCerrado.AutoSize = true;
			this.lblNumEquiposParqueCerrado.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumEquiposParqueCerrado.Location = new System.Drawing.Point(5, 205);
			this.lblNumEquiposParqueCerrado.Name = "lblNumEquiposParqueCerrado";
			this.lblNumEquiposParqueCerrado.TabIndex = 35;
			this.lblNumEquiposParqueCerrado.Text = "Equipos en parque cerrado :";
			// 
			// txtNumEquiposParqueCerrado
			// 
			this.txtNumEquiposParqueCerrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNumEquiposParqueCerrado.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindInforme, "NumEquiposParqueCerrado", true));
			this.txtNumEquiposParqueCerrado.Location = new System.Drawing.Point(260, 205);
			this.txtNumEquiposParqueCerrado.Name = "txtNumEquiposParqueCerrado";
			this.txtNumEquiposParqueCerrado.Size = new System.Drawing.Size(80, 20);
			this.txtNumEquiposParqueCerrado.TabIndex = 36;
			this.txtNumEquiposParqueCerrado.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblNumEquiposClasificados
			// 
			this.lblNumEquiposClasificados.AutoSize = true;
			this.lblNumEquiposClasificados.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumEquiposClasificados.Location = new System.Drawing.Point(5, 230);
			this.lblNumEquiposClasificados.Name = "lblNumEquiposClasificados";
			this.lblNumEquiposClasificados.TabIndex = 37;
			this.lblNumEquiposClasificados.Text = "Equipos clasificados :";
			// 
			// txtNumEquiposClasificados
			// 
			this.txtNumEquiposClasificados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNumEquiposClasificados.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindInforme, "NumEquiposClasificados", true));
			this.txtNumEquiposClasificados.Location = new System.Drawing.Point(260, 230);
			this.txtNumEquiposClasificados.Name = "txtNumEquiposClasificados";
			this.txtNumEquiposClasificados.Size = new System.Drawing.Size(80, 20);
			this.txtNumEquiposClasificados.TabIndex = 38;
			this.txtNumEquiposClasificados.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblHoraPublicacionClasificacion
			// 
			this.lblHoraPublicacionClasificacion.AutoSize = true;
			this.lblHoraPublicacionClasificacion.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHoraPublicacionClasificacion.Location = new System.Drawing.Point(5, 255);
			this.lblHoraPublicacionClasificacion.Name = "lblHoraPublicacionClasificacion";
			this.lblHoraPublicacionClasificacion.TabIndex = 39;
			this.lblHoraPublicacionClasificacion.Text = "Publicación de la clasificación :";
			// 
			// dtpHoraPublicacionClasificacion
			// 
			this.dtpHoraPublicacionClasificacion.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindInforme, "HoraPublicacionClasificacion", true));
			this.dtpHoraPublicacionClasificacion.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpHoraPublicacionClasificacion.ShowUpDown = true;
			this.dtpHoraPublicacionClasificacion.Location = new System.Drawing.Point(260, 255);
			this.dtpHoraPublicacionClasificacion.Name = "dtpHoraPublicacionClasificacion";
			this.dtpHoraPublicacionClasificacion.Size = new System.Drawing.Size(80, 20);
			this.dtpHoraPublicacionClasificacion.TabIndex = 40;
			// 
			// lblObservaciones
			// 
			this.lblObservaciones.AutoSize = true;
			this.lblObservaciones.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblObservaciones.Location = new System.Drawing.Point(5, 280);
			this.lblObservaciones.Name = "lblObservaciones";
			this.lblObservaciones.TabIndex = 41;
			this.lblObservaciones.Text = "Observaciones :";
			// 
			// txtObservaciones
			// 
			this.txtObservaciones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtObservaciones.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindInforme, "Observaciones", true));
			this.txtObservaciones.Location = new System.Drawing.Point(5, 302);
			this.txtObservaciones.Multiline = true;
			this.txtObservaciones.Name = "txtObservaciones";
			this.txtObservaciones.Size = new System.Drawing.Size(435, 60);
			this.txtObservaciones.TabIndex = 42;
			// 
			// btImprimir
			// 
			this.btImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btImprimir.Location = new System.Drawing.Point(340, 368);
			this.btImprimir.Name = "btImprimir";
			this.btImprimir.Size = new System.Drawing.Size(100, 25);
			this.btImprimir.TabIndex = 43;
			this.btImprimir.Text = "Imprimir";
			this.btImprimir.UseVisualStyleBackColor = true;
			this.btImprimir.Click += new System.EventHandler(this.btImprimir_Click);
			// 
			// pBriefing
			// 
			this.pBriefing.Location = new System.Drawing.Point(0, 185);
			this.pBriefing.Name = "pBriefing";
			this.pBriefing.Size = new System.Drawing.Size(470, 550);
			this.pBriefing.TabIndex = 44;
			// 
			// bind
			// 
			this.bind.DataSource = typeof(Negocio.EDocumento);
			// 
			// bindInforme
			// 
			this.bindInforme.DataSource = typeof(Negocio.EDocInformeFinal);
			// 
			// errProv
			// 
			this.errProv.ContainerControl = this;
			// 
			// FDocumento
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(445, 440);
			this.Controls.Add(this.pBriefing);
			this.Controls.Add(this.pInformeFinal);
			this.Controls.Add(this.btCancelar);
			this.Controls.Add(this.lblCancelar);
			this.Controls.Add(this.btDeshacer);
			this.Controls.Add(this.lblDeshacer);
			this.Controls.Add(this.btGuardar);
			this.Controls.Add(this.lblAceptar);
			this.Controls.Add(this.clbReceptores);
			this.Controls.Add(this.lblReceptores);
			this.Controls.Add(this.cbEmisor);
			this.Controls.Add(this.lblEmisor);
			this.Controls.Add(this.lblCarrera);
			this.Controls.Add(this.lblTituloCarrera);
			this.Controls.Add(this.dtpFecha);
			this.Controls.Add(this.lblFecha);
			this.Controls.Add(this.txtCodigo);
			this.Controls.Add(this.lblCodigo);
			this.Controls.Add(this.lblTipoDocumento);
			this.Controls.Add(this.lblTituloTipoDocumento);
			this.Name = "FDocumento";
			this.Text = "Documento";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FDocumento_FormClosed);
			this.Load += new System.EventHandler(this.FDocumento_Load);
			((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindInforme)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
			this.pInformeFinal.ResumeLayout(false);
			this.pInformeFinal.PerformLayout();
			this.pBriefing.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblTituloTipoDocumento;
		private System.Windows.Forms.Label lblTipoDocumento;
		private System.Windows.Forms.Label lblCodigo;
		private System.Windows.Forms.TextBox txtCodigo;
		private System.Windows.Forms.Label lblFecha;
		private System.Windows.Forms.DateTimePicker dtpFecha;
		private System.Windows.Forms.Label lblTituloCarrera;
		private System.Windows.Forms.Label lblCarrera;
		private System.Windows.Forms.Label lblEmisor;
		private System.Windows.Forms.ComboBox cbEmisor;
		private System.Windows.Forms.Label lblReceptores;
		private System.Windows.Forms.CheckedListBox clbReceptores;
		private System.Windows.Forms.Label lblAceptar;
		private System.Windows.Forms.Button btGuardar;
		private System.Windows.Forms.Label lblDeshacer;
		private System.Windows.Forms.Button btDeshacer;
		private System.Windows.Forms.Label lblCancelar;
		private System.Windows.Forms.Button btCancelar;
		private System.Windows.Forms.Panel pInformeFinal;
		private System.Windows.Forms.Label lblTituloNumeroInscritos;
		private System.Windows.Forms.Label lblNumeroInscritos;
		private System.Windows.Forms.Label lblNumeroEquiposAutorizados;
		private System.Windows.Forms.TextBox txtNumeroEquiposAutorizados;
		private System.Windows.Forms.Label lblNumeroEquiposSalidos;
		private System.Windows.Forms.TextBox txtNumeroEquiposSalidos;
		private System.Windows.Forms.Label lblHoraSalidaVehiculo1;
		private System.Windows.Forms.DateTimePicker dtpHoraSalidaVehiculo1;
		private System.Windows.Forms.Label lblHoraEntradaParqueParticipante1;
		private System.Windows.Forms.DateTimePicker dtpHoraEntradaParqueParticipante1;
		private System.Windows.Forms.Label lblNumParticipante1EntraParque;
		private System.Windows.Forms.TextBox txtNumParticipante1EntraParque;
		private System.Windows.Forms.Label lblHoraEntradaParticipanteUltimo;
		private System.Windows.Forms.DateTimePicker dtpHoraEntradaParticipanteUltimo;
		private System.Windows.Forms.Label lblNumParticipanteUltimoEntraParque;
		private System.Windows.Forms.TextBox txtNumParticipanteUltimoEntraParque;
		private System.Windows.Forms.Label lblNumEquiposParqueCerrado;
		private System.Windows.Forms.TextBox txtNumEquiposParqueCerrado;
		private System.Windows.Forms.Label lblNumEquiposClasificados;
		private System.Windows.Forms.TextBox txtNumEquiposClasificados;
		private System.Windows.Forms.Label lblHoraPublicacionClasificacion;
		private System.Windows.Forms.DateTimePicker dtpHoraPublicacionClasificacion;
		private System.Windows.Forms.Label lblObservaciones;
		private System.Windows.Forms.TextBox txtObservaciones;
		private System.Windows.Forms.Button btImprimir;
		private System.Windows.Forms.Panel pBriefing;
		private System.Windows.Forms.BindingSource bind;
		private System.Windows.Forms.BindingSource bindInforme;
		private System.Windows.Forms.ErrorProvider errProv;
	}
}
