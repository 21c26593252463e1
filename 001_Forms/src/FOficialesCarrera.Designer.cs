namespace Forms
{
    partial class FOficialesCarrera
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FOficialesCarrera));
            this.lblDirCarrera = new System.Windows.Forms.Label();
            this.lblSecCarrera = new System.Windows.Forms.Label();
            this.lblPresComDep = new System.Windows.Forms.Label();
            this.lblLicDirCarrera = new System.Windows.Forms.Label();
            this.lblLicSecCarrera = new System.Windows.Forms.Label();
            this.lblLicPresComDep = new System.Windows.Forms.Label();
            this.btCambDC = new System.Windows.Forms.Button();
            this.btCambioSC = new System.Windows.Forms.Button();
            this.btCambiarPCD = new System.Windows.Forms.Button();
            this.lblComDep = new System.Windows.Forms.Label();
            this.lbCD = new System.Windows.Forms.ListBox();
            this.btAgregarCD = new System.Windows.Forms.Button();
            this.btQuitarCD = new System.Windows.Forms.Button();
            this.btQuitarPCD = new System.Windows.Forms.Button();
            this.btQuitarSC = new System.Windows.Forms.Button();
            this.btQuitarDC = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblDirCarreraTxt = new System.Windows.Forms.Label();
            this.lblLicDirCarreraTxt = new System.Windows.Forms.Label();
            this.lblSecCarreraTxt = new System.Windows.Forms.Label();
            this.lblPresComDepTxt = new System.Windows.Forms.Label();
            this.lblLicSecCarreraTxt = new System.Windows.Forms.Label();
            this.lblLicPresComDepTxt = new System.Windows.Forms.Label();
            this.lblAceptar = new System.Windows.Forms.Label();
            this.btGuardar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDirCarrera
            // 
            this.lblDirCarrera.AutoSize = true;
            this.lblDirCarrera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDirCarrera.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirCarrera.Location = new System.Drawing.Point(12, 50);
            this.lblDirCarrera.Name = "lblDirCarrera";
            this.lblDirCarrera.Size = new System.Drawing.Size(125, 20);
            this.lblDirCarrera.TabIndex = 0;
            this.lblDirCarrera.Text = "Director de carrera :";
            // 
            // lblSecCarrera
            // 
            this.lblSecCarrera.AutoSize = true;
            this.lblSecCarrera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSecCarrera.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecCarrera.Location = new System.Drawing.Point(9, 99);
            this.lblSecCarrera.Name = "lblSecCarrera";
            this.lblSecCarrera.Size = new System.Drawing.Size(136, 20);
            this.lblSecCarrera.TabIndex = 1;
            this.lblSecCarrera.Text = "Secretario de Carrera :";
            // 
            // lblPresComDep
            // 
            this.lblPresComDep.AutoSize = true;
            this.lblPresComDep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPresComDep.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPresComDep.Location = new System.Drawing.Point(12, 146);
            this.lblPresComDep.Name = "lblPresComDep";
            this.lblPresComDep.Size = new System.Drawing.Size(208, 20);
            this.lblPresComDep.TabIndex = 2;
            this.lblPresComDep.Text = "Presidente Comisarios Deportivos :";
            // 
            // lblLicDirCarrera
            // 
            this.lblLicDirCarrera.AutoSize = true;
            this.lblLicDirCarrera.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicDirCarrera.Location = new System.Drawing.Point(369, 50);
            this.lblLicDirCarrera.Name = "lblLicDirCarrera";
            this.lblLicDirCarrera.Size = new System.Drawing.Size(58, 18);
            this.lblLicDirCarrera.TabIndex = 6;
            this.lblLicDirCarrera.Text = "Licencia:";
            // 
            // lblLicSecCarrera
            // 
            this.lblLicSecCarrera.AutoSize = true;
            this.lblLicSecCarrera.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicSecCarrera.Location = new System.Drawing.Point(369, 101);
            this.lblLicSecCarrera.Name = "lblLicSecCarrera";
            this.lblLicSecCarrera.Size = new System.Drawing.Size(58, 18);
            this.lblLicSecCarrera.TabIndex = 7;
            this.lblLicSecCarrera.Text = "Licencia:";
            // 
            // lblLicPresComDep
            // 
            this.lblLicPresComDep.AutoSize = true;
            this.lblLicPresComDep.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicPresComDep.Location = new System.Drawing.Point(372, 175);
            this.lblLicPresComDep.Name = "lblLicPresComDep";
            this.lblLicPresComDep.Size = new System.Drawing.Size(58, 18);
            this.lblLicPresComDep.TabIndex = 8;
            this.lblLicPresComDep.Text = "Licencia:";
            // 
            // btCambDC
            // 
            this.btCambDC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCambDC.Image = ((System.Drawing.Image)(resources.GetObject("btCambDC.Image")));
            this.btCambDC.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCambDC.Location = new System.Drawing.Point(526, 27);
            this.btCambDC.Name = "btCambDC";
            this.btCambDC.Size = new System.Drawing.Size(75, 43);
            this.btCambDC.TabIndex = 12;
            this.btCambDC.Text = "Agregar/\r\nCambiar";
            this.btCambDC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btCambDC.UseVisualStyleBackColor = true;
            this.btCambDC.Click += new System.EventHandler(this.btCambDC_Click);
            // 
            // btCambioSC
            // 
            this.btCambioSC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCambioSC.Image = ((System.Drawing.Image)(resources.GetObject("btCambioSC.Image")));
            this.btCambioSC.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCambioSC.Location = new System.Drawing.Point(526, 88);
            this.btCambioSC.Name = "btCambioSC";
            this.btCambioSC.Size = new System.Drawing.Size(75, 43);
            this.btCambioSC.TabIndex = 13;
            this.btCambioSC.Text = "Agregar/\r\nCambiar";
            this.btCambioSC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btCambioSC.UseVisualStyleBackColor = true;
            this.btCambioSC.Click += new System.EventHandler(this.btCambioSC_Click);
            // 
            // btCambiarPCD
            // 
            this.btCambiarPCD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCambiarPCD.Image = ((System.Drawing.Image)(resources.GetObject("btCambiarPCD.Image")));
            this.btCambiarPCD.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCambiarPCD.Location = new System.Drawing.Point(526, 150);
            this.btCambiarPCD.Name = "btCambiarPCD";
            this.btCambiarPCD.Size = new System.Drawing.Size(75, 43);
            this.btCambiarPCD.TabIndex = 14;
            this.btCambiarPCD.Text = "Agregar/\r\nCambiar";
            this.btCambiarPCD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btCambiarPCD.UseVisualStyleBackColor = true;
            this.btCambiarPCD.Click += new System.EventHandler(this.btCambiarPCD_Click);
            // 
            // lblComDep
            // 
            this.lblComDep.AutoSize = true;
            this.lblComDep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComDep.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComDep.Location = new System.Drawing.Point(12, 206);
            this.lblComDep.Name = "lblComDep";
            this.lblComDep.Size = new System.Drawing.Size(144, 20);
            this.lblComDep.TabIndex = 15;
            this.lblComDep.Text = "Comisarios Deportivos :";
            // 
            // lbCD
            // 
            this.lbCD.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.lbCD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbCD.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCD.FormattingEnabled = true;
            this.lbCD.ItemHeight = 18;
            this.lbCD.Location = new System.Drawing.Point(12, 235);
            this.lbCD.Name = "lbCD";
            this.lbCD.Size = new System.Drawing.Size(312, 112);
            this.lbCD.TabIndex = 16;
            // 
            // btAgregarCD
            // 
            this.btAgregarCD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAgregarCD.Image = ((System.Drawing.Image)(resources.GetObject("btAgregarCD.Image")));
            this.btAgregarCD.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAgregarCD.Location = new System.Drawing.Point(390, 253);
            this.btAgregarCD.Name = "btAgregarCD";
            this.btAgregarCD.Size = new System.Drawing.Size(75, 33);
            this.btAgregarCD.TabIndex = 17;
            this.btAgregarCD.Text = "Agregar...";
            this.btAgregarCD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAgregarCD.UseVisualStyleBackColor = true;
            this.btAgregarCD.Click += new System.EventHandler(this.btAgregarCD_Click);
            // 
            // btQuitarCD
            // 
            this.btQuitarCD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btQuitarCD.Image = ((System.Drawing.Image)(resources.GetObject("btQuitarCD.Image")));
            this.btQuitarCD.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btQuitarCD.Location = new System.Drawing.Point(390, 292);
            this.btQuitarCD.Name = "btQuitarCD";
            this.btQuitarCD.Size = new System.Drawing.Size(75, 33);
            this.btQuitarCD.TabIndex = 18;
            this.btQuitarCD.Text = "Quitar...";
            this.btQuitarCD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btQuitarCD.UseVisualStyleBackColor = true;
            this.btQuitarCD.Click += new System.EventHandler(this.btQuitarCD_Click);
            // 
            // btQuitarPCD
            // 
            this.btQuitarPCD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btQuitarPCD.Image = ((System.Drawing.Image)(resources.GetObject("btQuitarPCD.Image")));
            this.btQuitarPCD.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btQuitarPCD.Location = new System.Drawing.Point(607, 150);
            this.btQuitarPCD.Name = "btQuitarPCD";
            this.btQuitarPCD.Size = new System.Drawing.Size(75, 43);
            this.btQuitarPCD.TabIndex = 21;
            this.btQuitarPCD.Text = "Quitar";
            this.btQuitarPCD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btQuitarPCD.UseVisualStyleBackColor = true;
            this.btQuitarPCD.Click += new System.EventHandler(this.btQuitarPCD_Click);
            // 
            // btQuitarSC
            // 
            this.btQuitarSC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btQuitarSC.Image = ((System.Drawing.Image)(resources.GetObject("btQuitarSC.Image")));
            this.btQuitarSC.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btQuitarSC.Location = new System.Drawing.Point(607, 88);
            this.btQuitarSC.Name = "btQuitarSC";
            this.btQuitarSC.Size = new System.Drawing.Size(75, 43);
            this.btQuitarSC.TabIndex = 20;
            this.btQuitarSC.Text = "Quitar";
            this.btQuitarSC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btQuitarSC.UseVisualStyleBackColor = true;
            this.btQuitarSC.Click += new System.EventHandler(this.btQuitarSC_Click);
            // 
            // btQuitarDC
            // 
            this.btQuitarDC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btQuitarDC.Image = ((System.Drawing.Image)(resources.GetObject("btQuitarDC.Image")));
            this.btQuitarDC.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btQuitarDC.Location = new System.Drawing.Point(607, 27);
            this.btQuitarDC.Name = "btQuitarDC";
            this.btQuitarDC.Size = new System.Drawing.Size(75, 43);
            this.btQuitarDC.TabIndex = 19;
            this.btQuitarDC.Text = "Quitar";
            this.btQuitarDC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btQuitarDC.UseVisualStyleBackColor = true;
            this.btQuitarDC.Click += new System.EventHandler(this.btQuitarDC_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitulo.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(64, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(81, 24);
            this.lblTitulo.TabIndex = 22;
            this.lblTitulo.Text = "TITULO";
            // 
            // lblDirCarreraTxt
            // 
            this.lblDirCarreraTxt.AutoSize = true;
            this.lblDirCarreraTxt.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirCarreraTxt.Location = new System.Drawing.Point(172, 48);
            this.lblDirCarreraTxt.Name = "lblDirCarreraTxt";
            this.lblDirCarreraTxt.Size = new System.Drawing.Size(48, 18);
            this.lblDirCarreraTxt.TabIndex = 23;
            this.lblDirCarreraTxt.Text = "..........";
            // 
            // lblLicDirCarreraTxt
            // 
            this.lblLicDirCarreraTxt.AutoSize = true;
            this.lblLicDirCarreraTxt.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicDirCarreraTxt.Location = new System.Drawing.Point(447, 50);
            this.lblLicDirCarreraTxt.Name = "lblLicDirCarreraTxt";
            this.lblLicDirCarreraTxt.Size = new System.Drawing.Size(48, 18);
            this.lblLicDirCarreraTxt.TabIndex = 24;
            this.lblLicDirCarreraTxt.Text = "..........";
            // 
            // lblSecCarreraTxt
            // 
            this.lblSecCarreraTxt.AutoSize = true;
            this.lblSecCarreraTxt.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecCarreraTxt.Location = new System.Drawing.Point(169, 101);
            this.lblSecCarreraTxt.Name = "lblSecCarreraTxt";
            this.lblSecCarreraTxt.Size = new System.Drawing.Size(48, 18);
            this.lblSecCarreraTxt.TabIndex = 25;
            this.lblSecCarreraTxt.Text = "..........";
            // 
            // lblPresComDepTxt
            // 
            this.lblPresComDepTxt.AutoSize = true;
            this.lblPresComDepTxt.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPresComDepTxt.Location = new System.Drawing.Point(172, 175);
            this.lblPresComDepTxt.Name = "lblPresComDepTxt";
            this.lblPresComDepTxt.Size = new System.Drawing.Size(48, 18);
            this.lblPresComDepTxt.TabIndex = 26;
            this.lblPresComDepTxt.Text = "..........";
            // 
            // lblLicSecCarreraTxt
            // 
            this.lblLicSecCarreraTxt.AutoSize = true;
            this.lblLicSecCarreraTxt.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicSecCarreraTxt.Location = new System.Drawing.Point(444, 101);
            this.lblLicSecCarreraTxt.Name = "lblLicSecCarreraTxt";
            this.lblLicSecCarreraTxt.Size = new System.Drawing.Size(48, 18);
            this.lblLicSecCarreraTxt.TabIndex = 27;
            this.lblLicSecCarreraTxt.Text = "..........";
            // 
            // lblLicPresComDepTxt
            // 
            this.lblLicPresComDepTxt.AutoSize = true;
            this.lblLicPresComDepTxt.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicPresComDepTxt.Location = new System.Drawing.Point(447, 175);
            this.lblLicPresComDepTxt.Name = "lblLicPresComDepTxt";
            this.lblLicPresComDepTxt.Size = new System.Drawing.Size(48, 18);
            this.lblLicPresComDepTxt.TabIndex = 28;
            this.lblLicPresComDepTxt.Text = "..........";
            // 
            // lblAceptar
            // 
            this.lblAceptar.AutoSize = true;
            this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAceptar.Location = new System.Drawing.Point(539, 320);
            this.lblAceptar.Name = "lblAceptar";
            this.lblAceptar.Size = new System.Drawing.Size(93, 18);
            this.lblAceptar.TabIndex = 85;
            this.lblAceptar.Text = "Guardar todo :";
            // 
            // btGuardar
            // 
            this.btGuardar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGuardar.BackgroundImage")));
            this.btGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGuardar.Location = new System.Drawing.Point(638, 311);
            this.btGuardar.Name = "btGuardar";
            this.btGuardar.Size = new System.Drawing.Size(44, 36);
            this.btGuardar.TabIndex = 84;
            this.btGuardar.UseVisualStyleBackColor = true;
            this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
            // 
            // FOficialesCarrera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(704, 359);
            this.Controls.Add(this.lblAceptar);
            this.Controls.Add(this.btGuardar);
            this.Controls.Add(this.lblLicPresComDepTxt);
            this.Controls.Add(this.lblLicSecCarreraTxt);
            this.Controls.Add(this.lblPresComDepTxt);
            this.Controls.Add(this.lblSecCarreraTxt);
            this.Controls.Add(this.lblLicDirCarreraTxt);
            this.Controls.Add(this.lblDirCarreraTxt);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btQuitarPCD);
            this.Controls.Add(this.btQuitarSC);
            this.Controls.Add(this.btQuitarDC);
            this.Controls.Add(this.btQuitarCD);
            this.Controls.Add(this.btAgregarCD);
            this.Controls.Add(this.lbCD);
            this.Controls.Add(this.lblComDep);
            this.Controls.Add(this.btCambiarPCD);
            this.Controls.Add(this.btCambioSC);
            this.Controls.Add(this.btCambDC);
            this.Controls.Add(this.lblLicPresComDep);
            this.Controls.Add(this.lblLicSecCarrera);
            this.Controls.Add(this.lblLicDirCarrera);
            this.Controls.Add(this.lblPresComDep);
            this.Controls.Add(this.lblSecCarrera);
            this.Controls.Add(this.lblDirCarrera);
            this.Name = "FOficialesCarrera";
            this.Text = "FOficialesCarrera";
            this.Load += new System.EventHandler(this.FOficialesCarrera_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDirCarrera;
        private System.Windows.Forms.Label lblSecCarrera;
        private System.Windows.Forms.Label lblPresComDep;
        private System.Windows.Forms.Label lblLicDirCarrera;
        private System.Windows.Forms.Label lblLicSecCarrera;
        private System.Windows.Forms.Label lblLicPresComDep;
        private System.Windows.Forms.Button btCambDC;
        private System.Windows.Forms.Button btCambioSC;
        private System.Windows.Forms.Button btCambiarPCD;
        private System.Windows.Forms.Label lblComDep;
        private System.Windows.Forms.ListBox lbCD;
        private System.Windows.Forms.Button btAgregarCD;
        private System.Windows.Forms.Button btQuitarCD;
        private System.Windows.Forms.Button btQuitarPCD;
        private System.Windows.Forms.Button btQuitarSC;
        private System.Windows.Forms.Button btQuitarDC;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblDirCarreraTxt;
        private System.Windows.Forms.Label lblLicDirCarreraTxt;
        private System.Windows.Forms.Label lblSecCarreraTxt;
        private System.Windows.Forms.Label lblPresComDepTxt;
        private System.Windows.Forms.Label lblLicSecCarreraTxt;
        private System.Windows.Forms.Label lblLicPresComDepTxt;
        private System.Windows.Forms.Label lblAceptar;
        private System.Windows.Forms.Button btGuardar;
    }
}
