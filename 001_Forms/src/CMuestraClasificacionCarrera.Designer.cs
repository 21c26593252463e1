namespace Forms
{
    partial class CMuestraClasificacionCarrera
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblPuesto = new System.Windows.Forms.Label();
            this.lblDorsal = new System.Windows.Forms.Label();
            this.lblNombrePiloto = new System.Windows.Forms.Label();
            this.lblVehiculo = new System.Windows.Forms.Label();
            this.lblEscuderia = new System.Windows.Forms.Label();
            this.lblTiempoPuntos = new System.Windows.Forms.Label();
            this.lblDifAnterior = new System.Windows.Forms.Label();
            this.lblDifPrimero = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPuesto
            // 
            this.lblPuesto.AutoSize = true;
            this.lblPuesto.BackColor = System.Drawing.Color.Transparent;
            this.lblPuesto.Font = new System.Drawing.Font("Modern No. 20", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuesto.Location = new System.Drawing.Point(22, 17);
            this.lblPuesto.Name = "lblPuesto";
            this.lblPuesto.Size = new System.Drawing.Size(24, 22);
            this.lblPuesto.TabIndex = 0;
            this.lblPuesto.Text = "P";
            // 
            // lblDorsal
            // 
            this.lblDorsal.AutoSize = true;
            this.lblDorsal.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDorsal.Location = new System.Drawing.Point(109, 22);
            this.lblDorsal.Name = "lblDorsal";
            this.lblDorsal.Size = new System.Drawing.Size(42, 15);
            this.lblDorsal.TabIndex = 1;
            this.lblDorsal.Text = "Dorsal";
            // 
            // lblNombrePiloto
            // 
            this.lblNombrePiloto.AutoSize = true;
            this.lblNombrePiloto.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombrePiloto.Location = new System.Drawing.Point(176, 22);
            this.lblNombrePiloto.Name = "lblNombrePiloto";
            this.lblNombrePiloto.Size = new System.Drawing.Size(80, 15);
            this.lblNombrePiloto.TabIndex = 2;
            this.lblNombrePiloto.Text = "NombrePiloto";
            // 
            // lblVehiculo
            // 
            this.lblVehiculo.AutoSize = true;
            this.lblVehiculo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVehiculo.Location = new System.Drawing.Point(393, 22);
            this.lblVehiculo.Name = "lblVehiculo";
            this.lblVehiculo.Size = new System.Drawing.Size(54, 15);
            this.lblVehiculo.TabIndex = 3;
            this.lblVehiculo.Text = "Vehiculo";
            // 
            // lblEscuderia
            // 
            this.lblEscuderia.AutoSize = true;
            this.lblEscuderia.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEscuderia.Location = new System.Drawing.Point(528, 22);
            this.lblEscuderia.Name = "lblEscuderia";
            this.lblEscuderia.Size = new System.Drawing.Size(59, 15);
            this.lblEscuderia.TabIndex = 4;
            this.lblEscuderia.Text = "Escuderia";
            // 
            // lblTiempoPuntos
            // 
            this.lblTiempoPuntos.AutoSize = true;
            this.lblTiempoPuntos.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTiempoPuntos.Location = new System.Drawing.Point(688, 22);
            this.lblTiempoPuntos.Name = "lblTiempoPuntos";
            this.lblTiempoPuntos.Size = new System.Drawing.Size(85, 15);
            this.lblTiempoPuntos.TabIndex = 5;
            this.lblTiempoPuntos.Text = "TiempoPuntos";
            // 
            // lblDifAnterior
            // 
            this.lblDifAnterior.AutoSize = true;
            this.lblDifAnterior.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDifAnterior.Location = new System.Drawing.Point(833, 22);
            this.lblDifAnterior.Name = "lblDifAnterior";
            this.lblDifAnterior.Size = new System.Drawing.Size(68, 15);
            this.lblDifAnterior.TabIndex = 6;
            this.lblDifAnterior.Text = "DifAnterior";
            // 
            // lblDifPrimero
            // 
            this.lblDifPrimero.AutoSize = true;
            this.lblDifPrimero.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDifPrimero.Location = new System.Drawing.Point(967, 22);
            this.lblDifPrimero.Name = "lblDifPrimero";
            this.lblDifPrimero.Size = new System.Drawing.Size(63, 15);
            this.lblDifPrimero.TabIndex = 7;
            this.lblDifPrimero.Text = "DifPrimero";
            // 
            // CMuestraClasificacionCarrera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.Controls.Add(this.lblDifPrimero);
            this.Controls.Add(this.lblDifAnterior);
            this.Controls.Add(this.lblTiempoPuntos);
            this.Controls.Add(this.lblEscuderia);
            this.Controls.Add(this.lblVehiculo);
            this.Controls.Add(this.lblNombrePiloto);
            this.Controls.Add(this.lblDorsal);
            this.Controls.Add(this.lblPuesto);
            this.Name = "CMuestraClasificacionCarrera";
            this.Size = new System.Drawing.Size(1066, 54);
            this.Load += new System.EventHandler(this.CMuestraClasificacionTiempo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPuesto;
        private System.Windows.Forms.Label lblDorsal;
        private System.Windows.Forms.Label lblNombrePiloto;
        private System.Windows.Forms.Label lblVehiculo;
        private System.Windows.Forms.Label lblEscuderia;
        private System.Windows.Forms.Label lblTiempoPuntos;
        private System.Windows.Forms.Label lblDifAnterior;
        private System.Windows.Forms.Label lblDifPrimero;
    }
}
