namespace Forms
{
    partial class CMuestraClasificacionGeneral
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

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            this.lblPuesto = new System.Windows.Forms.Label();
            this.lblNombreConcursante = new System.Windows.Forms.Label();
            this.lblDifPrimero = new System.Windows.Forms.Label();
            this.lblDifAnterior = new System.Windows.Forms.Label();
            this.lblPuntos = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPuesto
            // 
            this.lblPuesto.AutoSize = true;
            this.lblPuesto.BackColor = System.Drawing.Color.Transparent;
            this.lblPuesto.Font = new System.Drawing.Font("Modern No. 20", 15F, System.Drawing.FontStyle.Bold);
            this.lblPuesto.Location = new System.Drawing.Point(34, 17);
            this.lblPuesto.Name = "lblPuesto";
            this.lblPuesto.Size = new System.Drawing.Size(24, 22);
            this.lblPuesto.TabIndex = 1;
            this.lblPuesto.Text = "P";
            // 
            // lblNombreConcursante
            // 
            this.lblNombreConcursante.AutoSize = true;
            this.lblNombreConcursante.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lblNombreConcursante.Location = new System.Drawing.Point(226, 22);
            this.lblNombreConcursante.Name = "lblNombreConcursante";
            this.lblNombreConcursante.Size = new System.Drawing.Size(117, 15);
            this.lblNombreConcursante.TabIndex = 3;
            this.lblNombreConcursante.Text = "NombreConcursante";
            // 
            // lblDifPrimero
            // 
            this.lblDifPrimero.AutoSize = true;
            this.lblDifPrimero.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lblDifPrimero.Location = new System.Drawing.Point(965, 21);
            this.lblDifPrimero.Name = "lblDifPrimero";
            this.lblDifPrimero.Size = new System.Drawing.Size(63, 15);
            this.lblDifPrimero.TabIndex = 10;
            this.lblDifPrimero.Text = "DifPrimero";
            // 
            // lblDifAnterior
            // 
            this.lblDifAnterior.AutoSize = true;
            this.lblDifAnterior.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lblDifAnterior.Location = new System.Drawing.Point(821, 21);
            this.lblDifAnterior.Name = "lblDifAnterior";
            this.lblDifAnterior.Size = new System.Drawing.Size(68, 15);
            this.lblDifAnterior.TabIndex = 9;
            this.lblDifAnterior.Text = "DifAnterior";
            // 
            // lblPuntos
            // 
            this.lblPuntos.AutoSize = true;
            this.lblPuntos.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lblPuntos.Location = new System.Drawing.Point(704, 22);
            this.lblPuntos.Name = "lblPuntos";
            this.lblPuntos.Size = new System.Drawing.Size(45, 15);
            this.lblPuntos.TabIndex = 8;
            this.lblPuntos.Text = "Puntos";
            // 
            // CMuestraClasificacionGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.Controls.Add(this.lblDifPrimero);
            this.Controls.Add(this.lblDifAnterior);
            this.Controls.Add(this.lblPuntos);
            this.Controls.Add(this.lblNombreConcursante);
            this.Controls.Add(this.lblPuesto);
            this.Name = "CMuestraClasificacionGeneral";
            this.Size = new System.Drawing.Size(1066, 54);
            this.Load += new System.EventHandler(this.CMuestraClasificacionGeneral_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPuesto;
        private System.Windows.Forms.Label lblNombreConcursante;
        private System.Windows.Forms.Label lblDifPrimero;
        private System.Windows.Forms.Label lblDifAnterior;
        private System.Windows.Forms.Label lblPuntos;
    }
}
