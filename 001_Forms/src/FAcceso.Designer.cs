namespace Forms
{
    partial class FAcceso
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAcceso));
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblNick = new System.Windows.Forms.Label();
            this.txtNick = new System.Windows.Forms.TextBox();
            this.lblContrasenha = new System.Windows.Forms.Label();
            this.txtContrasenha = new System.Windows.Forms.TextBox();
            this.btAceptar = new System.Windows.Forms.Button();
            this.lblAceptar = new System.Windows.Forms.Label();
            this.btSalir = new System.Windows.Forms.Button();
            this.lblSalir = new System.Windows.Forms.Label();
            this.btNuevoUsuario = new System.Windows.Forms.Button();
            this.lblNuevoUsuario = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.lblTitulo.Font = new System.Drawing.Font("Monotype Corsiva", 24F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.Green;
            this.lblTitulo.Location = new System.Drawing.Point(120, 15);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(120, 41);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "ACCESO";
            // 
            // lblNick
            // 
            this.lblNick.AutoSize = true;
            this.lblNick.BackColor = System.Drawing.Color.Transparent;
            this.lblNick.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNick.Location = new System.Drawing.Point(30, 80);
            this.lblNick.Name = "lblNick";
            this.lblNick.Size = new System.Drawing.Size(44, 22);
            this.lblNick.TabIndex = 1;
            this.lblNick.Text = "Nick:";
            // 
            // txtNick
            // 
            this.txtNick.Location = new System.Drawing.Point(150, 80);
            this.txtNick.MaxLength = 50;
            this.txtNick.Name = "txtNick";
            this.txtNick.Size = new System.Drawing.Size(180, 22);
            this.txtNick.TabIndex = 2;
            // 
            // lblContrasenha
            // 
            this.lblContrasenha.AutoSize = true;
            this.lblContrasenha.BackColor = System.Drawing.Color.Transparent;
            this.lblContrasenha.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContrasenha.Location = new System.Drawing.Point(30, 120);
            this.lblContrasenha.Name = "lblContrasenha";
            this.lblContrasenha.Size = new System.Drawing.Size(96, 22);
            this.lblContrasenha.TabIndex = 3;
            this.lblContrasenha.Text = "Contraseña:";
            // 
            // txtContrasenha
            // 
            this.txtContrasenha.Location = new System.Drawing.Point(150, 120);
            this.txtContrasenha.MaxLength = 50;
            this.txtContrasenha.Name = "txtContrasenha";
            this.txtContrasenha.PasswordChar = '*';
            this.txtContrasenha.Size = new System.Drawing.Size(180, 22);
            this.txtContrasenha.TabIndex = 4;
            // 
            // btAceptar
            // 
            this.btAceptar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btAceptar.BackgroundImage")));
            this.btAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAceptar.Location = new System.Drawing.Point(150, 165);
            this.btAceptar.Name = "btAceptar";
            this.btAceptar.Size = new System.Drawing.Size(46, 40);
            this.btAceptar.TabIndex = 5;
            this.btAceptar.UseVisualStyleBackColor = true;
            this.btAceptar.Click += new System.EventHandler(this.btAceptar_Click);
            // 
            // lblAceptar
            // 
            this.lblAceptar.AutoSize = true;
            this.lblAceptar.BackColor = System.Drawing.Color.Transparent;
            this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAceptar.Location = new System.Drawing.Point(150, 208);
            this.lblAceptar.Name = "lblAceptar";
            this.lblAceptar.Size = new System.Drawing.Size(44, 17);
            this.lblAceptar.TabIndex = 6;
            this.lblAceptar.Text = "Entrar";
            // 
            // btSalir
            // 
            this.btSalir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSalir.BackgroundImage")));
            this.btSalir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSalir.Location = new System.Drawing.Point(284, 165);
            this.btSalir.Name = "btSalir";
            this.btSalir.Size = new System.Drawing.Size(46, 40);
            this.btSalir.TabIndex = 7;
            this.btSalir.UseVisualStyleBackColor = true;
            this.btSalir.Click += new System.EventHandler(this.btSalir_Click);
            // 
            // lblSalir
            // 
            this.lblSalir.AutoSize = true;
            this.lblSalir.BackColor = System.Drawing.Color.Transparent;
            this.lblSalir.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalir.Location = new System.Drawing.Point(290, 208);
            this.lblSalir.Name = "lblSalir";
            this.lblSalir.Size = new System.Drawing.Size(34, 17);
            this.lblSalir.TabIndex = 8;
            this.lblSalir.Text = "Salir";
            // 
            // btNuevoUsuario
            // 
            this.btNuevoUsuario.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btNuevoUsuario.BackgroundImage")));
            this.btNuevoUsuario.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btNuevoUsuario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNuevoUsuario.Location = new System.Drawing.Point(30, 240);
            this.btNuevoUsuario.Name = "btNuevoUsuario";
            this.btNuevoUsuario.Size = new System.Drawing.Size(46, 40);
            this.btNuevoUsuario.TabIndex = 9;
            this.btNuevoUsuario.UseVisualStyleBackColor = true;
            this.btNuevoUsuario.Click += new System.EventHandler(this.btNuevoUsuario_Click);
            // 
            // lblNuevoUsuario
            // 
            this.lblNuevoUsuario.AutoSize = true;
            this.lblNuevoUsuario.BackColor = System.Drawing.Color.Transparent;
            this.lblNuevoUsuario.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNuevoUsuario.Location = new System.Drawing.Point(85, 250);
            this.lblNuevoUsuario.Name = "lblNuevoUsuario";
            this.lblNuevoUsuario.Size = new System.Drawing.Size(230, 17);
            this.lblNuevoUsuario.TabIndex = 10;
            this.lblNuevoUsuario.Text = "No hay usuarios: crear el primero";
            // 
            // FAcceso
            // 
            this.AcceptButton = this.btAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(370, 300);
            this.Controls.Add(this.lblNuevoUsuario);
            this.Controls.Add(this.btNuevoUsuario);
            this.Controls.Add(this.lblSalir);
            this.Controls.Add(this.btSalir);
            this.Controls.Add(this.lblAceptar);
            this.Controls.Add(this.btAceptar);
            this.Controls.Add(this.txtContrasenha);
            this.Controls.Add(this.lblContrasenha);
            this.Controls.Add(this.txtNick);
            this.Controls.Add(this.lblNick);
            this.Controls.Add(this.lblTitulo);
            this.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FAcceso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Acceso";
            this.Load += new System.EventHandler(this.FAcceso_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblNick;
        private System.Windows.Forms.TextBox txtNick;
        private System.Windows.Forms.Label lblContrasenha;
        private System.Windows.Forms.TextBox txtContrasenha;
        private System.Windows.Forms.Button btAceptar;
        private System.Windows.Forms.Label lblAceptar;
        private System.Windows.Forms.Button btSalir;
        private System.Windows.Forms.Label lblSalir;
        private System.Windows.Forms.Button btNuevoUsuario;
        private System.Windows.Forms.Label lblNuevoUsuario;
    }
}
