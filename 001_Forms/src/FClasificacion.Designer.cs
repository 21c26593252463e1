namespace Forms
{
    partial class FClasificacion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FClasificacion));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelClasificacion = new System.Windows.Forms.Panel();
            this.lblCampeonato = new System.Windows.Forms.Label();
            this.lblGrupo = new System.Windows.Forms.Label();
            this.cbGrupo = new System.Windows.Forms.ComboBox();
            this.cbClase = new System.Windows.Forms.ComboBox();
            this.lblClase = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panelEncabezadoClasificacion = new System.Windows.Forms.Panel();
            this.lblDiferenciaAnterior = new System.Windows.Forms.Label();
            this.lblDiferenciaPrimero = new System.Windows.Forms.Label();
            this.lblTP = new System.Windows.Forms.Label();
            this.lblEscuderia = new System.Windows.Forms.Label();
            this.lblVehiculo = new System.Windows.Forms.Label();
            this.lblNombre = new System.Windows.Forms.Label();
            this.lblDorsal = new System.Windows.Forms.Label();
            this.lblPuesto = new System.Windows.Forms.Label();
            this.panelEncabezadoAbandono = new System.Windows.Forms.Panel();
            this.lblMotivo = new System.Windows.Forms.Label();
            this.lblEscuderiaAbandono = new System.Windows.Forms.Label();
            this.lblVehiculoAbandono = new System.Windows.Forms.Label();
            this.lblNombreAbandono = new System.Windows.Forms.Label();
            this.lblDorsalAbandono = new System.Windows.Forms.Label();
            this.lblTituloAbandono = new System.Windows.Forms.Label();
            this.panelAbandono = new System.Windows.Forms.Panel();
            this.gbOpciones = new System.Windows.Forms.GroupBox();
            this.lbCronometrables = new System.Windows.Forms.ListBox();
            this.lblClasificaciones = new System.Windows.Forms.Label();
            this.lblImprimir = new System.Windows.Forms.Label();
            this.btImprimir = new System.Windows.Forms.Button();
            this.lblSalir = new System.Windows.Forms.Label();
            this.btSalir = new System.Windows.Forms.Button();
            this.lblTipoClasificacion = new System.Windows.Forms.Label();
            this.lblAceptar = new System.Windows.Forms.Label();
            this.lbCampeonato = new System.Windows.Forms.ListBox();
            this.rbPuntos = new System.Windows.Forms.RadioButton();
            this.rbTiempo = new System.Windows.Forms.RadioButton();
            this.btOK = new System.Windows.Forms.Button();
            this.bindCarrera = new System.Windows.Forms.BindingSource(this.components);
            this.panelEncabezadoClasificacion.SuspendLayout();
            this.panelEncabezadoAbandono.SuspendLayout();
            this.gbOpciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindCarrera)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panelClasificacion
            // 
            this.panelClasificacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelClasificacion.Location = new System.Drawing.Point(12, 289);
            this.panelClasificacion.Name = "panelClasificacion";
            this.panelClasificacion.Size = new System.Drawing.Size(1066, 54);
            this.panelClasificacion.TabIndex = 0;
            this.panelClasificacion.Visible = false;
            // 
            // lblCampeonato
            // 
            this.lblCampeonato.AutoSize = true;
            this.lblCampeonato.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampeonato.Location = new System.Drawing.Point(411, 29);
            this.lblCampeonato.Name = "lblCampeonato";
            this.lblCampeonato.Size = new System.Drawing.Size(103, 22);
            this.lblCampeonato.TabIndex = 4;
            this.lblCampeonato.Text = "Campeonato :";
            // 
            // lblGrupo
            // 
            this.lblGrupo.AutoSize = true;
            this.lblGrupo.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrupo.Location = new System.Drawing.Point(619, 54);
            this.lblGrupo.Name = "lblGrupo";
            this.lblGrupo.Size = new System.Drawing.Size(62, 22);
            this.lblGrupo.TabIndex = 4;
            this.lblGrupo.Text = "Grupo :";
            // 
            // cbGrupo
            // 
            this.cbGrupo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbGrupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrupo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGrupo.FormattingEnabled = true;
            this.cbGrupo.Location = new System.Drawing.Point(693, 54);
            this.cbGrupo.Name = "cbGrupo";
            this.cbGrupo.Size = new System.Drawing.Size(78, 23);
            this.cbGrupo.TabIndex = 6;
            this.cbGrupo.SelectionChangeCommitted += new System.EventHandler(this.cbGrupo_SelectionChangeCommitted);
            // 
            // cbClase
            // 
            this.cbClase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbClase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClase.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbClase.FormattingEnabled = true;
            this.cbClase.Location = new System.Drawing.Point(693, 102);
            this.cbClase.Name = "cbClase";
            this.cbClase.Size = new System.Drawing.Size(78, 23);
            this.cbClase.TabIndex = 7;
            // 
            // lblClase
            // 
            this.lblClase.AutoSize = true;
            this.lblClase.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClase.Location = new System.Drawing.Point(622, 105);
            this.lblClase.Name = "lblClase";
            this.lblClase.Size = new System.Drawing.Size(55, 22);
            this.lblClase.TabIndex = 7;
            this.lblClase.Text = "Clase :";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BackColor = System.Drawing.Color.Black;
            this.lblTitulo.Font = new System.Drawing.Font("Stencil", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.Orange;
            this.lblTitulo.Location = new System.Drawing.Point(88, 205);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(101, 29);
            this.lblTitulo.TabIndex = 9;
            this.lblTitulo.Text = "TITULO";
            // 
            // panelEncabezadoClasificacion
            // 
            this.panelEncabezadoClasificacion.BackColor = System.Drawing.Color.SteelBlue;
            this.panelEncabezadoClasificacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEncabezadoClasificacion.Controls.Add(this.lblDiferenciaAnterior);
            this.panelEncabezadoClasificacion.Controls.Add(this.lblDiferenciaPrimero);
            this.panelEncabezadoClasificacion.Controls.Add(this.lblTP);
            this.panelEncabezadoClasificacion.Controls.Add(this.lblEscuderia);
            this.panelEncabezadoClasificacion.Controls.Add(this.lblVehiculo);
            this.panelEncabezadoClasificacion.Controls.Add(this.lblNombre);
            this.panelEncabezadoClasificacion.Controls.Add(this.lblDorsal);
            this.panelEncabezadoClasificacion.Controls.Add(this.lblPuesto);
            this.panelEncabezadoClasificacion.Location = new System.Drawing.Point(12, 249);
            this.panelEncabezadoClasificacion.Name = "panelEncabezadoClasificacion";
            this.panelEncabezadoClasificacion.Size = new System.Drawing.Size(1066, 34);
            this.panelEncabezadoClasificacion.TabIndex = 12;
            // 
            // lblDiferenciaAnterior
            // 
            this.lblDiferenciaAnterior.AutoSize = true;
            this.lblDiferenciaAnterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiferenciaAnterior.Location = new System.Drawing.Point(822, 10);
            this.lblDiferenciaAnterior.Name = "lblDiferenciaAnterior";
            this.lblDiferenciaAnterior.Size = new System.Drawing.Size(106, 15);
            this.lblDiferenciaAnterior.TabIndex = 7;
            this.lblDiferenciaAnterior.Text = "DIF. ANTERIOR";
            // 
            // lblDiferenciaPrimero
            // 
            this.lblDiferenciaPrimero.AutoSize = true;
            this.lblDiferenciaPrimero.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiferenciaPrimero.Location = new System.Drawing.Point(956, 10);
            this.lblDiferenciaPrimero.Name = "lblDiferenciaPrimero";
            this.lblDiferenciaPrimero.Size = new System.Drawing.Size(101, 15);
            this.lblDiferenciaPrimero.TabIndex = 6;
            this.lblDiferenciaPrimero.Text = "DIF. PRIMERO";
            // 
            // lblTP
            // 
            this.lblTP.AutoSize = true;
            this.lblTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTP.Location = new System.Drawing.Point(689, 10);
            this.lblTP.Name = "lblTP";
            this.lblTP.Size = new System.Drawing.Size(99, 15);
            this.lblTP.TabIndex = 5;
            this.lblTP.Text = "TiempoPuntos";
            // 
            // lblEscuderia
            // 
            this.lblEscuderia.AutoSize = true;
            this.lblEscuderia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEscuderia.Location = new System.Drawing.Point(521, 10);
            this.lblEscuderia.Name = "lblEscuderia";
            this.lblEscuderia.Size = new System.Drawing.Size(109, 15);
            this.lblEscuderia.TabIndex = 4;
            this.lblEscuderia.Text = "CONCURSANTE";
            // 
            // lblVehiculo
            // 
            this.lblVehiculo.AutoSize = true;
            this.lblVehiculo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVehiculo.Location = new System.Drawing.Point(383, 10);
            this.lblVehiculo.Name = "lblVehiculo";
            this.lblVehiculo.Size = new System.Drawing.Size(75, 15);
            this.lblVehiculo.TabIndex = 3;
            this.lblVehiculo.Text = "VEHÍCULO";
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombre.Location = new System.Drawing.Point(225, 10);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(67, 15);
            this.lblNombre.TabIndex = 2;
            this.lblNombre.Text = "NOMBRE";
            // 
            // lblDorsal
            // 
            this.lblDorsal.AutoSize = true;
            this.lblDorsal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDorsal.Location = new System.Drawing.Point(85, 10);
            this.lblDorsal.Name = "lblDorsal";
            this.lblDorsal.Size = new System.Drawing.Size(62, 15);
            this.lblDorsal.TabIndex = 1;
            this.lblDorsal.Text = "DORSAL";
            // 
            // lblPuesto
            // 
            this.lblPuesto.AutoSize = true;
            this.lblPuesto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuesto.Location = new System.Drawing.Point(6, 10);
            this.lblPuesto.Name = "lblPuesto";
            this.lblPuesto.Size = new System.Drawing.Size(62, 15);
            this.lblPuesto.TabIndex = 0;
            this.lblPuesto.Text = "PUESTO";
            // 
            // panelEncabezadoAbandono
            // 
            this.panelEncabezadoAbandono.BackColor = System.Drawing.Color.SteelBlue;
            this.panelEncabezadoAbandono.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEncabezadoAbandono.Controls.Add(this.lblMotivo);
            this.panelEncabezadoAbandono.Controls.Add(this.lblEscuderiaAbandono);
            this.panelEncabezadoAbandono.Controls.Add(this.lblVehiculoAbandono);
            this.panelEncabezadoAbandono.Controls.Add(this.lblNombreAbandono);
            this.panelEncabezadoAbandono.Controls.Add(this.lblDorsalAbandono);
            this.panelEncabezadoAbandono.Location = new System.Drawing.Point(12, 422);
            this.panelEncabezadoAbandono.Name = "panelEncabezadoAbandono";
            this.panelEncabezadoAbandono.Size = new System.Drawing.Size(1066, 34);
            this.panelEncabezadoAbandono.TabIndex = 13;
            // 
            // lblMotivo
            // 
            this.lblMotivo.AutoSize = true;
            this.lblMotivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMotivo.Location = new System.Drawing.Point(813, 10);
            this.lblMotivo.Name = "lblMotivo";
            this.lblMotivo.Size = new System.Drawing.Size(59, 15);
            this.lblMotivo.TabIndex = 5;
            this.lblMotivo.Text = "MOTIVO";
            // 
            // lblEscuderiaAbandono
            // 
            this.lblEscuderiaAbandono.AutoSize = true;
            this.lblEscuderiaAbandono.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEscuderiaAbandono.Location = new System.Drawing.Point(550, 10);
            this.lblEscuderiaAbandono.Name = "lblEscuderiaAbandono";
            this.lblEscuderiaAbandono.Size = new System.Drawing.Size(109, 15);
            this.lblEscuderiaAbandono.TabIndex = 4;
            this.lblEscuderiaAbandono.Text = "CONCURSANTE";
            // 
            // lblVehiculoAbandono
            // 
            this.lblVehiculoAbandono.AutoSize = true;
            this.lblVehiculoAbandono.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVehiculoAbandono.Location = new System.Drawing.Point(371, 10);
            this.lblVehiculoAbandono.Name = "lblVehiculoAbandono";
            this.lblVehiculoAbandono.Size = new System.Drawing.Size(75, 15);
            this.lblVehiculoAbandono.TabIndex = 3;
            this.lblVehiculoAbandono.Text = "VEHÍCULO";
            // 
            // lblNombreAbandono
            // 
            this.lblNombreAbandono.AutoSize = true;
            this.lblNombreAbandono.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreAbandono.Location = new System.Drawing.Point(182, 10);
            this.lblNombreAbandono.Name = "lblNombreAbandono";
            this.lblNombreAbandono.Size = new System.Drawing.Size(67, 15);
            this.lblNombreAbandono.TabIndex = 2;
            this.lblNombreAbandono.Text = "NOMBRE";
            // 
            // lblDorsalAbandono
            // 
            this.lblDorsalAbandono.AutoSize = true;
            this.lblDorsalAbandono.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDorsalAbandono.Location = new System.Drawing.Point(22, 10);
            this.lblDorsalAbandono.Name = "lblDorsalAbandono";
            this.lblDorsalAbandono.Size = new System.Drawing.Size(62, 15);
            this.lblDorsalAbandono.TabIndex = 1;
            this.lblDorsalAbandono.Text = "DORSAL";
            // 
            // lblTituloAbandono
            // 
            this.lblTituloAbandono.AutoSize = true;
            this.lblTituloAbandono.BackColor = System.Drawing.Color.Black;
            this.lblTituloAbandono.Font = new System.Drawing.Font("Stencil", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloAbandono.ForeColor = System.Drawing.Color.Orange;
            this.lblTituloAbandono.Location = new System.Drawing.Point(88, 376);
            this.lblTituloAbandono.Name = "lblTituloAbandono";
            this.lblTituloAbandono.Size = new System.Drawing.Size(159, 29);
            this.lblTituloAbandono.TabIndex = 14;
            this.lblTituloAbandono.Text = "ABANDONOS";
            // 
            // panelAbandono
            // 
            this.panelAbandono.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAbandono.Location = new System.Drawing.Point(12, 462);
            this.panelAbandono.Name = "panelAbandono";
            this.panelAbandono.Size = new System.Drawing.Size(1066, 54);
            this.panelAbandono.TabIndex = 1;
            this.panelAbandono.Visible = false;
            // 
            // gbOpciones
            // 
            this.gbOpciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOpciones.BackColor = System.Drawing.Color.LightSteelBlue;
            this.gbOpciones.Controls.Add(this.lbCronometrables);
            this.gbOpciones.Controls.Add(this.lblClasificaciones);
            this.gbOpciones.Controls.Add(this.lblImprimir);
            this.gbOpciones.Controls.Add(this.btImprimir);
            this.gbOpciones.Controls.Add(this.lblSalir);
            this.gbOpciones.Controls.Add(this.btSalir);
            this.gbOpciones.Controls.Add(this.lblTipoClasificacion);
            this.gbOpciones.Controls.Add(this.lblAceptar);
            this.gbOpciones.Controls.Add(this.lbCampeonato);
            this.gbOpciones.Controls.Add(this.rbPuntos);
            this.gbOpciones.Controls.Add(this.rbTiempo);
            this.gbOpciones.Controls.Add(this.lblCampeonato);
            this.gbOpciones.Controls.Add(this.btOK);
            this.gbOpciones.Controls.Add(this.lblGrupo);
            this.gbOpciones.Controls.Add(this.lblClase);
            this.gbOpciones.Controls.Add(this.cbClase);
            this.gbOpciones.Controls.Add(this.cbGrupo);
            this.gbOpciones.Location = new System.Drawing.Point(12, 12);
            this.gbOpciones.Name = "gbOpciones";
            this.gbOpciones.Size = new System.Drawing.Size(1066, 181);
            this.gbOpciones.TabIndex = 0;
            this.gbOpciones.TabStop = false;
            this.gbOpciones.Text = "OPCIONES";
            // 
            // lbCronometrables
            // 
            this.lbCronometrables.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbCronometrables.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCronometrables.FormattingEnabled = true;
            this.lbCronometrables.ItemHeight = 15;
            this.lbCronometrables.Location = new System.Drawing.Point(202, 54);
            this.lbCronometrables.Name = "lbCronometrables";
            this.lbCronometrables.Size = new System.Drawing.Size(187, 94);
            this.lbCronometrables.TabIndex = 3;
            // 
            // lblClasificaciones
            // 
            this.lblClasificaciones.AutoSize = true;
            this.lblClasificaciones.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClasificaciones.Location = new System.Drawing.Point(198, 29);
            this.lblClasificaciones.Name = "lblClasificaciones";
            this.lblClasificaciones.Size = new System.Drawing.Size(120, 22);
            this.lblClasificaciones.TabIndex = 2;
            this.lblClasificaciones.Text = "Clasificaciones :";
            // 
            // lblImprimir
            // 
            this.lblImprimir.AutoSize = true;
            this.lblImprimir.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImprimir.Location = new System.Drawing.Point(796, 108);
            this.lblImprimir.Name = "lblImprimir";
            this.lblImprimir.Size = new System.Drawing.Size(143, 22);
            this.lblImprimir.TabIndex = 26;
            this.lblImprimir.Text = "Imprimir/Guardar :";
            // 
            // btImprimir
            // 
            this.btImprimir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btImprimir.BackgroundImage")));
            this.btImprimir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btImprimir.Location = new System.Drawing.Point(945, 101);
            this.btImprimir.Name = "btImprimir";
            this.btImprimir.Size = new System.Drawing.Size(46, 38);
            this.btImprimir.TabIndex = 9;
            this.btImprimir.UseVisualStyleBackColor = true;
            this.btImprimir.Click += new System.EventHandler(this.btImprimir_Click);
            // 
            // lblSalir
            // 
            this.lblSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSalir.AutoSize = true;
            this.lblSalir.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalir.Location = new System.Drawing.Point(976, 147);
            this.lblSalir.Name = "lblSalir";
            this.lblSalir.Size = new System.Drawing.Size(41, 17);
            this.lblSalir.TabIndex = 24;
            this.lblSalir.Text = "Salir :";
            // 
            // btSalir
            // 
            this.btSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSalir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSalir.BackgroundImage")));
            this.btSalir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSalir.Location = new System.Drawing.Point(1023, 139);
            this.btSalir.Name = "btSalir";
            this.btSalir.Size = new System.Drawing.Size(35, 32);
            this.btSalir.TabIndex = 10;
            this.btSalir.UseVisualStyleBackColor = true;
            this.btSalir.Click += new System.EventHandler(this.btSalir_Click);
            // 
            // lblTipoClasificacion
            // 
            this.lblTipoClasificacion.AutoSize = true;
            this.lblTipoClasificacion.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoClasificacion.Location = new System.Drawing.Point(6, 29);
            this.lblTipoClasificacion.Name = "lblTipoClasificacion";
            this.lblTipoClasificacion.Size = new System.Drawing.Size(142, 22);
            this.lblTipoClasificacion.TabIndex = 0;
            this.lblTipoClasificacion.Text = "Tipo Clasificación :";
            // 
            // lblAceptar
            // 
            this.lblAceptar.AutoSize = true;
            this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAceptar.Location = new System.Drawing.Point(866, 53);
            this.lblAceptar.Name = "lblAceptar";
            this.lblAceptar.Size = new System.Drawing.Size(73, 22);
            this.lblAceptar.TabIndex = 12;
            this.lblAceptar.Text = "Aceptar :";
            // 
            // lbCampeonato
            // 
            this.lbCampeonato.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbCampeonato.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCampeonato.FormattingEnabled = true;
            this.lbCampeonato.ItemHeight = 15;
            this.lbCampeonato.Location = new System.Drawing.Point(415, 54);
            this.lbCampeonato.Name = "lbCampeonato";
            this.lbCampeonato.Size = new System.Drawing.Size(187, 94);
            this.lbCampeonato.TabIndex = 5;
            this.lbCampeonato.SelectedIndexChanged += new System.EventHandler(this.cbCampeonato_SelectionChangeCommitted);
            // 
            // rbPuntos
            // 
            this.rbPuntos.AutoSize = true;
            this.rbPuntos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbPuntos.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPuntos.Location = new System.Drawing.Point(26, 92);
            this.rbPuntos.Name = "rbPuntos";
            this.rbPuntos.Size = new System.Drawing.Size(65, 22);
            this.rbPuntos.TabIndex = 1;
            this.rbPuntos.Text = "Puntos";
            this.rbPuntos.UseVisualStyleBackColor = true;
            // 
            // rbTiempo
            // 
            this.rbTiempo.AutoSize = true;
            this.rbTiempo.Checked = true;
            this.rbTiempo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbTiempo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTiempo.Location = new System.Drawing.Point(26, 64);
            this.rbTiempo.Name = "rbTiempo";
            this.rbTiempo.Size = new System.Drawing.Size(67, 22);
            this.rbTiempo.TabIndex = 0;
            this.rbTiempo.TabStop = true;
            this.rbTiempo.Text = "Tiempo";
            this.rbTiempo.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btOK.BackgroundImage")));
            this.btOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btOK.Location = new System.Drawing.Point(945, 46);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(46, 38);
            this.btOK.TabIndex = 8;
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // bindCarrera
            // 
            this.bindCarrera.DataSource = typeof(Negocio.ECarrera);
            // 
            // FClasificacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1090, 533);
            this.Controls.Add(this.gbOpciones);
            this.Controls.Add(this.panelAbandono);
            this.Controls.Add(this.lblTituloAbandono);
            this.Controls.Add(this.panelEncabezadoAbandono);
            this.Controls.Add(this.panelEncabezadoClasificacion);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.panelClasificacion);
            this.Name = "FClasificacion";
            this.Text = "FClasificacion";
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.FClasificacion_Scroll);
            this.Load += new System.EventHandler(this.FClasificacion_Load);
            this.panelEncabezadoClasificacion.ResumeLayout(false);
            this.panelEncabezadoClasificacion.PerformLayout();
            this.panelEncabezadoAbandono.ResumeLayout(false);
            this.panelEncabezadoAbandono.PerformLayout();
            this.gbOpciones.ResumeLayout(false);
            this.gbOpciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindCarrera)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Drawing.Point puntoTituloAbandono;
        private System.Drawing.Point puntoPanelAbandono;
        private System.Drawing.Point puntoEncabezadoAbandono;
        private System.Drawing.Point puntoPanelOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panelClasificacion;
        private System.Windows.Forms.Label lblCampeonato;
        private System.Windows.Forms.Label lblGrupo;
        private System.Windows.Forms.ComboBox cbGrupo;
        private System.Windows.Forms.ComboBox cbClase;
        private System.Windows.Forms.Label lblClase;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Panel panelEncabezadoClasificacion;
        private System.Windows.Forms.Label lblDorsal;
        private System.Windows.Forms.Label lblPuesto;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Label lblEscuderia;
        private System.Windows.Forms.Label lblVehiculo;
        private System.Windows.Forms.Label lblDiferenciaAnterior;
        private System.Windows.Forms.Label lblDiferenciaPrimero;
        private System.Windows.Forms.Label lblTP;
        private System.Windows.Forms.Panel panelEncabezadoAbandono;
        private System.Windows.Forms.Label lblMotivo;
        private System.Windows.Forms.Label lblEscuderiaAbandono;
        private System.Windows.Forms.Label lblVehiculoAbandono;
        private System.Windows.Forms.Label lblNombreAbandono;
        private System.Windows.Forms.Label lblDorsalAbandono;
        private System.Windows.Forms.Label lblTituloAbandono;
        private System.Windows.Forms.Panel panelAbandono;
        private System.Windows.Forms.GroupBox gbOpciones;
        private System.Windows.Forms.BindingSource bindCarrera;
        private System.Windows.Forms.RadioButton rbPuntos;
        private System.Windows.Forms.RadioButton rbTiempo;
        private System.Windows.Forms.ListBox lbCampeonato;
        private System.Windows.Forms.Label lblAceptar;
        private System.Windows.Forms.Label lblTipoClasificacion;
        private System.Windows.Forms.Label lblSalir;
        private System.Windows.Forms.Button btSalir;
        private System.Windows.Forms.Label lblImprimir;
        private System.Windows.Forms.Button btImprimir;
        private System.Windows.Forms.ListBox lbCronometrables;
        private System.Windows.Forms.Label lblClasificaciones;
    }
}
