namespace Forms {
    partial class FConsultas {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FConsultas));
            this.pMenu = new System.Windows.Forms.Panel();
            this.lblCampeonatos = new System.Windows.Forms.Label();
            this.btCampeonatos = new System.Windows.Forms.Button();
            this.lblCarreras = new System.Windows.Forms.Label();
            this.btCarreras = new System.Windows.Forms.Button();
            this.lblCopilotos = new System.Windows.Forms.Label();
            this.btCopilotos = new System.Windows.Forms.Button();
            this.lblPilotos = new System.Windows.Forms.Label();
            this.btPilotos = new System.Windows.Forms.Button();
            this.lblAtras = new System.Windows.Forms.Label();
            this.btAtras = new System.Windows.Forms.Button();
            this.lblTemporada = new System.Windows.Forms.Label();
            this.panelSplit = new System.Windows.Forms.SplitContainer();
            this.tabControlFicha = new System.Windows.Forms.TabControl();
            this.pMenu.SuspendLayout();
            this.panelSplit.Panel2.SuspendLayout();
            this.panelSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMenu
            // 
            this.pMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.pMenu.AutoScroll = true;
            this.pMenu.BackColor = System.Drawing.Color.SlateGray;
            this.pMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pMenu.Controls.Add(this.lblCampeonatos);
            this.pMenu.Controls.Add(this.btCampeonatos);
            this.pMenu.Controls.Add(this.lblCarreras);
            this.pMenu.Controls.Add(this.btCarreras);
            this.pMenu.Controls.Add(this.lblCopilotos);
            this.pMenu.Controls.Add(this.btCopilotos);
            this.pMenu.Controls.Add(this.lblPilotos);
            this.pMenu.Controls.Add(this.btPilotos);
            this.pMenu.Controls.Add(this.lblAtras);
            this.pMenu.Controls.Add(this.btAtras);
            this.pMenu.Controls.Add(this.lblTemporada);
            this.pMenu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pMenu.Location = new System.Drawing.Point(0, 0);
            this.pMenu.Name = "pMenu";
            this.pMenu.Size = new System.Drawing.Size(150, 696);
            this.pMenu.TabIndex = 6;
            // 
            // lblCampeonatos
            // 
            this.lblCampeonatos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCampeonatos.AutoSize = true;
            this.lblCampeonatos.BackColor = System.Drawing.Color.Transparent;
            this.lblCampeonatos.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampeonatos.ForeColor = System.Drawing.Color.Black;
            this.lblCampeonatos.Location = new System.Drawing.Point(65, 396);
            this.lblCampeonatos.Name = "lblCampeonatos";
            this.lblCampeonatos.Size = new System.Drawing.Size(80, 18);
            this.lblCampeonatos.TabIndex = 32;
            this.lblCampeonatos.Text = "Campeonatos";
            // 
            // btCampeonatos
            // 
            this.btCampeonatos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCampeonatos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCampeonatos.BackgroundImage")));
            this.btCampeonatos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCampeonatos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCampeonatos.Location = new System.Drawing.Point(11, 382);
            this.btCampeonatos.Name = "btCampeonatos";
            this.btCampeonatos.Size = new System.Drawing.Size(51, 46);
            this.btCampeonatos.TabIndex = 31;
            this.btCampeonatos.UseVisualStyleBackColor = true;
            this.btCampeonatos.Click += new System.EventHandler(this.btCampeonatos_Click);
            // 
            // lblCarreras
            // 
            this.lblCarreras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCarreras.AutoSize = true;
            this.lblCarreras.BackColor = System.Drawing.Color.Transparent;
            this.lblCarreras.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarreras.ForeColor = System.Drawing.Color.Black;
            this.lblCarreras.Location = new System.Drawing.Point(67, 307);
            this.lblCarreras.Name = "lblCarreras";
            this.lblCarreras.Size = new System.Drawing.Size(67, 22);
            this.lblCarreras.TabIndex = 30;
            this.lblCarreras.Text = "Carreras";
            // 
            // btCarreras
            // 
            this.btCarreras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCarreras.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCarreras.BackgroundImage")));
            this.btCarreras.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCarreras.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCarreras.Location = new System.Drawing.Point(11, 296);
            this.btCarreras.Name = "btCarreras";
            this.btCarreras.Size = new System.Drawing.Size(51, 46);
            this.btCarreras.TabIndex = 29;
            this.btCarreras.UseVisualStyleBackColor = true;
            this.btCarreras.Click += new System.EventHandler(this.btCarreras_Click);
            // 
            // lblCopilotos
            // 
            this.lblCopilotos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopilotos.AutoSize = true;
            this.lblCopilotos.BackColor = System.Drawing.Color.Transparent;
            this.lblCopilotos.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopilotos.ForeColor = System.Drawing.Color.Black;
            this.lblCopilotos.Location = new System.Drawing.Point(67, 221);
            this.lblCopilotos.Name = "lblCopilotos";
            this.lblCopilotos.Size = new System.Drawing.Size(74, 22);
            this.lblCopilotos.TabIndex = 28;
            this.lblCopilotos.Text = "Copilotos";
            // 
            // btCopilotos
            // 
            this.btCopilotos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCopilotos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCopilotos.BackgroundImage")));
            this.btCopilotos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCopilotos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCopilotos.Location = new System.Drawing.Point(11, 210);
            this.btCopilotos.Name = "btCopilotos";
            this.btCopilotos.Size = new System.Drawing.Size(51, 46);
            this.btCopilotos.TabIndex = 27;
            this.btCopilotos.UseVisualStyleBackColor = true;
            this.btCopilotos.Click += new System.EventHandler(this.btCopilotos_Click);
            // 
            // lblPilotos
            // 
            this.lblPilotos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPilotos.AutoSize = true;
            this.lblPilotos.BackColor = System.Drawing.Color.Transparent;
            this.lblPilotos.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPilotos.ForeColor = System.Drawing.Color.Black;
            this.lblPilotos.Location = new System.Drawing.Point(68, 143);
            this.lblPilotos.Name = "lblPilotos";
            this.lblPilotos.Size = new System.Drawing.Size(58, 22);
            this.lblPilotos.TabIndex = 26;
            this.lblPilotos.Text = "Pilotos";
            // 
            // btPilotos
            // 
            this.btPilotos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPilotos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btPilotos.BackgroundImage")));
            this.btPilotos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btPilotos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPilotos.Location = new System.Drawing.Point(11, 132);
            this.btPilotos.Name = "btPilotos";
            this.btPilotos.Size = new System.Drawing.Size(51, 46);
            this.btPilotos.TabIndex = 25;
            this.btPilotos.UseVisualStyleBackColor = true;
            this.btPilotos.Click += new System.EventHandler(this.btPilotos_Click);
            // 
            // lblAtras
            // 
            this.lblAtras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAtras.AutoSize = true;
            this.lblAtras.BackColor = System.Drawing.Color.Transparent;
            this.lblAtras.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAtras.ForeColor = System.Drawing.Color.Black;
            this.lblAtras.Location = new System.Drawing.Point(77, 616);
            this.lblAtras.Name = "lblAtras";
            this.lblAtras.Size = new System.Drawing.Size(48, 22);
            this.lblAtras.TabIndex = 24;
            this.lblAtras.Text = "Atrás";
            // 
            // btAtras
            // 
            this.btAtras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAtras.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btAtras.BackgroundImage")));
            this.btAtras.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btAtras.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAtras.Location = new System.Drawing.Point(11, 607);
            this.btAtras.Name = "btAtras";
            this.btAtras.Size = new System.Drawing.Size(51, 46);
            this.btAtras.TabIndex = 23;
            this.btAtras.UseVisualStyleBackColor = true;
            this.btAtras.Click += new System.EventHandler(this.btAtras_Click);
            // 
            // lblTemporada
            // 
            this.lblTemporada.AutoSize = true;
            this.lblTemporada.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTemporada.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemporada.ForeColor = System.Drawing.Color.GhostWhite;
            this.lblTemporada.Location = new System.Drawing.Point(3, 33);
            this.lblTemporada.Name = "lblTemporada";
            this.lblTemporada.Size = new System.Drawing.Size(134, 24);
            this.lblTemporada.TabIndex = 15;
            this.lblTemporada.Text = "TEMPORADA:";
            this.lblTemporada.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSplit
            // 
            this.panelSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSplit.BackColor = System.Drawing.Color.Transparent;
            this.panelSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSplit.Location = new System.Drawing.Point(152, 0);
            this.panelSplit.Name = "panelSplit";
            this.panelSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // panelSplit.Panel2
            // 
            this.panelSplit.Panel2.Controls.Add(this.tabControlFicha);
            this.panelSplit.Size = new System.Drawing.Size(829, 696);
            this.panelSplit.SplitterDistance = 256;
            this.panelSplit.SplitterWidth = 3;
            this.panelSplit.TabIndex = 7;
            // 
            // tabControlFicha
            // 
            this.tabControlFicha.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlFicha.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlFicha.HotTrack = true;
            this.tabControlFicha.Location = new System.Drawing.Point(0, 0);
            this.tabControlFicha.Multiline = true;
            this.tabControlFicha.Name = "tabControlFicha";
            this.tabControlFicha.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabControlFicha.SelectedIndex = 0;
            this.tabControlFicha.Size = new System.Drawing.Size(827, 435);
            this.tabControlFicha.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControlFicha.TabIndex = 0;
            this.tabControlFicha.Visible = false;
            // 
            // FConsultas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(980, 695);
            this.Controls.Add(this.panelSplit);
            this.Controls.Add(this.pMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FConsultas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consultas e Historiales";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FConsultas_Load);
            this.pMenu.ResumeLayout(false);
            this.pMenu.PerformLayout();
            this.panelSplit.Panel2.ResumeLayout(false);
            this.panelSplit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pMenu;
        private System.Windows.Forms.Label lblTemporada;
        private System.Windows.Forms.Label lblAtras;
        private System.Windows.Forms.Button btAtras;
        private System.Windows.Forms.SplitContainer panelSplit;
        private System.Windows.Forms.Label lblPilotos;
        private System.Windows.Forms.Button btPilotos;
        private System.Windows.Forms.Label lblCopilotos;
        private System.Windows.Forms.Button btCopilotos;
        private System.Windows.Forms.Label lblCampeonatos;
        private System.Windows.Forms.Button btCampeonatos;
        private System.Windows.Forms.Label lblCarreras;
        private System.Windows.Forms.Button btCarreras;
        private System.Windows.Forms.TabControl tabControlFicha;
    }
}
