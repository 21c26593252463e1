using Forms.Properties;
namespace Forms
{
    partial class FMantenimiento
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Free any resources in use.
        /// </summary>
        /// <param name="disposing">True if managed resources should be released.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMantenimiento));
            this.btPilotos = new System.Windows.Forms.Button();
            this.btCopilotos = new System.Windows.Forms.Button();
            this.btCampeonatos = new System.Windows.Forms.Button();
            this.btSubidas = new System.Windows.Forms.Button();
            this.btRallys = new System.Windows.Forms.Button();
            this.btLicencias = new System.Windows.Forms.Button();
            this.btEscuderias = new System.Windows.Forms.Button();
            this.btOficiales = new System.Windows.Forms.Button();
            this.btSalir = new System.Windows.Forms.Button();
            this.lblPilotos = new System.Windows.Forms.Label();
            this.lblCampeonatos = new System.Windows.Forms.Label();
            this.pMenu = new System.Windows.Forms.Panel();
            this.lblSalir = new System.Windows.Forms.Label();
            this.lblRallyes = new System.Windows.Forms.Label();
            this.lblSubidas = new System.Windows.Forms.Label();
            this.lblLicencias = new System.Windows.Forms.Label();
            this.lblEscuderias = new System.Windows.Forms.Label();
            this.lblOficiales = new System.Windows.Forms.Label();
            this.lblCopilotos = new System.Windows.Forms.Label();
            this.pVentana = new System.Windows.Forms.Panel();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pMenu.SuspendLayout();
            this.pVentana.SuspendLayout();
            this.SuspendLayout();
            // 
            // btPilotos
            // 
            this.btPilotos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btPilotos.BackgroundImage")));
            this.btPilotos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btPilotos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPilotos.Location = new System.Drawing.Point(11, 21);
            this.btPilotos.Name = "btPilotos";
            this.btPilotos.Size = new System.Drawing.Size(51, 46);
            this.btPilotos.TabIndex = 0;
            this.btPilotos.UseVisualStyleBackColor = true;
            this.btPilotos.Click += new System.EventHandler(this.btPilotos_Click);
            // 
            // btCopilotos
            // 
            this.btCopilotos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCopilotos.BackgroundImage")));
            this.btCopilotos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCopilotos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCopilotos.Location = new System.Drawing.Point(11, 95);
            this.btCopilotos.Name = "btCopilotos";
            this.btCopilotos.Size = new System.Drawing.Size(51, 46);
            this.btCopilotos.TabIndex = 1;
            this.btCopilotos.UseVisualStyleBackColor = true;
            this.btCopilotos.Click += new System.EventHandler(this.btCopilotos_Click);
            // 
            // btCampeonatos
            // 
            this.btCampeonatos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCampeonatos.BackgroundImage")));
            this.btCampeonatos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btCampeonatos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCampeonatos.Location = new System.Drawing.Point(11, 380);
            this.btCampeonatos.Name = "btCampeonatos";
            this.btCampeonatos.Size = new System.Drawing.Size(51, 46);
            this.btCampeonatos.TabIndex = 2;
            this.btCampeonatos.UseVisualStyleBackColor = true;
            this.btCampeonatos.Click += new System.EventHandler(this.btCampeonatos_Click);
            // 
            // btSubidas
            // 
            this.btSubidas.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSubidas.BackgroundImage")));
            this.btSubidas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btSubidas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSubidas.Location = new System.Drawing.Point(11, 454);
            this.btSubidas.Name = "btSubidas";
            this.btSubidas.Size = new System.Drawing.Size(51, 46);
            this.btSubidas.TabIndex = 3;
            this.btSubidas.UseVisualStyleBackColor = true;
            this.btSubidas.Click += new System.EventHandler(this.btSubidas_Click);
            // 
            // btRallys
            // 
            this.btRallys.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btRallys.BackgroundImage")));
            this.btRallys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btRallys.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRallys.Location = new System.Drawing.Point(11, 527);
            this.btRallys.Name = "btRallys";
            this.btRallys.Size = new System.Drawing.Size(51, 46);
            this.btRallys.TabIndex = 4;
            this.btRallys.UseVisualStyleBackColor = true;
            this.btRallys.Click += new System.EventHandler(this.btRallys_Click);
            // 
            // btLicencias
            // 
            this.btLicencias.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btLicencias.BackgroundImage")));
            this.btLicencias.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btLicencias.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btLicencias.Location = new System.Drawing.Point(11, 311);
            this.btLicencias.Name = "btLicencias";
            this.btLicencias.Size = new System.Drawing.Size(51, 46);
            this.btLicencias.TabIndex = 5;
            this.btLicencias.UseVisualStyleBackColor = true;
            this.btLicencias.Click += new System.EventHandler(this.btLicencias_Click);
            // 
            // btEscuderias
            // 
            this.btEscuderias.BackgroundImage = global::Forms.Properties.Resources.esc;
            this.btEscuderias.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btEscuderias.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEscuderias.Location = new System.Drawing.Point(11, 237);
            this.btEscuderias.Name = "btEscuderias";
            this.btEscuderias.Size = new System.Drawing.Size(51, 46);
            this.btEscuderias.TabIndex = 7;
            this.btEscuderias.UseVisualStyleBackColor = true;
            this.btEscuderias.Click += new System.EventHandler(this.btEscuderias_Click);
            // 
            // btOficiales
            // 
            this.btOficiales.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btOficiales.BackgroundImage")));
            this.btOficiales.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btOficiales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btOficiales.Location = new System.Drawing.Point(11, 165);
            this.btOficiales.Name = "btOficiales";
            this.btOficiales.Size = new System.Drawing.Size(51, 46);
            this.btOficiales.TabIndex = 8;
            this.btOficiales.UseVisualStyleBackColor = true;
            this.btOficiales.Click += new System.EventHandler(this.btOficiales_Click);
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
            this.btSalir.TabIndex = 9;
            this.btSalir.UseVisualStyleBackColor = true;
            this.btSalir.Click += new System.EventHandler(this.btSalir_Click);
            // 
            // lblPilotos
            // 
            this.lblPilotos.AutoSize = true;
            this.lblPilotos.BackColor = System.Drawing.Color.Transparent;
            this.lblPilotos.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPilotos.ForeColor = System.Drawing.Color.Black;
            this.lblPilotos.Location = new System.Drawing.Point(77, 31);
            this.lblPilotos.Name = "lblPilotos";
            this.lblPilotos.Size = new System.Drawing.Size(58, 22);
            this.lblPilotos.TabIndex = 10;
            this.lblPilotos.Text = "Pilotos";
            // 
            // lblCampeonatos
            // 
            this.lblCampeonatos.AutoSize = true;
            this.lblCampeonatos.BackColor = System.Drawing.Color.Transparent;
            this.lblCampeonatos.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampeonatos.ForeColor = System.Drawing.Color.Black;
            this.lblCampeonatos.Location = new System.Drawing.Point(68, 393);
            this.lblCampeonatos.Name = "lblCampeonatos";
            this.lblCampeonatos.Size = new System.Drawing.Size(80, 18);
            this.lblCampeonatos.TabIndex = 11;
            this.lblCampeonatos.Text = "Campeonatos";
            // 
            // pMenu
            // 
            this.pMenu.AutoScroll = true;
            this.pMenu.BackColor = System.Drawing.Color.SlateGray;
            this.pMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pMenu.Controls.Add(this.lblSalir);
            this.pMenu.Controls.Add(this.lblRallyes);
            this.pMenu.Controls.Add(this.lblSubidas);
            this.pMenu.Controls.Add(this.lblLicencias);
            this.pMenu.Controls.Add(this.lblEscuderias);
            this.pMenu.Controls.Add(this.lblOficiales);
            this.pMenu.Controls.Add(this.lblCopilotos);
            this.pMenu.Controls.Add(this.btSalir);
            this.pMenu.Controls.Add(this.btPilotos);
            this.pMenu.Controls.Add(this.btRallys);
            this.pMenu.Controls.Add(this.btCopilotos);
            this.pMenu.Controls.Add(this.btOficiales);
            this.pMenu.Controls.Add(this.btEscuderias);
            this.pMenu.Controls.Add(this.btLicencias);
            this.pMenu.Controls.Add(this.btCampeonatos);
            this.pMenu.Controls.Add(this.btSubidas);
            this.pMenu.Controls.Add(this.lblCampeonatos);
            this.pMenu.Controls.Add(this.lblPilotos);
            this.pMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pMenu.Location = new System.Drawing.Point(0, 0);
            this.pMenu.Name = "pMenu";
            this.pMenu.Size = new System.Drawing.Size(153, 695);
            this.pMenu.TabIndex = 20;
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
            this.lblSalir.TabIndex = 19;
            this.lblSalir.Text = "Atrás";
            // 
            // lblRallyes
            // 
            this.lblRallyes.AutoSize = true;
            this.lblRallyes.BackColor = System.Drawing.Color.Transparent;
            this.lblRallyes.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRallyes.ForeColor = System.Drawing.Color.Black;
            this.lblRallyes.Location = new System.Drawing.Point(77, 537);
            this.lblRallyes.Name = "lblRallyes";
            this.lblRallyes.Size = new System.Drawing.Size(60, 22);
            this.lblRallyes.TabIndex = 18;
            this.lblRallyes.Text = "Rallyes";
            // 
            // lblSubidas
            // 
            this.lblSubidas.AutoSize = true;
            this.lblSubidas.BackColor = System.Drawing.Color.Transparent;
            this.lblSubidas.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubidas.ForeColor = System.Drawing.Color.Black;
            this.lblSubidas.Location = new System.Drawing.Point(77, 464);
            this.lblSubidas.Name = "lblSubidas";
            this.lblSubidas.Size = new System.Drawing.Size(63, 22);
            this.lblSubidas.TabIndex = 17;
            this.lblSubidas.Text = "Subidas";
            // 
            // lblLicencias
            // 
            this.lblLicencias.AutoSize = true;
            this.lblLicencias.BackColor = System.Drawing.Color.Transparent;
            this.lblLicencias.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicencias.ForeColor = System.Drawing.Color.Black;
            this.lblLicencias.Location = new System.Drawing.Point(68, 321);
            this.lblLicencias.Name = "lblLicencias";
            this.lblLicencias.Size = new System.Drawing.Size(75, 22);
            this.lblLicencias.TabIndex = 15;
            this.lblLicencias.Text = "Licencias";
            // 
            // lblEscuderias
            // 
            this.lblEscuderias.AutoSize = true;
            this.lblEscuderias.BackColor = System.Drawing.Color.Transparent;
            this.lblEscuderias.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEscuderias.ForeColor = System.Drawing.Color.Black;
            this.lblEscuderias.Location = new System.Drawing.Point(64, 247);
            this.lblEscuderias.Name = "lblEscuderias";
            this.lblEscuderias.Size = new System.Drawing.Size(84, 22);
            this.lblEscuderias.TabIndex = 14;
            this.lblEscuderias.Text = "Escuderías";
            // 
            // lblOficiales
            // 
            this.lblOficiales.AutoSize = true;
            this.lblOficiales.BackColor = System.Drawing.Color.Transparent;
            this.lblOficiales.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOficiales.ForeColor = System.Drawing.Color.Black;
            this.lblOficiales.Location = new System.Drawing.Point(68, 175);
            this.lblOficiales.Name = "lblOficiales";
            this.lblOficiales.Size = new System.Drawing.Size(69, 22);
            this.lblOficiales.TabIndex = 13;
            this.lblOficiales.Text = "Oficiales";
            // 
            // lblCopilotos
            // 
            this.lblCopilotos.AutoSize = true;
            this.lblCopilotos.BackColor = System.Drawing.Color.Transparent;
            this.lblCopilotos.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopilotos.ForeColor = System.Drawing.Color.Black;
            this.lblCopilotos.Location = new System.Drawing.Point(68, 105);
            this.lblCopilotos.Name = "lblCopilotos";
            this.lblCopilotos.Size = new System.Drawing.Size(74, 22);
            this.lblCopilotos.TabIndex = 12;
            this.lblCopilotos.Text = "Copilotos";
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
            this.pVentana.TabIndex = 21;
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
            this.lblTitulo.Size = new System.Drawing.Size(235, 41);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "DATOS BÁSICOS";
            // 
            // FMantenimiento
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
            this.Name = "FMantenimiento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos Básicos";
            this.Load += new System.EventHandler(this.FMantenimiento_Load);
            this.pMenu.ResumeLayout(false);
            this.pMenu.PerformLayout();
            this.pVentana.ResumeLayout(false);
            this.pVentana.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btPilotos;
        private System.Windows.Forms.Button btCopilotos;
        private System.Windows.Forms.Button btCampeonatos;
        private System.Windows.Forms.Button btSubidas;
        private System.Windows.Forms.Button btRallys;
        private System.Windows.Forms.Button btLicencias;
        private System.Windows.Forms.Button btEscuderias;
        private System.Windows.Forms.Button btOficiales;
        private System.Windows.Forms.Button btSalir;
        private System.Windows.Forms.Label lblPilotos;
        private System.Windows.Forms.Label lblCampeonatos;
        private System.Windows.Forms.Panel pMenu;
        private System.Windows.Forms.Label lblLicencias;
        private System.Windows.Forms.Label lblEscuderias;
        private System.Windows.Forms.Label lblOficiales;
        private System.Windows.Forms.Label lblCopilotos;
        private System.Windows.Forms.Label lblSalir;
        private System.Windows.Forms.Label lblRallyes;
        private System.Windows.Forms.Label lblSubidas;
        private System.Windows.Forms.Panel pVentana;
        private System.Windows.Forms.Label lblTitulo;
    }
}
