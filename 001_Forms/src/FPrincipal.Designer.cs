namespace Forms
{
	partial class FPrincipal
	{
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		/// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FPrincipal ) );
			this.mcCalendario = new System.Windows.Forms.MonthCalendar();
			this.pMenu = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.btUsuario = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btManual = new System.Windows.Forms.Button();
			this.lblAcercaDe = new System.Windows.Forms.Label();
			this.btAcercaDe = new System.Windows.Forms.Button();
			this.lblSalir = new System.Windows.Forms.Label();
			this.lblCerrarSesion = new System.Windows.Forms.Label();
			this.lblUtilidades = new System.Windows.Forms.Label();
			this.btInfo = new System.Windows.Forms.Button();
			this.lblConsultas = new System.Windows.Forms.Label();
			this.lblTemporada = new System.Windows.Forms.Label();
			this.lblGestionCarreras = new System.Windows.Forms.Label();
			this.btCerrarSesion = new System.Windows.Forms.Button();
			this.lblDatosBasicos = new System.Windows.Forms.Label();
			this.btSalir = new System.Windows.Forms.Button();
			this.btUtilidades = new System.Windows.Forms.Button();
			this.btCompeticion = new System.Windows.Forms.Button();
			this.btMantenimiento = new System.Windows.Forms.Button();
			this.lblTitulo = new System.Windows.Forms.Label();
			this.lblFechaHora = new System.Windows.Forms.Label();
			this.Temporizador = new System.Windows.Forms.Timer( this.components );
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.bgwPrincipal = new System.ComponentModel.BackgroundWorker();
			this.toolTip = new System.Windows.Forms.ToolTip( this.components );
			this.pMenu.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.pbLogo ) ).BeginInit();
			this.SuspendLayout();
			// 
			// mcCalendario
			// 
			this.mcCalendario.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.mcCalendario.BackColor = System.Drawing.Color.Moccasin;
			this.mcCalendario.CalendarDimensions = new System.Drawing.Size( 1, 2 );
			this.mcCalendario.Cursor = System.Windows.Forms.Cursors.Hand;
			this.mcCalendario.FirstDayOfWeek = System.Windows.Forms.Day.Monday;
			this.mcCalendario.Font = new System.Drawing.Font( "Bookman Old Style", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.mcCalendario.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.mcCalendario.Location = new System.Drawing.Point( 696, 410 );
			this.mcCalendario.MaxSelectionCount = 1;
			this.mcCalendario.Name = "mcCalendario";
			this.mcCalendario.ScrollChange = 1;
			this.mcCalendario.TabIndex = 1;
			this.mcCalendario.TitleBackColor = System.Drawing.Color.LightSteelBlue;
			this.mcCalendario.TitleForeColor = System.Drawing.Color.Wheat;
			this.mcCalendario.DateSelected += new System.Windows.Forms.DateRangeEventHandler( this.mcCalendario_DateSelected );
			this.mcCalendario.MouseHover += new System.EventHandler( this.mcCalendario_MouseHover );
			// 
			// pMenu
			// 
			this.pMenu.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.pMenu.AutoScroll = true;
			this.pMenu.BackColor = System.Drawing.Color.SlateGray;
			this.pMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pMenu.Controls.Add( this.label2 );
			this.pMenu.Controls.Add( this.btUsuario );
			this.pMenu.Controls.Add( this.label1 );
			this.pMenu.Controls.Add( this.btManual );
			this.pMenu.Controls.Add( this.lblAcercaDe );
			this.pMenu.Controls.Add( this.btAcercaDe );
			this.pMenu.Controls.Add( this.lblSalir );
			this.pMenu.Controls.Add( this.lblCerrarSesion );
			this.pMenu.Controls.Add( this.lblUtilidades );
			this.pMenu.Controls.Add( this.btInfo );
			this.pMenu.Controls.Add( this.lblConsultas );
			this.pMenu.Controls.Add( this.lblTemporada );
			this.pMenu.Controls.Add( this.lblGestionCarreras );
			this.pMenu.Controls.Add( this.btCerrarSesion );
			this.pMenu.Controls.Add( this.lblDatosBasicos );
			this.pMenu.Controls.Add( this.btSalir );
			this.pMenu.Controls.Add( this.btUtilidades );
			this.pMenu.Controls.Add( this.btCompeticion );
			this.pMenu.Controls.Add( this.btMantenimiento );
			this.pMenu.Font = new System.Drawing.Font( "Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.pMenu.ForeColor = System.Drawing.SystemColors.Desktop;
			this.pMenu.Location = new System.Drawing.Point( 0, 0 );
			this.pMenu.Name = "pMenu";
			this.pMenu.Size = new System.Drawing.Size( 150, 735 );
			this.pMenu.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font( "Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point( 63, 583 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 77, 22 );
			this.label2.TabIndex = 28;
			this.label2.Text = "Mis datos";
			// 
			// btUsuario
			// 
			this.btUsuario.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btUsuario.BackgroundImage" ) ) );
			this.btUsuario.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btUsuario.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btUsuario.Location = new System.Drawing.Point( 11, 572 );
			this.btUsuario.Name = "btUsuario";
			this.btUsuario.Size = new System.Drawing.Size( 51, 46 );
			this.btUsuario.TabIndex = 27;
			this.btUsuario.UseVisualStyleBackColor = true;
			this.btUsuario.Click += new System.EventHandler( this.btUsuario_Click );
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font( "Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point( 63, 448 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 84, 44 );
			this.label1.TabIndex = 26;
			this.label1.Text = "Manual de\r\nUsuario";
			// 
			// btManual
			// 
			this.btManual.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btManual.BackgroundImage" ) ) );
			this.btManual.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btManual.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btManual.Location = new System.Drawing.Point( 11, 448 );
			this.btManual.Name = "btManual";
			this.btManual.Size = new System.Drawing.Size( 51, 46 );
			this.btManual.TabIndex = 25;
			this.btManual.UseVisualStyleBackColor = true;
			this.btManual.Click += new System.EventHandler( this.btManual_Click );
			// 
			// lblAcercaDe
			// 
			this.lblAcercaDe.AutoSize = true;
			this.lblAcercaDe.Font = new System.Drawing.Font( "Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblAcercaDe.ForeColor = System.Drawing.Color.Black;
			this.lblAcercaDe.Location = new System.Drawing.Point( 64, 398 );
			this.lblAcercaDe.Name = "lblAcercaDe";
			this.lblAcercaDe.Size = new System.Drawing.Size( 81, 22 );
			this.lblAcercaDe.TabIndex = 24;
			this.lblAcercaDe.Text = "Acerca De";
			// 
			// btAcercaDe
			// 
			this.btAcercaDe.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btAcercaDe.BackgroundImage" ) ) );
			this.btAcercaDe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btAcercaDe.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btAcercaDe.Location = new System.Drawing.Point( 11, 387 );
			this.btAcercaDe.Name = "btAcercaDe";
			this.btAcercaDe.Size = new System.Drawing.Size( 51, 46 );
			this.btAcercaDe.TabIndex = 4;
			this.btAcercaDe.UseVisualStyleBackColor = true;
			this.btAcercaDe.Click += new System.EventHandler( this.btAcercaDe_Click );
			// 
			// lblSalir
			// 
			this.lblSalir.AutoSize = true;
			this.lblSalir.Font = new System.Drawing.Font( "Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblSalir.ForeColor = System.Drawing.Color.Black;
			this.lblSalir.Location = new System.Drawing.Point( 76, 687 );
			this.lblSalir.Name = "lblSalir";
			this.lblSalir.Size = new System.Drawing.Size( 43, 22 );
			this.lblSalir.TabIndex = 22;
			this.lblSalir.Text = "Salir";
			// 
			// lblCerrarSesion
			// 
			this.lblCerrarSesion.AutoSize = true;
			this.lblCerrarSesion.Font = new System.Drawing.Font( "Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblCerrarSesion.ForeColor = System.Drawing.Color.Black;
			this.lblCerrarSesion.Location = new System.Drawing.Point( 76, 626 );
			this.lblCerrarSesion.Name = "lblCerrarSesion";
			this.lblCerrarSesion.Size = new System.Drawing.Size( 54, 44 );
			this.lblCerrarSesion.TabIndex = 21;
			this.lblCerrarSesion.Text = "Cerrar\r\nSesión";
			// 
			// lblUtilidades
			// 
			this.lblUtilidades.AutoSize = true;
			this.lblUtilidades.Font = new System.Drawing.Font( "Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblUtilidades.ForeColor = System.Drawing.Color.Black;
			this.lblUtilidades.Location = new System.Drawing.Point( 63, 337 );
			this.lblUtilidades.Name = "lblUtilidades";
			this.lblUtilidades.Size = new System.Drawing.Size( 82, 22 );
			this.lblUtilidades.TabIndex = 19;
			this.lblUtilidades.Text = "Utilidades";
			// 
			// btInfo
			// 
			this.btInfo.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btInfo.BackgroundImage" ) ) );
			this.btInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btInfo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btInfo.Location = new System.Drawing.Point( 13, 208 );
			this.btInfo.Name = "btInfo";
			this.btInfo.Size = new System.Drawing.Size( 51, 46 );
			this.btInfo.TabIndex = 2;
			this.btInfo.UseVisualStyleBackColor = true;
			this.btInfo.Click += new System.EventHandler( this.btInfo_Click );
			// 
			// lblConsultas
			// 
			this.lblConsultas.AutoSize = true;
			this.lblConsultas.Font = new System.Drawing.Font( "Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblConsultas.ForeColor = System.Drawing.Color.Black;
			this.lblConsultas.Location = new System.Drawing.Point( 70, 219 );
			this.lblConsultas.Name = "lblConsultas";
			this.lblConsultas.Size = new System.Drawing.Size( 77, 22 );
			this.lblConsultas.TabIndex = 18;
			this.lblConsultas.Text = "Consultas";
			// 
			// lblTemporada
			// 
			this.lblTemporada.AutoSize = true;
			this.lblTemporada.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTemporada.Font = new System.Drawing.Font( "Monotype Corsiva", 14.25F, ( (System.Drawing.FontStyle)( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic ) ) ), System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblTemporada.ForeColor = System.Drawing.Color.GhostWhite;
			this.lblTemporada.Location = new System.Drawing.Point( 3, 11 );
			this.lblTemporada.Name = "lblTemporada";
			this.lblTemporada.Size = new System.Drawing.Size( 134, 24 );
			this.lblTemporada.TabIndex = 15;
			this.lblTemporada.Text = "TEMPORADA:";
			this.lblTemporada.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblGestionCarreras
			// 
			this.lblGestionCarreras.AutoSize = true;
			this.lblGestionCarreras.Font = new System.Drawing.Font( "Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblGestionCarreras.ForeColor = System.Drawing.Color.Black;
			this.lblGestionCarreras.Location = new System.Drawing.Point( 70, 130 );
			this.lblGestionCarreras.Name = "lblGestionCarreras";
			this.lblGestionCarreras.Size = new System.Drawing.Size( 67, 66 );
			this.lblGestionCarreras.TabIndex = 17;
			this.lblGestionCarreras.Text = "Gestión\r\n    de\r\nCarreras";
			// 
			// btCerrarSesion
			// 
			this.btCerrarSesion.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btCerrarSesion.BackgroundImage" ) ) );
			this.btCerrarSesion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btCerrarSesion.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCerrarSesion.Location = new System.Drawing.Point( 11, 624 );
			this.btCerrarSesion.Name = "btCerrarSesion";
			this.btCerrarSesion.Size = new System.Drawing.Size( 51, 46 );
			this.btCerrarSesion.TabIndex = 5;
			this.btCerrarSesion.UseVisualStyleBackColor = true;
			this.btCerrarSesion.Click += new System.EventHandler( this.btCerrarSesion_Click );
			// 
			// lblDatosBasicos
			// 
			this.lblDatosBasicos.AutoSize = true;
			this.lblDatosBasicos.Font = new System.Drawing.Font( "Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblDatosBasicos.ForeColor = System.Drawing.Color.Black;
			this.lblDatosBasicos.Location = new System.Drawing.Point( 70, 72 );
			this.lblDatosBasicos.Name = "lblDatosBasicos";
			this.lblDatosBasicos.Size = new System.Drawing.Size( 61, 44 );
			this.lblDatosBasicos.TabIndex = 16;
			this.lblDatosBasicos.Text = " Datos\r\nBásicos";
			// 
			// btSalir
			// 
			this.btSalir.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btSalir.BackgroundImage" ) ) );
			this.btSalir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btSalir.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btSalir.Location = new System.Drawing.Point( 11, 676 );
			this.btSalir.Name = "btSalir";
			this.btSalir.Size = new System.Drawing.Size( 51, 46 );
			this.btSalir.TabIndex = 6;
			this.btSalir.UseVisualStyleBackColor = true;
			this.btSalir.Click += new System.EventHandler( this.btSalir_Click );
			// 
			// btUtilidades
			// 
			this.btUtilidades.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btUtilidades.BackgroundImage" ) ) );
			this.btUtilidades.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btUtilidades.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btUtilidades.Location = new System.Drawing.Point( 11, 326 );
			this.btUtilidades.Name = "btUtilidades";
			this.btUtilidades.Size = new System.Drawing.Size( 51, 46 );
			this.btUtilidades.TabIndex = 3;
			this.btUtilidades.UseVisualStyleBackColor = true;
			this.btUtilidades.Click += new System.EventHandler( this.btUtilidades_Click );
			// 
			// btCompeticion
			// 
			this.btCompeticion.BackgroundImage = global::Forms.Properties.Resources.flag;
			this.btCompeticion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btCompeticion.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCompeticion.Location = new System.Drawing.Point( 13, 140 );
			this.btCompeticion.Name = "btCompeticion";
			this.btCompeticion.Size = new System.Drawing.Size( 51, 46 );
			this.btCompeticion.TabIndex = 1;
			this.btCompeticion.UseVisualStyleBackColor = true;
			this.btCompeticion.Click += new System.EventHandler( this.btCompeticion_Click );
			// 
			// btMantenimiento
			// 
			this.btMantenimiento.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btMantenimiento.BackgroundImage = global::Forms.Properties.Resources.Archivador;
			this.btMantenimiento.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btMantenimiento.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btMantenimiento.Location = new System.Drawing.Point( 13, 72 );
			this.btMantenimiento.Name = "btMantenimiento";
			this.btMantenimiento.Size = new System.Drawing.Size( 51, 46 );
			this.btMantenimiento.TabIndex = 0;
			this.btMantenimiento.UseVisualStyleBackColor = false;
			this.btMantenimiento.Click += new System.EventHandler( this.btMantenimiento_Click );
			// 
			// lblTitulo
			// 
			this.lblTitulo.AutoSize = true;
			this.lblTitulo.BackColor = System.Drawing.Color.Transparent;
			this.lblTitulo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTitulo.Font = new System.Drawing.Font( "Papyrus", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblTitulo.ForeColor = System.Drawing.Color.Maroon;
			this.lblTitulo.Location = new System.Drawing.Point( 156, 9 );
			this.lblTitulo.Name = "lblTitulo";
			this.lblTitulo.Size = new System.Drawing.Size( 454, 53 );
			this.lblTitulo.TabIndex = 13;
			this.lblTitulo.Text = "CRONORACING   2008";
			this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblFechaHora
			// 
			this.lblFechaHora.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblFechaHora.AutoSize = true;
			this.lblFechaHora.BackColor = System.Drawing.Color.LightGray;
			this.lblFechaHora.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFechaHora.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblFechaHora.Font = new System.Drawing.Font( "Monotype Corsiva", 15.75F, ( (System.Drawing.FontStyle)( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic ) ) ), System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblFechaHora.ForeColor = System.Drawing.Color.Black;
			this.lblFechaHora.Location = new System.Drawing.Point( 696, 374 );
			this.lblFechaHora.Name = "lblFechaHora";
			this.lblFechaHora.Size = new System.Drawing.Size( 104, 27 );
			this.lblFechaHora.TabIndex = 14;
			this.lblFechaHora.Text = "FechaHora";
			// 
			// Temporizador
			// 
			this.Temporizador.Enabled = true;
			this.Temporizador.Tick += new System.EventHandler( this.temporizador_Tick );
			// 
			// pbLogo
			// 
			this.pbLogo.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.pbLogo.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "pbLogo.BackgroundImage" ) ) );
			this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbLogo.Location = new System.Drawing.Point( 826, 12 );
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size( 103, 89 );
			this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbLogo.TabIndex = 15;
			this.pbLogo.TabStop = false;
			// 
			// bgwPrincipal
			// 
			this.bgwPrincipal.WorkerReportsProgress = true;
			// 
			// toolTip
			// 
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			// 
			// FPrincipal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size( 941, 735 );
			this.Controls.Add( this.pbLogo );
			this.Controls.Add( this.lblFechaHora );
			this.Controls.Add( this.lblTitulo );
			this.Controls.Add( this.pMenu );
			this.Controls.Add( this.mcCalendario );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.Name = "FPrincipal";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CronoRacing2008";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler( this.FPrincipal_Load );
			this.pMenu.ResumeLayout( false );
			this.pMenu.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.pbLogo ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MonthCalendar mcCalendario;
		private System.Windows.Forms.Panel pMenu;
		private System.Windows.Forms.Button btMantenimiento;
		private System.Windows.Forms.Button btCompeticion;
		private System.Windows.Forms.Button btUtilidades;
		private System.Windows.Forms.Button btSalir;
		private System.Windows.Forms.Button btCerrarSesion;
		private System.Windows.Forms.Label lblTitulo;
		private System.Windows.Forms.Label lblTemporada;
		private System.Windows.Forms.Label lblFechaHora;
		private System.Windows.Forms.Timer Temporizador;
		private System.Windows.Forms.Button btInfo;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Label lblSalir;
		private System.Windows.Forms.Label lblCerrarSesion;
		private System.Windows.Forms.Label lblUtilidades;
		private System.Windows.Forms.Label lblConsultas;
		private System.Windows.Forms.Label lblGestionCarreras;
		private System.Windows.Forms.Label lblDatosBasicos;
		private System.ComponentModel.BackgroundWorker bgwPrincipal;
		private System.Windows.Forms.Label lblAcercaDe;
		private System.Windows.Forms.Button btAcercaDe;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btManual;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btUsuario;
		private System.Windows.Forms.ToolTip toolTip;
	}
}
