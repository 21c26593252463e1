namespace Forms
{
    partial class FCompeticion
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

        private void InitializeComponent()
        {
            this.btInscritos = new System.Windows.Forms.Button();
            this.btSanciones = new System.Windows.Forms.Button();
            this.btPuntuables = new System.Windows.Forms.Button();
            this.btDocumentos = new System.Windows.Forms.Button();
            this.btSectores = new System.Windows.Forms.Button();
            this.btOficiales = new System.Windows.Forms.Button();
            this.btCronometrar = new System.Windows.Forms.Button();
            this.btClasificacion = new System.Windows.Forms.Button();
            this.btGaleria = new System.Windows.Forms.Button();
            this.btCerrar = new System.Windows.Forms.Button();
            this.btSalir = new System.Windows.Forms.Button();
            this.pMenu = new System.Windows.Forms.Panel();
            this.pVentana = new System.Windows.Forms.Panel();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pMenu.SuspendLayout();
            this.pVentana.SuspendLayout();
            this.SuspendLayout();
            // 
            // btInscritos
            // 
            this.btInscritos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btInscritos.Location = new System.Drawing.Point(11, 21);
            this.btInscritos.Name = "btInscritos";
            this.btInscritos.Size = new System.Drawing.Size(130, 46);
            this.btInscritos.TabIndex = 0;
            this.btInscritos.Text = "Inscritos";
            this.btInscritos.UseVisualStyleBackColor = true;
            this.btInscritos.Click += new System.EventHandler(this.btInscritos_Click);
            // 
            // btSanciones
            // 
            this.btSanciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSanciones.Location = new System.Drawing.Point(11, 76);
            this.btSanciones.Name = "btSanciones";
            this.btSanciones.Size = new System.Drawing.Size(130, 46);
            this.btSanciones.TabIndex = 1;
            this.btSanciones.Text = "Sanciones";
            this.btSanciones.UseVisualStyleBackColor = true;
            this.btSanciones.Click += new System.EventHandler(this.btSanciones_Click);
            // 
            // btPuntuables
            // 
            this.btPuntuables.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPuntuables.Location = new System.Drawing.Point(11, 131);
            this.btPuntuables.Name = "btPuntuables";
            this.btPuntuables.Size = new System.Drawing.Size(130, 46);
            this.btPuntuables.TabIndex = 2;
            this.btPuntuables.Text = "Campeonatos";
            this.btPuntuables.UseVisualStyleBackColor = true;
            this.btPuntuables.Click += new System.EventHandler(this.btPuntuables_Click);
            // 
            // btDocumentos
            // 
            this.btDocumentos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDocumentos.Location = new System.Drawing.Point(11, 186);
            this.btDocumentos.Name = "btDocumentos";
            this.btDocumentos.Size = new System.Drawing.Size(130, 46);
            this.btDocumentos.TabIndex = 3;
            this.btDocumentos.Text = "Documentos";
            this.btDocumentos.UseVisualStyleBackColor = true;
            this.btDocumentos.Click += new System.EventHandler(this.btDocumentos_Click);
            // 
            // btSectores
            // 
            this.btSectores.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSectores.Location = new System.Drawing.Point(11, 241);
            this.btSectores.Name = "btSectores";
            this.btSectores.Size = new System.Drawing.Size(130, 46);
            this.btSectores.TabIndex = 4;
            this.btSectores.Text = "Sectores";
            this.btSectores.UseVisualStyleBackColor = true;
            this.btSectores.Click += new System.EventHandler(this.btSectores_Click);
            // 
            // btOficiales
            // 
            this.btOficiales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btOficiales.Location = new System.Drawing.Point(11, 296);
            this.btOficiales.Name = "btOficiales";
            this.btOficiales.Size = new System.Drawing.Size(130, 46);
            this.btOficiales.TabIndex = 5;
            this.btOficiales.Text = "Oficiales";
            this.btOficiales.UseVisualStyleBackColor = true;
            this.btOficiales.Click += new System.EventHandler(this.btOficiales_Click);
            // 
            // btCronometrar
            // 
            this.btCronometrar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCronometrar.Location = new System.Drawing.Point(11, 351);
            this.btCronometrar.Name = "btCronometrar";
            this.btCronometrar.Size = new System.Drawing.Size(130, 46);
            this.btCronometrar.TabIndex = 6;
            this.btCronometrar.Text = "Cronometrar";
            this.btCronometrar.UseVisualStyleBackColor = true;
            this.btCronometrar.Click += new System.EventHandler(this.btCronometrar_Click);
            // 
            // btClasificacion
            // 
            this.btClasificacion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btClasificacion.Location = new System.Drawing.Point(11, 406);
            this.btClasificacion.Name = "btClasificacion";
            this.btClasificacion.Size = new System.Drawing.Size(130, 46);
            this.btClasificacion.TabIndex = 7;
            this.btClasificacion.Text = "Clasificación";
            this.btClasificacion.UseVisualStyleBackColor = true;
            this.btClasificacion.Click += new System.EventHandler(this.btClasificacion_Click);
            // 
            // btGaleria
            // 
            this.btGaleria.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGaleria.Location = new System.Drawing.Point(11, 461);
            this.btGaleria.Name = "btGaleria";
            this.btGaleria.Size = new System.Drawing.Size(130, 46);
            this.btGaleria.TabIndex = 8;
            this.btGaleria.Text = "Galería";
            this.btGaleria.UseVisualStyleBackColor = true;
            this.btGaleria.Click += new System.EventHandler(this.btGaleria_Click);
            // 
            // btCerrar
            // 
            this.btCerrar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCerrar.Location = new System.Drawing.Point(11, 516);
            this.btCerrar.Name = "btCerrar";
            this.btCerrar.Size = new System.Drawing.Size(130, 46);
            this.btCerrar.TabIndex = 9;
            this.btCerrar.Text = "Cerrar carrera";
            this.btCerrar.UseVisualStyleBackColor = true;
            this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
            // 
            // btSalir
            // 
            this.btSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSalir.Location = new System.Drawing.Point(11, 623);
            this.btSalir.Name = "btSalir";
            this.btSalir.Size = new System.Drawing.Size(130, 46);
            this.btSalir.TabIndex = 10;
            this.btSalir.Text = "Atrás";
            this.btSalir.UseVisualStyleBackColor = true;
            this.btSalir.Click += new System.EventHandler(this.btSalir_Click);
            // 
            // pMenu
            // 
            this.pMenu.AutoScroll = true;
            this.pMenu.BackColor = System.Drawing.Color.SlateGray;
            this.pMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pMenu.Controls.Add(this.btInscritos);
            this.pMenu.Controls.Add(this.btSanciones);
            this.pMenu.Controls.Add(this.btPuntuables);
            this.pMenu.Controls.Add(this.btDocumentos);
            this.pMenu.Controls.Add(this.btSectores);
            this.pMenu.Controls.Add(this.btOficiales);
            this.pMenu.Controls.Add(this.btCronometrar);
            this.pMenu.Controls.Add(this.btClasificacion);
            this.pMenu.Controls.Add(this.btGaleria);
            this.pMenu.Controls.Add(this.btCerrar);
            this.pMenu.Controls.Add(this.btSalir);
            this.pMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pMenu.Location = new System.Drawing.Point(0, 0);
            this.pMenu.Name = "pMenu";
            this.pMenu.Size = new System.Drawing.Size(153, 695);
            this.pMenu.TabIndex = 20;
            // 
            // pVentana
            // 
            this.pVentana.AutoScroll = true;
            this.pVentana.BackColor = System.Drawing.Color.Transparent;
            this.pVentana.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pVentana.Controls.Add(this.lblTitulo);
            this.pVentana.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pVentana.Location = new System.Drawing.Point(153, 0);
            this.pVentana.Margin = new System.Windows.Forms.Padding(0);
            this.pVentana.Name = "pVentana";
            this.pVentana.Size = new System.Drawing.Size(827, 695);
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
            this.lblTitulo.Text = "GESTIÓN DE CARRERA";
            // 
            // FCompeticion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 695);
            this.Controls.Add(this.pVentana);
            this.Controls.Add(this.pMenu);
            this.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FCompeticion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestión de Carrera";
            this.Load += new System.EventHandler(this.FCompeticion_Load);
            this.pMenu.ResumeLayout(false);
            this.pVentana.ResumeLayout(false);
            this.pVentana.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btInscritos;
        private System.Windows.Forms.Button btSanciones;
        private System.Windows.Forms.Button btPuntuables;
        private System.Windows.Forms.Button btDocumentos;
        private System.Windows.Forms.Button btSectores;
        private System.Windows.Forms.Button btOficiales;
        private System.Windows.Forms.Button btCronometrar;
        private System.Windows.Forms.Button btClasificacion;
        private System.Windows.Forms.Button btGaleria;
        private System.Windows.Forms.Button btCerrar;
        private System.Windows.Forms.Button btSalir;
        private System.Windows.Forms.Panel pMenu;
        private System.Windows.Forms.Panel pVentana;
        private System.Windows.Forms.Label lblTitulo;
    }
}
