namespace Forms
{
    partial class FPermiso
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPermiso));
            this.lblCancelar = new System.Windows.Forms.Label();
            this.lblDeshacer = new System.Windows.Forms.Label();
            this.lblAceptar = new System.Windows.Forms.Label();
            this.btCancelar = new System.Windows.Forms.Button();
            this.btDeshacer = new System.Windows.Forms.Button();
            this.btAceptar = new System.Windows.Forms.Button();
            this.cbPermiso = new System.Windows.Forms.ComboBox();
            this.bind = new System.Windows.Forms.BindingSource(this.components);
            this.lblPermiso = new System.Windows.Forms.Label();
            this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCancelar
            // 
            this.lblCancelar.AutoSize = true;
            this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCancelar.Location = new System.Drawing.Point(95, 248);
            this.lblCancelar.Name = "lblCancelar";
            this.lblCancelar.Size = new System.Drawing.Size(63, 18);
            this.lblCancelar.TabIndex = 27;
            this.lblCancelar.Text = "Cancelar :";
            // 
            // lblDeshacer
            // 
            this.lblDeshacer.AutoSize = true;
            this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeshacer.Location = new System.Drawing.Point(91, 193);
            this.lblDeshacer.Name = "lblDeshacer";
            this.lblDeshacer.Size = new System.Drawing.Size(67, 18);
            this.lblDeshacer.TabIndex = 25;
            this.lblDeshacer.Text = "Deshacer :";
            // 
            // lblAceptar
            // 
            this.lblAceptar.AutoSize = true;
            this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAceptar.Location = new System.Drawing.Point(94, 140);
            this.lblAceptar.Name = "lblAceptar";
            this.lblAceptar.Size = new System.Drawing.Size(64, 18);
            this.lblAceptar.TabIndex = 23;
            this.lblAceptar.Text = "Guardar :";
            // 
            // btCancelar
            // 
            this.btCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancelar.BackgroundImage")));
            this.btCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancelar.Location = new System.Drawing.Point(164, 239);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(44, 36);
            this.btCancelar.TabIndex = 26;
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // btDeshacer
            // 
            this.btDeshacer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeshacer.BackgroundImage")));
            this.btDeshacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btDeshacer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDeshacer.Location = new System.Drawing.Point(164, 184);
            this.btDeshacer.Name = "btDeshacer";
            this.btDeshacer.Size = new System.Drawing.Size(44, 36);
            this.btDeshacer.TabIndex = 24;
            this.btDeshacer.UseVisualStyleBackColor = true;
            this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
            // 
            // btAceptar
            // 
            this.btAceptar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btAceptar.BackgroundImage")));
            this.btAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAceptar.Location = new System.Drawing.Point(164, 131);
            this.btAceptar.Name = "btAceptar";
            this.btAceptar.Size = new System.Drawing.Size(44, 36);
            this.btAceptar.TabIndex = 22;
            this.btAceptar.UseVisualStyleBackColor = true;
            this.btAceptar.Click += new System.EventHandler(this.btAceptar_Click);
            // 
            // cbPermiso
            // 
            this.cbPermiso.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbPermiso.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bind, "Tipo", true));
            this.cbPermiso.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Tipo", true));
            this.cbPermiso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPermiso.FormattingEnabled = true;
            this.cbPermiso.Location = new System.Drawing.Point(97, 79);
            this.cbPermiso.Name = "cbPermiso";
            this.cbPermiso.Size = new System.Drawing.Size(121, 21);
            this.cbPermiso.TabIndex = 28;
            // 
            // bind
            // 
            this.bind.DataSource = typeof(Negocio.EPermiso);
            // 
            // lblPermiso
            // 
            this.lblPermiso.AutoSize = true;
            this.lblPermiso.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPermiso.Location = new System.Drawing.Point(94, 58);
            this.lblPermiso.Name = "lblPermiso";
            this.lblPermiso.Size = new System.Drawing.Size(60, 18);
            this.lblPermiso.TabIndex = 29;
            this.lblPermiso.Text = "Permiso :";
            // 
            // errProv
            // 
            this.errProv.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errProv.ContainerControl = this;
            // 
            // FPermiso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(321, 293);
            this.Controls.Add(this.lblPermiso);
            this.Controls.Add(this.cbPermiso);
            this.Controls.Add(this.lblCancelar);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.lblDeshacer);
            this.Controls.Add(this.btDeshacer);
            this.Controls.Add(this.lblAceptar);
            this.Controls.Add(this.btAceptar);
            this.Name = "FPermiso";
            this.Text = "FPermiso";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FPermiso_FormClosed);
            this.Load += new System.EventHandler(this.FPermiso_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCancelar;
        private System.Windows.Forms.Button btCancelar;
        private System.Windows.Forms.Label lblDeshacer;
        private System.Windows.Forms.Button btDeshacer;
        private System.Windows.Forms.Label lblAceptar;
        private System.Windows.Forms.Button btAceptar;
        private System.Windows.Forms.ComboBox cbPermiso;
        private System.Windows.Forms.Label lblPermiso;
        private System.Windows.Forms.BindingSource bind;
        private System.Windows.Forms.ErrorProvider errProv;
    }
}
