namespace Forms
{
    partial class FMuestraParticipante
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMuestraParticipante));
            this.lblTituloNombre = new System.Windows.Forms.Label();
            this.lblNombre = new System.Windows.Forms.Label();
            this.bind = new System.Windows.Forms.BindingSource(this.components);
            this.lblTituloApellidos = new System.Windows.Forms.Label();
            this.lblApellidos = new System.Windows.Forms.Label();
            this.lblTituloFechaNacimiento = new System.Windows.Forms.Label();
            this.lblFechaNacimiento = new System.Windows.Forms.Label();
            this.lblTituloEscuderia = new System.Windows.Forms.Label();
            this.lblEscuderia = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pbLogoEscuderia = new System.Windows.Forms.PictureBox();
            this.pbFoto = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoEscuderia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTituloNombre
            // 
            this.lblTituloNombre.AutoSize = true;
            this.lblTituloNombre.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloNombre.Location = new System.Drawing.Point(191, 30);
            this.lblTituloNombre.Name = "lblTituloNombre";
            this.lblTituloNombre.Size = new System.Drawing.Size(61, 18);
            this.lblTituloNombre.TabIndex = 0;
            this.lblTituloNombre.Text = "Nombre :";
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Nombre", true));
            this.lblNombre.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombre.Location = new System.Drawing.Point(262, 30);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(56, 16);
            this.lblNombre.TabIndex = 1;
            this.lblNombre.Text = "nombre";
            // 
            // bind
            // 
            this.bind.DataSource = typeof(Negocio.EParticipante);
            // 
            // lblTituloApellidos
            // 
            this.lblTituloApellidos.AutoSize = true;
            this.lblTituloApellidos.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloApellidos.Location = new System.Drawing.Point(182, 68);
            this.lblTituloApellidos.Name = "lblTituloApellidos";
            this.lblTituloApellidos.Size = new System.Drawing.Size(70, 18);
            this.lblTituloApellidos.TabIndex = 2;
            this.lblTituloApellidos.Text = "Apellidos :";
            // 
            // lblApellidos
            // 
            this.lblApellidos.AutoSize = true;
            this.lblApellidos.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Apellidos", true));
            this.lblApellidos.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApellidos.Location = new System.Drawing.Point(262, 70);
            this.lblApellidos.Name = "lblApellidos";
            this.lblApellidos.Size = new System.Drawing.Size(64, 16);
            this.lblApellidos.TabIndex = 3;
            this.lblApellidos.Text = "apellidos";
            // 
            // lblTituloFechaNacimiento
            // 
            this.lblTituloFechaNacimiento.AutoSize = true;
            this.lblTituloFechaNacimiento.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloFechaNacimiento.Location = new System.Drawing.Point(139, 109);
            this.lblTituloFechaNacimiento.Name = "lblTituloFechaNacimiento";
            this.lblTituloFechaNacimiento.Size = new System.Drawing.Size(113, 18);
            this.lblTituloFechaNacimiento.TabIndex = 4;
            this.lblTituloFechaNacimiento.Text = "Fecha nacimiento :";
            // 
            // lblFechaNacimiento
            // 
            this.lblFechaNacimiento.AutoSize = true;
            this.lblFechaNacimiento.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "FechaNacimiento", true));
            this.lblFechaNacimiento.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaNacimiento.Location = new System.Drawing.Point(266, 109);
            this.lblFechaNacimiento.Name = "lblFechaNacimiento";
            this.lblFechaNacimiento.Size = new System.Drawing.Size(79, 16);
            this.lblFechaNacimiento.TabIndex = 5;
            this.lblFechaNacimiento.Text = "fecha nac.";
            // 
            // lblTituloEscuderia
            // 
            this.lblTituloEscuderia.AutoSize = true;
            this.lblTituloEscuderia.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloEscuderia.Location = new System.Drawing.Point(179, 147);
            this.lblTituloEscuderia.Name = "lblTituloEscuderia";
            this.lblTituloEscuderia.Size = new System.Drawing.Size(73, 18);
            this.lblTituloEscuderia.TabIndex = 6;
            this.lblTituloEscuderia.Text = "Escudería :";
            // 
            // lblEscuderia
            // 
            this.lblEscuderia.AutoSize = true;
            this.lblEscuderia.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Escuderia", true));
            this.lblEscuderia.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEscuderia.Location = new System.Drawing.Point(266, 148);
            this.lblEscuderia.Name = "lblEscuderia";
            this.lblEscuderia.Size = new System.Drawing.Size(124, 16);
            this.lblEscuderia.TabIndex = 7;
            this.lblEscuderia.Text = "nombre escuderia";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 18);
            this.label1.TabIndex = 10;
            this.label1.Text = "Foto :";
            // 
            // pbLogoEscuderia
            // 
            this.pbLogoEscuderia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLogoEscuderia.Location = new System.Drawing.Point(269, 178);
            this.pbLogoEscuderia.Name = "pbLogoEscuderia";
            this.pbLogoEscuderia.Size = new System.Drawing.Size(70, 65);
            this.pbLogoEscuderia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogoEscuderia.TabIndex = 9;
            this.pbLogoEscuderia.TabStop = false;
            // 
            // pbFoto
            // 
            this.pbFoto.BackColor = System.Drawing.Color.LightSlateGray;
            this.pbFoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbFoto.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bind, "Foto", true));
            this.pbFoto.Location = new System.Drawing.Point(12, 109);
            this.pbFoto.Name = "pbFoto";
            this.pbFoto.Size = new System.Drawing.Size(100, 94);
            this.pbFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFoto.TabIndex = 8;
            this.pbFoto.TabStop = false;
            // 
            // FMuestraParticipante
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(413, 276);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbLogoEscuderia);
            this.Controls.Add(this.pbFoto);
            this.Controls.Add(this.lblEscuderia);
            this.Controls.Add(this.lblTituloEscuderia);
            this.Controls.Add(this.lblFechaNacimiento);
            this.Controls.Add(this.lblTituloFechaNacimiento);
            this.Controls.Add(this.lblApellidos);
            this.Controls.Add(this.lblTituloApellidos);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.lblTituloNombre);
            this.Name = "FMuestraParticipante";
            this.Text = "Detalles Partipante";
            this.Load += new System.EventHandler(this.FMuestraParticipante_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoEscuderia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTituloNombre;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Label lblTituloApellidos;
        private System.Windows.Forms.Label lblApellidos;
        private System.Windows.Forms.Label lblTituloFechaNacimiento;
        private System.Windows.Forms.Label lblFechaNacimiento;
        private System.Windows.Forms.Label lblTituloEscuderia;
        private System.Windows.Forms.Label lblEscuderia;
        private System.Windows.Forms.PictureBox pbFoto;
        private System.Windows.Forms.PictureBox pbLogoEscuderia;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bind;
    }
}
