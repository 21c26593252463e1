using Negocio;

namespace Forms
{
    partial class FSancion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Negocio.ESancion obj = null;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSancion));
            this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.cbTipoSancion = new System.Windows.Forms.ComboBox();
            this.bind = new System.Windows.Forms.BindingSource(this.components);
            this.txtMinutos = new System.Windows.Forms.TextBox();
            this.txtSegundos = new System.Windows.Forms.TextBox();
            this.txtMilesimas = new System.Windows.Forms.TextBox();
            this.txtImporte = new System.Windows.Forms.TextBox();
            this.txtMotivo = new System.Windows.Forms.TextBox();
            this.lblTipoSancion = new System.Windows.Forms.Label();
            this.lblTiempo = new System.Windows.Forms.Label();
            this.lblImporte = new System.Windows.Forms.Label();
            this.lblMotivo = new System.Windows.Forms.Label();
            this.cbCronometrable = new System.Windows.Forms.ComboBox();
            this.lblCronometrable = new System.Windows.Forms.Label();
            this.lblCancelar = new System.Windows.Forms.Label();
            this.btCancelar = new System.Windows.Forms.Button();
            this.lblDeshacer = new System.Windows.Forms.Label();
            this.btDeshacer = new System.Windows.Forms.Button();
            this.lblSalir = new System.Windows.Forms.Label();
            this.lblAceptar = new System.Windows.Forms.Label();
            this.btSalir = new System.Windows.Forms.Button();
            this.btGuardar = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHora = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
            this.SuspendLayout();
            // 
            // errProv
            // 
            this.errProv.ContainerControl = this;
            // 
            // cbTipoSancion
            // 
            this.cbTipoSancion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbTipoSancion.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bind, "TipoSancion", true));
            this.cbTipoSancion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "TipoSancion", true));
            this.cbTipoSancion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoSancion.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTipoSancion.FormattingEnabled = true;
            this.cbTipoSancion.Location = new System.Drawing.Point(235, 49);
            this.cbTipoSancion.Name = "cbTipoSancion";
            this.cbTipoSancion.Size = new System.Drawing.Size(129, 23);
            this.cbTipoSancion.TabIndex = 78;
            this.cbTipoSancion.SelectionChangeCommitted += new System.EventHandler(this.cbTipoSancion_SelectionChangeCommitted);
            // 
            // bind
            // 
            this.bind.DataSource = typeof(Negocio.ESancion);
            // 
            // txtMinutos
            // 
            this.txtMinutos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinutos.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Minutos", true));
            this.txtMinutos.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinutos.Location = new System.Drawing.Point(295, 170);
            this.txtMinutos.Name = "txtMinutos";
            this.txtMinutos.Size = new System.Drawing.Size(43, 22);
            this.txtMinutos.TabIndex = 79;
            this.txtMinutos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSegundos
            // 
            this.txtSegundos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSegundos.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Segundos", true));
            this.txtSegundos.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSegundos.Location = new System.Drawing.Point(363, 170);
            this.txtSegundos.Name = "txtSegundos";
            this.txtSegundos.Size = new System.Drawing.Size(43, 22);
            this.txtSegundos.TabIndex = 80;
            this.txtSegundos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMilesimas
            // 
            this.txtMilesimas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMilesimas.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Milesimas", true));
            this.txtMilesimas.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMilesimas.Location = new System.Drawing.Point(428, 170);
            this.txtMilesimas.Name = "txtMilesimas";
            this.txtMilesimas.Size = new System.Drawing.Size(43, 22);
            this.txtMilesimas.TabIndex = 81;
            this.txtMilesimas.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtImporte
            // 
            this.txtImporte.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImporte.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Importe", true));
            this.txtImporte.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImporte.Location = new System.Drawing.Point(307, 229);
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.Size = new System.Drawing.Size(57, 22);
            this.txtImporte.TabIndex = 82;
            this.txtImporte.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMotivo
            // 
            this.txtMotivo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMotivo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Motivo", true));
            this.txtMotivo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMotivo.Location = new System.Drawing.Point(235, 280);
            this.txtMotivo.Multiline = true;
            this.txtMotivo.Name = "txtMotivo";
            this.txtMotivo.Size = new System.Drawing.Size(213, 136);
            this.txtMotivo.TabIndex = 83;
            // 
            // lblTipoSancion
            // 
            this.lblTipoSancion.AutoSize = true;
            this.lblTipoSancion.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoSancion.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoSancion.Location = new System.Drawing.Point(59, 47);
            this.lblTipoSancion.Name = "lblTipoSancion";
            this.lblTipoSancion.Size = new System.Drawing.Size(125, 22);
            this.lblTipoSancion.TabIndex = 84;
            this.lblTipoSancion.Text = "Tipo de sanción :";
            // 
            // lblTiempo
            // 
            this.lblTiempo.AutoSize = true;
            this.lblTiempo.BackColor = System.Drawing.Color.Transparent;
            this.lblTiempo.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTiempo.Location = new System.Drawing.Point(115, 170);
            this.lblTiempo.Name = "lblTiempo";
            this.lblTiempo.Size = new System.Drawing.Size(69, 22);
            this.lblTiempo.TabIndex = 85;
            this.lblTiempo.Text = "Tiempo :";
            // 
            // lblImporte
            // 
            this.lblImporte.AutoSize = true;
            this.lblImporte.BackColor = System.Drawing.Color.Transparent;
            this.lblImporte.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImporte.Location = new System.Drawing.Point(86, 226);
            this.lblImporte.Name = "lblImporte";
            this.lblImporte.Size = new System.Drawing.Size(98, 22);
            this.lblImporte.TabIndex = 86;
            this.lblImporte.Text = "Importe (€)  :";
            // 
            // lblMotivo
            // 
            this.lblMotivo.AutoSize = true;
            this.lblMotivo.BackColor = System.Drawing.Color.Transparent;
            this.lblMotivo.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMotivo.Location = new System.Drawing.Point(114, 280);
            this.lblMotivo.Name = "lblMotivo";
            this.lblMotivo.Size = new System.Drawing.Size(70, 22);
            this.lblMotivo.TabIndex = 87;
            this.lblMotivo.Text = "Motivo :";
            // 
            // cbCronometrable
            // 
            this.cbCronometrable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbCronometrable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCronometrable.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCronometrable.FormattingEnabled = true;
            this.cbCronometrable.Location = new System.Drawing.Point(227, 105);
            this.cbCronometrable.Name = "cbCronometrable";
            this.cbCronometrable.Size = new System.Drawing.Size(221, 23);
            this.cbCronometrable.TabIndex = 88;
            this.cbCronometrable.SelectionChangeCommitted += new System.EventHandler(this.cbCronometrable_SelectionChangeCommitted);
            // 
            // lblCronometrable
            // 
            this.lblCronometrable.AutoSize = true;
            this.lblCronometrable.BackColor = System.Drawing.Color.Transparent;
            this.lblCronometrable.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCronometrable.Location = new System.Drawing.Point(128, 106);
            this.lblCronometrable.Name = "lblCronometrable";
            this.lblCronometrable.Size = new System.Drawing.Size(56, 22);
            this.lblCronometrable.TabIndex = 89;
            this.lblCronometrable.Text = "Zona :";
            // 
            // lblCancelar
            // 
            this.lblCancelar.AutoSize = true;
            this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCancelar.Location = new System.Drawing.Point(71, 462);
            this.lblCancelar.Name = "lblCancelar";
            this.lblCancelar.Size = new System.Drawing.Size(63, 18);
            this.lblCancelar.TabIndex = 97;
            this.lblCancelar.Text = "Cancelar :";
            // 
            // btCancelar
            // 
            this.btCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancelar.BackgroundImage")));
            this.btCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.Location = new System.Drawing.Point(140, 453);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(44, 36);
            this.btCancelar.TabIndex = 96;
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // lblDeshacer
            // 
            this.lblDeshacer.AutoSize = true;
            this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeshacer.Location = new System.Drawing.Point(355, 462);
            this.lblDeshacer.Name = "lblDeshacer";
            this.lblDeshacer.Size = new System.Drawing.Size(67, 18);
            this.lblDeshacer.TabIndex = 95;
            this.lblDeshacer.Text = "Deshacer :";
            // 
            // btDeshacer
            // 
            this.btDeshacer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeshacer.BackgroundImage")));
            this.btDeshacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btDeshacer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDeshacer.Location = new System.Drawing.Point(428, 453);
            this.btDeshacer.Name = "btDeshacer";
            this.btDeshacer.Size = new System.Drawing.Size(44, 36);
            this.btDeshacer.TabIndex = 94;
            this.btDeshacer.UseVisualStyleBackColor = true;
            this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
            // 
            // lblSalir
            // 
            this.lblSalir.AutoSize = true;
            this.lblSalir.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalir.Location = new System.Drawing.Point(468, 21);
            this.lblSalir.Name = "lblSalir";
            this.lblSalir.Size = new System.Drawing.Size(42, 18);
            this.lblSalir.TabIndex = 93;
            this.lblSalir.Text = "Salir :";
            // 
            // lblAceptar
            // 
            this.lblAceptar.AutoSize = true;
            this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAceptar.Location = new System.Drawing.Point(216, 462);
            this.lblAceptar.Name = "lblAceptar";
            this.lblAceptar.Size = new System.Drawing.Size(64, 18);
            this.lblAceptar.TabIndex = 92;
            this.lblAceptar.Text = "Guardar :";
            // 
            // btSalir
            // 
            this.btSalir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSalir.BackgroundImage")));
            this.btSalir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSalir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btSalir.Location = new System.Drawing.Point(516, 12);
            this.btSalir.Name = "btSalir";
            this.btSalir.Size = new System.Drawing.Size(44, 36);
            this.btSalir.TabIndex = 91;
            this.btSalir.UseVisualStyleBackColor = true;
            this.btSalir.Click += new System.EventHandler(this.btSalir_Click);
            // 
            // btGuardar
            // 
            this.btGuardar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGuardar.BackgroundImage")));
            this.btGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGuardar.Location = new System.Drawing.Point(286, 453);
            this.btGuardar.Name = "btGuardar";
            this.btGuardar.Size = new System.Drawing.Size(44, 36);
            this.btGuardar.TabIndex = 90;
            this.btGuardar.UseVisualStyleBackColor = true;
            this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(347, 172);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 16);
            this.label6.TabIndex = 98;
            this.label6.Text = ":";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(412, 172);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(12, 16);
            this.label7.TabIndex = 99;
            this.label7.Text = ":";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(276, 172);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 16);
            this.label1.TabIndex = 101;
            this.label1.Text = ":";
            // 
            // txtHora
            // 
            this.txtHora.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHora.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Hora", true));
            this.txtHora.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHora.Location = new System.Drawing.Point(227, 170);
            this.txtHora.Name = "txtHora";
            this.txtHora.Size = new System.Drawing.Size(43, 22);
            this.txtHora.TabIndex = 100;
            this.txtHora.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // FSancion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(572, 510);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHora);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblCancelar);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.lblDeshacer);
            this.Controls.Add(this.btDeshacer);
            this.Controls.Add(this.lblSalir);
            this.Controls.Add(this.lblAceptar);
            this.Controls.Add(this.btSalir);
            this.Controls.Add(this.btGuardar);
            this.Controls.Add(this.lblCronometrable);
            this.Controls.Add(this.cbCronometrable);
            this.Controls.Add(this.lblMotivo);
            this.Controls.Add(this.lblImporte);
            this.Controls.Add(this.lblTiempo);
            this.Controls.Add(this.lblTipoSancion);
            this.Controls.Add(this.txtMotivo);
            this.Controls.Add(this.txtImporte);
            this.Controls.Add(this.txtMilesimas);
            this.Controls.Add(this.txtSegundos);
            this.Controls.Add(this.txtMinutos);
            this.Controls.Add(this.cbTipoSancion);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FSancion";
            this.Text = "Sanción";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FSancion_FormClosed);
            this.Load += new System.EventHandler(this.FSancion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ErrorProvider errProv;
        private System.Windows.Forms.TextBox txtMotivo;
        private System.Windows.Forms.TextBox txtImporte;
        private System.Windows.Forms.TextBox txtMilesimas;
        private System.Windows.Forms.TextBox txtSegundos;
        private System.Windows.Forms.TextBox txtMinutos;
        private System.Windows.Forms.ComboBox cbTipoSancion;
        private System.Windows.Forms.BindingSource bind;
        private System.Windows.Forms.Label lblTiempo;
        private System.Windows.Forms.Label lblTipoSancion;
        private System.Windows.Forms.Label lblMotivo;
        private System.Windows.Forms.Label lblImporte;
        private System.Windows.Forms.Label lblCronometrable;
        private System.Windows.Forms.ComboBox cbCronometrable;
        private System.Windows.Forms.Label lblCancelar;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.Label lblDeshacer;
        private System.Windows.Forms.Button btDeshacer;
        private System.Windows.Forms.Label lblSalir;
        private System.Windows.Forms.Label lblAceptar;
        private System.Windows.Forms.Button btSalir;
        private System.Windows.Forms.Button btGuardar;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHora;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
