namespace Forms
{
    partial class FSector
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSector));
            this.lblHoraIni = new System.Windows.Forms.Label();
            this.lblCHFin = new System.Windows.Forms.Label();
            this.dtpHoraIni = new System.Windows.Forms.DateTimePicker();
            this.bind = new System.Windows.Forms.BindingSource(this.components);
            this.txtCHFin = new System.Windows.Forms.TextBox();
            this.txtLocalizacionFin = new System.Windows.Forms.TextBox();
            this.lblLocalizacionFin = new System.Windows.Forms.Label();
            this.txtLocalizacionIni = new System.Windows.Forms.TextBox();
            this.lblLocalizacionIni = new System.Windows.Forms.Label();
            this.txtCHIni = new System.Windows.Forms.TextBox();
            this.lblCHIni = new System.Windows.Forms.Label();
            this.dtpHoraFin = new System.Windows.Forms.DateTimePicker();
            this.lblHoraFin = new System.Windows.Forms.Label();
            this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblNumSector = new System.Windows.Forms.Label();
            this.lblIntervalo = new System.Windows.Forms.Label();
            this.lblDistancia = new System.Windows.Forms.Label();
            this.txtDistancia = new System.Windows.Forms.TextBox();
            this.btVerTramo = new System.Windows.Forms.Button();
            this.lblNumSeccion = new System.Windows.Forms.Label();
            this.cbNumSeccion = new System.Windows.Forms.ComboBox();
            this.lblIntervaloText = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCancelar = new System.Windows.Forms.Label();
            this.btCancelar = new System.Windows.Forms.Button();
            this.lblDeshacer = new System.Windows.Forms.Label();
            this.btDeshacer = new System.Windows.Forms.Button();
            this.lblAceptar = new System.Windows.Forms.Label();
            this.btGuardar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHoraIni
            // 
            this.lblHoraIni.AutoSize = true;
            this.lblHoraIni.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHoraIni.Location = new System.Drawing.Point(29, 244);
            this.lblHoraIni.Name = "lblHoraIni";
            this.lblHoraIni.Size = new System.Drawing.Size(80, 18);
            this.lblHoraIni.TabIndex = 0;
            this.lblHoraIni.Text = "Hora Inicio :";
            // 
            // lblCHFin
            // 
            this.lblCHFin.AutoSize = true;
            this.lblCHFin.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCHFin.Location = new System.Drawing.Point(50, 179);
            this.lblCHFin.Name = "lblCHFin";
            this.lblCHFin.Size = new System.Drawing.Size(59, 18);
            this.lblCHFin.TabIndex = 1;
            this.lblCHFin.Text = "CH Fin :";
            // 
            // dtpHoraIni
            // 
            this.dtpHoraIni.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.dtpHoraIni.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bind, "HoraIni", true));
            this.dtpHoraIni.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpHoraIni.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpHoraIni.Location = new System.Drawing.Point(115, 244);
            this.dtpHoraIni.Name = "dtpHoraIni";
            this.dtpHoraIni.ShowUpDown = true;
            this.dtpHoraIni.Size = new System.Drawing.Size(100, 21);
            this.dtpHoraIni.TabIndex = 2;
            // 
            // bind
            // 
            this.bind.DataSource = typeof(Negocio.ESector);
            // 
            // txtCHFin
            // 
            this.txtCHFin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCHFin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "CHFin", true));
            this.txtCHFin.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHFin.Location = new System.Drawing.Point(115, 179);
            this.txtCHFin.Name = "txtCHFin";
            this.txtCHFin.Size = new System.Drawing.Size(100, 21);
            this.txtCHFin.TabIndex = 3;
            // 
            // txtLocalizacionFin
            // 
            this.txtLocalizacionFin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLocalizacionFin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "LocalizacionFin", true));
            this.txtLocalizacionFin.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLocalizacionFin.Location = new System.Drawing.Point(352, 180);
            this.txtLocalizacionFin.Name = "txtLocalizacionFin";
            this.txtLocalizacionFin.Size = new System.Drawing.Size(100, 21);
            this.txtLocalizacionFin.TabIndex = 5;
            // 
            // lblLocalizacionFin
            // 
            this.lblLocalizacionFin.AutoSize = true;
            this.lblLocalizacionFin.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocalizacionFin.Location = new System.Drawing.Point(237, 179);
            this.lblLocalizacionFin.Name = "lblLocalizacionFin";
            this.lblLocalizacionFin.Size = new System.Drawing.Size(109, 18);
            this.lblLocalizacionFin.TabIndex = 4;
            this.lblLocalizacionFin.Text = "Localizacion Fin :";
            // 
            // txtLocalizacionIni
            // 
            this.txtLocalizacionIni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLocalizacionIni.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "LocalizacionIni", true));
            this.txtLocalizacionIni.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLocalizacionIni.Location = new System.Drawing.Point(352, 127);
            this.txtLocalizacionIni.Name = "txtLocalizacionIni";
            this.txtLocalizacionIni.Size = new System.Drawing.Size(100, 21);
            this.txtLocalizacionIni.TabIndex = 7;
            // 
            // lblLocalizacionIni
            // 
            this.lblLocalizacionIni.AutoSize = true;
            this.lblLocalizacionIni.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocalizacionIni.Location = new System.Drawing.Point(225, 126);
            this.lblLocalizacionIni.Name = "lblLocalizacionIni";
            this.lblLocalizacionIni.Size = new System.Drawing.Size(121, 18);
            this.lblLocalizacionIni.TabIndex = 6;
            this.lblLocalizacionIni.Text = "Localizacion Inicio :";
            // 
            // txtCHIni
            // 
            this.txtCHIni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCHIni.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "CHIni", true));
            this.txtCHIni.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHIni.Location = new System.Drawing.Point(115, 127);
            this.txtCHIni.Name = "txtCHIni";
            this.txtCHIni.Size = new System.Drawing.Size(100, 21);
            this.txtCHIni.TabIndex = 9;
            // 
            // lblCHIni
            // 
            this.lblCHIni.AutoSize = true;
            this.lblCHIni.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCHIni.Location = new System.Drawing.Point(38, 126);
            this.lblCHIni.Name = "lblCHIni";
            this.lblCHIni.Size = new System.Drawing.Size(71, 18);
            this.lblCHIni.TabIndex = 8;
            this.lblCHIni.Text = "CH Inicio :";
            // 
            // dtpHoraFin
            // 
            this.dtpHoraFin.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.dtpHoraFin.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bind, "HoraFin", true));
            this.dtpHoraFin.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpHoraFin.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpHoraFin.Location = new System.Drawing.Point(352, 242);
            this.dtpHoraFin.Name = "dtpHoraFin";
            this.dtpHoraFin.ShowUpDown = true;
            this.dtpHoraFin.Size = new System.Drawing.Size(100, 21);
            this.dtpHoraFin.TabIndex = 11;
            // 
            // lblHoraFin
            // 
            this.lblHoraFin.AutoSize = true;
            this.lblHoraFin.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHoraFin.Location = new System.Drawing.Point(278, 245);
            this.lblHoraFin.Name = "lblHoraFin";
            this.lblHoraFin.Size = new System.Drawing.Size(68, 18);
            this.lblHoraFin.TabIndex = 10;
            this.lblHoraFin.Text = "Hora Fin :";
            // 
            // errProv
            // 
            this.errProv.ContainerControl = this;
            // 
            // lblNumSector
            // 
            this.lblNumSector.AutoSize = true;
            this.lblNumSector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumSector.Font = new System.Drawing.Font("Monotype Corsiva", 15F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumSector.Location = new System.Drawing.Point(184, 9);
            this.lblNumSector.Name = "lblNumSector";
            this.lblNumSector.Size = new System.Drawing.Size(172, 26);
            this.lblNumSector.TabIndex = 12;
            this.lblNumSector.Text = "SECTOR NUMERO :";
            // 
            // lblIntervalo
            // 
            this.lblIntervalo.AutoSize = true;
            this.lblIntervalo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntervalo.Location = new System.Drawing.Point(181, 283);
            this.lblIntervalo.Name = "lblIntervalo";
            this.lblIntervalo.Size = new System.Drawing.Size(69, 18);
            this.lblIntervalo.TabIndex = 13;
            this.lblIntervalo.Text = "Intervalo :";
            // 
            // lblDistancia
            // 
            this.lblDistancia.AutoSize = true;
            this.lblDistancia.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistancia.Location = new System.Drawing.Point(235, 74);
            this.lblDistancia.Name = "lblDistancia";
            this.lblDistancia.Size = new System.Drawing.Size(111, 18);
            this.lblDistancia.TabIndex = 15;
            this.lblDistancia.Text = "Distancia Enlace :";
            // 
            // txtDistancia
            // 
            this.txtDistancia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDistancia.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Longitud", true));
            this.txtDistancia.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDistancia.Location = new System.Drawing.Point(352, 74);
            this.txtDistancia.Name = "txtDistancia";
            this.txtDistancia.Size = new System.Drawing.Size(69, 21);
            this.txtDistancia.TabIndex = 16;
            // 
            // btVerTramo
            // 
            this.btVerTramo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btVerTramo.BackgroundImage")));
            this.btVerTramo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btVerTramo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btVerTramo.Location = new System.Drawing.Point(569, 265);
            this.btVerTramo.Name = "btVerTramo";
            this.btVerTramo.Size = new System.Drawing.Size(44, 36);
            this.btVerTramo.TabIndex = 46;
            this.btVerTramo.UseVisualStyleBackColor = true;
            this.btVerTramo.Click += new System.EventHandler(this.btVerTramo_Click);
            // 
            // lblNumSeccion
            // 
            this.lblNumSeccion.AutoSize = true;
            this.lblNumSeccion.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumSeccion.Location = new System.Drawing.Point(29, 73);
            this.lblNumSeccion.Name = "lblNumSeccion";
            this.lblNumSeccion.Size = new System.Drawing.Size(106, 18);
            this.lblNumSeccion.TabIndex = 48;
            this.lblNumSeccion.Text = "Número Sección :";
            // 
            // cbNumSeccion
            // 
            this.cbNumSeccion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumSeccion.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbNumSeccion.FormattingEnabled = true;
            this.cbNumSeccion.Location = new System.Drawing.Point(141, 73);
            this.cbNumSeccion.Name = "cbNumSeccion";
            this.cbNumSeccion.Size = new System.Drawing.Size(52, 23);
            this.cbNumSeccion.TabIndex = 49;
            this.cbNumSeccion.SelectionChangeCommitted += new System.EventHandler(this.cbNumSeccion_SelectionChangeCommitted);
            // 
            // lblIntervaloText
            // 
            this.lblIntervaloText.AutoSize = true;
            this.lblIntervaloText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Intervalo", true));
            this.lblIntervaloText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntervaloText.Location = new System.Drawing.Point(256, 283);
            this.lblIntervaloText.Name = "lblIntervaloText";
            this.lblIntervaloText.Size = new System.Drawing.Size(29, 20);
            this.lblIntervaloText.TabIndex = 50;
            this.lblIntervaloText.Text = ".....";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(455, 274);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 18);
            this.label1.TabIndex = 51;
            this.label1.Text = "Ver/Crear tramo :";
            // 
            // lblCancelar
            // 
            this.lblCancelar.AutoSize = true;
            this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCancelar.Location = new System.Drawing.Point(500, 45);
            this.lblCancelar.Name = "lblCancelar";
            this.lblCancelar.Size = new System.Drawing.Size(63, 18);
            this.lblCancelar.TabIndex = 87;
            this.lblCancelar.Text = "Cancelar :";
            // 
            // btCancelar
            // 
            this.btCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancelar.BackgroundImage")));
            this.btCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.Location = new System.Drawing.Point(569, 36);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(44, 36);
            this.btCancelar.TabIndex = 86;
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // lblDeshacer
            // 
            this.lblDeshacer.AutoSize = true;
            this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeshacer.Location = new System.Drawing.Point(496, 188);
            this.lblDeshacer.Name = "lblDeshacer";
            this.lblDeshacer.Size = new System.Drawing.Size(67, 18);
            this.lblDeshacer.TabIndex = 85;
            this.lblDeshacer.Text = "Deshacer :";
            // 
            // btDeshacer
            // 
            this.btDeshacer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeshacer.BackgroundImage")));
            this.btDeshacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btDeshacer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDeshacer.Location = new System.Drawing.Point(569, 180);
            this.btDeshacer.Name = "btDeshacer";
            this.btDeshacer.Size = new System.Drawing.Size(44, 36);
            this.btDeshacer.TabIndex = 84;
            this.btDeshacer.UseVisualStyleBackColor = true;
            this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
            // 
            // lblAceptar
            // 
            this.lblAceptar.AutoSize = true;
            this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAceptar.Location = new System.Drawing.Point(499, 116);
            this.lblAceptar.Name = "lblAceptar";
            this.lblAceptar.Size = new System.Drawing.Size(64, 18);
            this.lblAceptar.TabIndex = 83;
            this.lblAceptar.Text = "Guardar :";
            // 
            // btGuardar
            // 
            this.btGuardar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGuardar.BackgroundImage")));
            this.btGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGuardar.Location = new System.Drawing.Point(569, 107);
            this.btGuardar.Name = "btGuardar";
            this.btGuardar.Size = new System.Drawing.Size(44, 36);
            this.btGuardar.TabIndex = 82;
            this.btGuardar.UseVisualStyleBackColor = true;
            this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
            // 
            // FSector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(629, 319);
            this.Controls.Add(this.lblCancelar);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.lblDeshacer);
            this.Controls.Add(this.btDeshacer);
            this.Controls.Add(this.lblAceptar);
            this.Controls.Add(this.btGuardar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblIntervaloText);
            this.Controls.Add(this.cbNumSeccion);
            this.Controls.Add(this.lblNumSeccion);
            this.Controls.Add(this.btVerTramo);
            this.Controls.Add(this.txtDistancia);
            this.Controls.Add(this.lblDistancia);
            this.Controls.Add(this.lblIntervalo);
            this.Controls.Add(this.lblNumSector);
            this.Controls.Add(this.dtpHoraFin);
            this.Controls.Add(this.lblHoraFin);
            this.Controls.Add(this.txtCHIni);
            this.Controls.Add(this.lblCHIni);
            this.Controls.Add(this.txtLocalizacionIni);
            this.Controls.Add(this.lblLocalizacionIni);
            this.Controls.Add(this.txtLocalizacionFin);
            this.Controls.Add(this.lblLocalizacionFin);
            this.Controls.Add(this.txtCHFin);
            this.Controls.Add(this.dtpHoraIni);
            this.Controls.Add(this.lblCHFin);
            this.Controls.Add(this.lblHoraIni);
            this.Name = "FSector";
            this.Text = "FSector";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FSector_FormClosed);
            this.Load += new System.EventHandler(this.FSector_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHoraIni;
        private System.Windows.Forms.Label lblCHFin;
        private System.Windows.Forms.DateTimePicker dtpHoraIni;
        private System.Windows.Forms.TextBox txtCHFin;
        private System.Windows.Forms.TextBox txtLocalizacionFin;
        private System.Windows.Forms.Label lblLocalizacionFin;
        private System.Windows.Forms.TextBox txtLocalizacionIni;
        private System.Windows.Forms.Label lblLocalizacionIni;
        private System.Windows.Forms.TextBox txtCHIni;
        private System.Windows.Forms.Label lblCHIni;
        private System.Windows.Forms.DateTimePicker dtpHoraFin;
        private System.Windows.Forms.Label lblHoraFin;
        private System.Windows.Forms.BindingSource bind;
        private System.Windows.Forms.ErrorProvider errProv;
        private System.Windows.Forms.Label lblNumSector;
        private System.Windows.Forms.Label lblIntervalo;
        private System.Windows.Forms.TextBox txtDistancia;
        private System.Windows.Forms.Label lblDistancia;
        private System.Windows.Forms.Button btVerTramo;
        private System.Windows.Forms.Label lblNumSeccion;
        private System.Windows.Forms.ComboBox cbNumSeccion;
        private System.Windows.Forms.Label lblIntervaloText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCancelar;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.Label lblDeshacer;
        private System.Windows.Forms.Button btDeshacer;
        private System.Windows.Forms.Label lblAceptar;
        private System.Windows.Forms.Button btGuardar;
    }
}
