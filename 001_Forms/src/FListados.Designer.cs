namespace Forms
{
    partial class FListados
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FListados));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.btNuevo = new System.Windows.Forms.Button();
            this.lblNuevo = new System.Windows.Forms.Label();
            this.btEliminar = new System.Windows.Forms.Button();
            this.lblEliminar = new System.Windows.Forms.Label();
            this.controlBusqueda = new CBusqueda();
            this.pFicha = new System.Windows.Forms.Panel();
            this.tabControlFicha = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.lblTitulo.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.Maroon;
            this.lblTitulo.Location = new System.Drawing.Point(12, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(79, 22);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "TITULO";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToOrderColumns = true;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgv.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.BurlyWood;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Olive;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.Location = new System.Drawing.Point(12, 46);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(361, 229);
            this.dgv.TabIndex = 1;
            // 
            // btNuevo
            // 
            this.btNuevo.BackColor = System.Drawing.Color.Transparent;
            this.btNuevo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btNuevo.BackgroundImage")));
            this.btNuevo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btNuevo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNuevo.Location = new System.Drawing.Point(15, 308);
            this.btNuevo.Name = "btNuevo";
            this.btNuevo.Size = new System.Drawing.Size(46, 40);
            this.btNuevo.TabIndex = 2;
            this.btNuevo.UseVisualStyleBackColor = false;
            this.btNuevo.Click += new System.EventHandler(this.btNuevo_Click);
            // 
            // lblNuevo
            // 
            this.lblNuevo.AutoSize = true;
            this.lblNuevo.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNuevo.Location = new System.Drawing.Point(15, 288);
            this.lblNuevo.Name = "lblNuevo";
            this.lblNuevo.Size = new System.Drawing.Size(44, 17);
            this.lblNuevo.TabIndex = 6;
            this.lblNuevo.Text = "Nuevo";
            // 
            // btEliminar
            // 
            this.btEliminar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btEliminar.BackgroundImage")));
            this.btEliminar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btEliminar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEliminar.Location = new System.Drawing.Point(78, 308);
            this.btEliminar.Name = "btEliminar";
            this.btEliminar.Size = new System.Drawing.Size(46, 40);
            this.btEliminar.TabIndex = 3;
            this.btEliminar.UseVisualStyleBackColor = true;
            this.btEliminar.Click += new System.EventHandler(this.btEliminar_Click);
            // 
            // lblEliminar
            // 
            this.lblEliminar.AutoSize = true;
            this.lblEliminar.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEliminar.Location = new System.Drawing.Point(73, 288);
            this.lblEliminar.Name = "lblEliminar";
            this.lblEliminar.Size = new System.Drawing.Size(56, 17);
            this.lblEliminar.TabIndex = 7;
            this.lblEliminar.Text = "Eliminar";
            // 
            // controlBusqueda
            // 
            this.controlBusqueda.AutoScroll = true;
            this.controlBusqueda.BackColor = System.Drawing.Color.Transparent;
            this.controlBusqueda.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlBusqueda.Location = new System.Drawing.Point(141, 288);
            this.controlBusqueda.Name = "controlBusqueda";
            this.controlBusqueda.Size = new System.Drawing.Size(232, 169);
            this.controlBusqueda.TabIndex = 4;
            // 
            // pFicha
            // 
            this.pFicha.BackColor = System.Drawing.Color.Transparent;
            this.pFicha.Location = new System.Drawing.Point(379, 16);
            this.pFicha.Name = "pFicha";
            this.pFicha.Size = new System.Drawing.Size(445, 440);
            this.pFicha.TabIndex = 5;
            // 
            // tabControlFicha
            // 
            this.tabControlFicha.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlFicha.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlFicha.HotTrack = true;
            this.tabControlFicha.Location = new System.Drawing.Point(3, 468);
            this.tabControlFicha.Multiline = true;
            this.tabControlFicha.Name = "tabControlFicha";
            this.tabControlFicha.SelectedIndex = 0;
            this.tabControlFicha.Size = new System.Drawing.Size(830, 500);
            this.tabControlFicha.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControlFicha.TabIndex = 8;
            this.tabControlFicha.Visible = false;
            this.tabControlFicha.SelectedIndexChanged += new System.EventHandler(this.tabControlFicha_SelectedIndexChanged);
            // 
            // FListados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(836, 972);
            this.Controls.Add(this.tabControlFicha);
            this.Controls.Add(this.pFicha);
            this.Controls.Add(this.controlBusqueda);
            this.Controls.Add(this.lblEliminar);
            this.Controls.Add(this.btEliminar);
            this.Controls.Add(this.lblNuevo);
            this.Controls.Add(this.btNuevo);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.lblTitulo);
            this.Name = "FListados";
            this.Text = "Listados";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FListados_FormClosed);
            this.Load += new System.EventHandler(this.FListados_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Button btNuevo;
        private System.Windows.Forms.Label lblNuevo;
        private System.Windows.Forms.Button btEliminar;
        private System.Windows.Forms.Label lblEliminar;
        private CBusqueda controlBusqueda;
        private System.Windows.Forms.Panel pFicha;
        private System.Windows.Forms.TabControl tabControlFicha;
    }
}
