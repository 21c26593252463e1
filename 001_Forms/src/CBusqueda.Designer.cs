namespace Forms
{
    partial class CBusqueda
    {
        private System.Windows.Forms.ComboBox cbBuscarPor;
        private System.Windows.Forms.Label lblBuscarPor;
        private System.Windows.Forms.TextBox txtBusqueda;
        private System.Windows.Forms.Label lblBusqueda;
        private System.Windows.Forms.DateTimePicker dtpFechaBuscar;
        private System.Windows.Forms.Button btReestablecer;
        private System.Windows.Forms.ComboBox cbEnum;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CBusqueda));
            this.cbBuscarPor = new System.Windows.Forms.ComboBox();
            this.lblBuscarPor = new System.Windows.Forms.Label();
            this.txtBusqueda = new System.Windows.Forms.TextBox();
            this.lblBusqueda = new System.Windows.Forms.Label();
            this.dtpFechaBuscar = new System.Windows.Forms.DateTimePicker();
            this.btReestablecer = new System.Windows.Forms.Button();
            this.cbEnum = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbBuscarPor
            // 
            this.cbBuscarPor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBuscarPor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbBuscarPor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBuscarPor.FormattingEnabled = true;
            this.cbBuscarPor.Location = new System.Drawing.Point(53, 38);
            this.cbBuscarPor.Name = "cbBuscarPor";
            this.cbBuscarPor.Size = new System.Drawing.Size(134, 21);
            this.cbBuscarPor.TabIndex = 0;
            this.cbBuscarPor.SelectionChangeCommitted += new System.EventHandler(this.cbBuscarPor_SelectionChangeCommitted);
            // 
            // lblBuscarPor
            // 
            this.lblBuscarPor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBuscarPor.AutoSize = true;
            this.lblBuscarPor.BackColor = System.Drawing.Color.Transparent;
            this.lblBuscarPor.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuscarPor.Location = new System.Drawing.Point(65, 17);
            this.lblBuscarPor.Name = "lblBuscarPor";
            this.lblBuscarPor.Size = new System.Drawing.Size(73, 18);
            this.lblBuscarPor.TabIndex = 1;
            this.lblBuscarPor.Text = "Buscar por:";
            // 
            // txtBusqueda
            // 
            this.txtBusqueda.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBusqueda.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBusqueda.Location = new System.Drawing.Point(52, 92);
            this.txtBusqueda.Name = "txtBusqueda";
            this.txtBusqueda.Size = new System.Drawing.Size(134, 20);
            this.txtBusqueda.TabIndex = 2;
            this.txtBusqueda.TextChanged += new System.EventHandler(this.txtBusqueda_TextChanged);
            // 
            // lblBusqueda
            // 
            this.lblBusqueda.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBusqueda.AutoSize = true;
            this.lblBusqueda.BackColor = System.Drawing.Color.Transparent;
            this.lblBusqueda.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBusqueda.Location = new System.Drawing.Point(65, 71);
            this.lblBusqueda.Name = "lblBusqueda";
            this.lblBusqueda.Size = new System.Drawing.Size(69, 18);
            this.lblBusqueda.TabIndex = 3;
            this.lblBusqueda.Text = "Búsqueda:";
            // 
            // dtpFechaBuscar
            // 
            this.dtpFechaBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpFechaBuscar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtpFechaBuscar.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaBuscar.Location = new System.Drawing.Point(54, 92);
            this.dtpFechaBuscar.Name = "dtpFechaBuscar";
            this.dtpFechaBuscar.Size = new System.Drawing.Size(133, 20);
            this.dtpFechaBuscar.TabIndex = 4;
            this.dtpFechaBuscar.ValueChanged += new System.EventHandler(this.dtpFechaBuscar_ValueChanged);
            // 
            // btReestablecer
            // 
            this.btReestablecer.BackColor = System.Drawing.Color.Gray;
            this.btReestablecer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReestablecer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btReestablecer.Location = new System.Drawing.Point(68, 128);
            this.btReestablecer.Name = "btReestablecer";
            this.btReestablecer.Size = new System.Drawing.Size(84, 23);
            this.btReestablecer.TabIndex = 5;
            this.btReestablecer.Text = "Restablecer";
            this.btReestablecer.UseVisualStyleBackColor = false;
            this.btReestablecer.Click += new System.EventHandler(this.btReestablecer_Click);
            // 
            // cbEnum
            // 
            this.cbEnum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEnum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEnum.FormattingEnabled = true;
            this.cbEnum.Location = new System.Drawing.Point(53, 91);
            this.cbEnum.Name = "cbEnum";
            this.cbEnum.Size = new System.Drawing.Size(134, 21);
            this.cbEnum.TabIndex = 6;
            this.cbEnum.SelectionChangeCommitted += new System.EventHandler(this.cbEnum_SelectionChangeCommitted);
            // 
            // CBusqueda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.cbEnum);
            this.Controls.Add(this.btReestablecer);
            this.Controls.Add(this.dtpFechaBuscar);
            this.Controls.Add(this.lblBusqueda);
            this.Controls.Add(this.txtBusqueda);
            this.Controls.Add(this.lblBuscarPor);
            this.Controls.Add(this.cbBuscarPor);
            this.Name = "CBusqueda";
            this.Size = new System.Drawing.Size(232, 197);
            this.Load += new System.EventHandler(this.CBusqueda_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
