namespace Forms
{
    partial class FUtilidades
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FUtilidades));
            this.pMenu = new System.Windows.Forms.Panel();
            this.lblTemporada = new System.Windows.Forms.Label();
            this.btUsuarios = new System.Windows.Forms.Button();
            this.lblUsuarios = new System.Windows.Forms.Label();
            this.btNuevaTemporada = new System.Windows.Forms.Button();
            this.lblNuevaTemporada = new System.Windows.Forms.Label();
            this.btSalir = new System.Windows.Forms.Button();
            this.lblSalir = new System.Windows.Forms.Label();
            this.pVentana = new System.Windows.Forms.Panel();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pMenu.SuspendLayout();
            this.pVentana.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMenu
            // 
            this.pMenu.AutoScroll = true;
            this.pMenu.BackColor = System.Drawing.Color.SlateGray;
            this.pMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pMenu.Controls.Add(this.lblTemporada);
            this.pMenu.Controls.Add(this.btUsuarios);
            this.pMenu.Controls.Add(this.lblUsuarios);
            this.pMenu.Controls.Add(this.btNuevaTemporada);
            this.pMenu.Controls.Add(this.lblNuevaTemporada);
            this.pMenu.Controls.Add(this.btSalir);
            this.pMenu.Controls.Add(this.lblSalir);
            this.pMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pMenu.Location = new System.Drawing.Point(0, 0);
            this.pMenu.Name = "pMenu";
            this.pMenu.Size = new System.Drawing.Size(153, 695);
            this.pMenu.TabIndex = 0;
            // 
            // lblTemporada
            // 
            this.lblTemporada.AutoSize = true;
            this.lblTemporada.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTemporada.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemporada.ForeColor = System.Drawing.Color.GhostWhite;
            this.lblTemporada.Location = new System.Drawing.Point(3, 20);
            this.lblTemporada.Name = "lblTemporada";
            this.lblTemporada.Size = new System.Drawing.Size(134, 24);
            this.lblTemporada.TabIndex = 0;
            this.lblTemporada.Text = "TEMPORADA:";
            this.lblTemporada.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btUsuarios
            // 
            this.btUsuarios.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btUsuarios.BackgroundImage")));
            this.btUsuarios.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btUsuarios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btUsuarios.Location = new System.Drawing.Point(11, 95);
            this.btUsuarios.Name = "btUsuarios";
            this.btUsuarios.Size = new System.Drawing.Size(51, 46);
            this.btUsuarios.TabIndex = 1;
            this.btUsuarios.UseVisualStyleBackColor = true;
            this.btUsuarios.Click += new System.EventHandler(this.btUsuarios_Click);
            // 
            // lblUsuarios
            // 
            this.lblUsuarios.AutoSize = true;
            this.lblUsuarios.BackColor = System.Drawing.Color.Transparent;
            this.lblUsuarios.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuarios.ForeColor = System.Drawing.Color.Black;
            this.lblUsuarios.Location = new System.Drawing.Point(68, 105);
            this.lblUsuarios.Name = "lblUsuarios";
            this.lblUsuarios.Size = new System.Drawing.Size(70, 22);
            this.lblUsuarios.TabIndex = 2;
            this.lblUsuarios.Text = "Usuarios";
            // 
            // btNuevaTemporada
            // 
            this.btNuevaTemporada.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btNuevaTemporada.BackgroundImage")));
            this.btNuevaTemporada.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btNuevaTemporada.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNuevaTemporada.Location = new System.Drawing.Point(11, 165);
            this.btNuevaTemporada.Name = "btNuevaTemporada";
            this.btNuevaTemporada.Size = new System.Drawing.Size(51, 46);
            this.btNuevaTemporada.TabIndex = 3;
            this.btNuevaTemporada.UseVisualStyleBackColor = true;
            this.btNuevaTemporada.Click += new System.EventHandler(this.btNuevaTemporada_Click);
            // 
            // lblNuevaTemporada
            // 
            this.lblNuevaTemporada.AutoSize = true;
            this.lblNuevaTemporada.BackColor = System.Drawing.Color.Transparent;
            this.lblNuevaTemporada.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNuevaTemporada.ForeColor = System.Drawing.Color.Black;
            this.lblNuevaTemporada.Location = new System.Drawing.Point(68, 168);
            this.lblNuevaTemporada.Name = "lblNuevaTemporada";
            this.lblNuevaTemporada.Size = new System.Drawing.Size(80, 36);
            this.lblNuevaTemporada.TabIndex = 4;
            this.lblNuevaTemporada.Text = "Nueva\r\nTemporada";
            // 
            // btSalir
            // 
            this.btSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSalir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSalir.BackgroundImage")));
            this.btSalir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSalir.Location = new System.Drawing.Point(11, 623);
            this.btSalir.Name = "btSalir";
            this.btSalir.Size = new System.Drawing.Size(51, 46);
            this.btSalir.TabIndex = 5;
            this.btSalir.UseVisualStyleBackColor = true;
            this.btSalir.Click += new System.EventHandler(this.btSalir_Click);
            // 
            // lblSalir
            // 
            this.lblSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSalir.AutoSize = true;
            this.lblSalir.BackColor = System.Drawing.Color.Transparent;
            this.lblSalir.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalir.ForeColor = System.Drawing.Color.Black;
            this.lblSalir.Location = new System.Drawing.Point(77, 632);
            this.lblSalir.Name = "lblSalir";
            this.lblSalir.Size = new System.Drawing.Size(48, 22);
            this.lblSalir.TabIndex = 6;
            this.lblSalir.Text = "Atrás";
            // 
            // pVentana
            // 
            this.pVentana.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pVentana.AutoScroll = true;
            this.pVentana.BackColor = System.Drawing.Color.Transparent;
            this.pVentana.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pVentana.BackgroundImage")));
            this.pVentana.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pVentana.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pVentana.Controls.Add(this.lblTitulo);
            this.pVentana.Location = new System.Drawing.Point(153, 0);
            this.pVentana.Margin = new System.Windows.Forms.Padding(0);
            this.pVentana.Name = "pVentana";
            this.pVentana.Size = new System.Drawing.Size(829, 694);
            this.pVentana.TabIndex = 1;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BackColor = System.Drawing.Color.Silver;
            this.lblTitulo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitulo.Font = new System.Drawing.Font("Monotype Corsiva", 24F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.Green;
            this.lblTitulo.Location = new System.Drawing.Point(131, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(170, 41);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "UTILIDADES";
            // 
            // FUtilidades
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(980, 695);
            this.Controls.Add(this.pVentana);
            this.Controls.Add(this.pMenu);
            this.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FUtilidades";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Utilidades";
            this.Load += new System.EventHandler(this.FUtilidades_Load);
            this.pMenu.ResumeLayout(false);
            this.pMenu.PerformLayout();
            this.pVentana.ResumeLayout(false);
            this.pVentana.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pMenu;
        private System.Windows.Forms.Label lblTemporada;
        private System.Windows.Forms.Button btUsuarios;
        private System.Windows.Forms.Label lblUsuarios;
        private System.Windows.Forms.Button btNuevaTemporada;
        private System.Windows.Forms.Label lblNuevaTemporada;
        private System.Windows.Forms.Button btSalir;
        private System.Windows.Forms.Label lblSalir;
        private System.Windows.Forms.Panel pVentana;
        private System.Windows.Forms.Label lblTitulo;
    }
}
