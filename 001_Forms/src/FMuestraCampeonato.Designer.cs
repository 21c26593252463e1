namespace Forms
{
    partial class FMuestraCampeonato
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMuestraCampeonato));
            this.lblTituloNombre = new System.Windows.Forms.Label();
            this.lblNombre = new System.Windows.Forms.Label();
            this.bind = new System.Windows.Forms.BindingSource(this.components);
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lblLogo = new System.Windows.Forms.Label();
            this.lblTituloParticipanteAceptado = new System.Windows.Forms.Label();
            this.lblTipoParticipanteAceptado = new System.Windows.Forms.Label();
            this.lbGrupos = new System.Windows.Forms.ListBox();
            this.lblGrupos = new System.Windows.Forms.Label();
            this.lbClases = new System.Windows.Forms.ListBox();
            this.lblClases = new System.Windows.Forms.Label();
            this.lblTituloCilindradaMaxima = new System.Windows.Forms.Label();
            this.lblTituloCilindradaMinima = new System.Windows.Forms.Label();
            this.lblCilindradaMaxima = new System.Windows.Forms.Label();
            this.bindClase = new System.Windows.Forms.BindingSource(this.components);
            this.lblCilindradaMinima = new System.Windows.Forms.Label();
            this.lblTituloCilindrada = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindClase)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTituloNombre
            // 
            this.lblTituloNombre.AutoSize = true;
            this.lblTituloNombre.Font = new System.Drawing.Font("Monotype Corsiva", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloNombre.Location = new System.Drawing.Point(174, 28);
            this.lblTituloNombre.Name = "lblTituloNombre";
            this.lblTituloNombre.Size = new System.Drawing.Size(61, 18);
            this.lblTituloNombre.TabIndex = 0;
            this.lblTituloNombre.Text = "Nombre :";
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Nombre", true));
            this.lblNombre.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombre.Location = new System.Drawing.Point(297, 28);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(49, 18);
            this.lblNombre.TabIndex = 1;
            this.lblNombre.Text = "nombre";
            // 
            // bind
            // 
            this.bind.DataSource = typeof(Negocio.ECampeonato);
            // 
            // pbLogo
            // 
            this.pbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLogo.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bind, "Logo", true));
            this.pbLogo.Location = new System.Drawing.Point(12, 91);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(103, 99);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 2;
            this.pbLogo.TabStop = false;
            // 
            // lblLogo
            // 
            this.lblLogo.AutoSize = true;
            this.lblLogo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogo.Location = new System.Drawing.Point(12, 66);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(43, 18);
            this.lblLogo.TabIndex = 3;
            this.lblLogo.Text = "Logo :";
            // 
            // lblTituloParticipanteAceptado
            // 
            this.lblTituloParticipanteAceptado.AutoSize = true;
            this.lblTituloParticipanteAceptado.Font = new System.Drawing.Font("Monotype Corsiva", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloParticipanteAceptado.Location = new System.Drawing.Point(119, 69);
            this.lblTituloParticipanteAceptado.Name = "lblTituloParticipanteAceptado";
            this.lblTituloParticipanteAceptado.Size = new System.Drawing.Size(160, 18);
            this.lblTituloParticipanteAceptado.TabIndex = 4;
            this.lblTituloParticipanteAceptado.Text = "Tipo Participante Inscrito :";
            // 
            // lblTipoParticipanteAceptado
            // 
            this.lblTipoParticipanteAceptado.AutoSize = true;
            this.lblTipoParticipanteAceptado.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "ParticipanteAceptado", true));
            this.lblTipoParticipanteAceptado.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoParticipanteAceptado.Location = new System.Drawing.Point(297, 69);
            this.lblTipoParticipanteAceptado.Name = "lblTipoParticipanteAceptado";
            this.lblTipoParticipanteAceptado.Size = new System.Drawing.Size(75, 18);
            this.lblTipoParticipanteAceptado.TabIndex = 5;
            this.lblTipoParticipanteAceptado.Text = "participante";
            // 
            // lbGrupos
            // 
            this.lbGrupos.BackColor = System.Drawing.Color.LightBlue;
            this.lbGrupos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbGrupos.FormattingEnabled = true;
            this.lbGrupos.Location = new System.Drawing.Point(141, 145);
            this.lbGrupos.Name = "lbGrupos";
            this.lbGrupos.Size = new System.Drawing.Size(76, 95);
            this.lbGrupos.TabIndex = 6;
            // 
            // lblGrupos
            // 
            this.lblGrupos.AutoSize = true;
            this.lblGrupos.Font = new System.Drawing.Font("Monotype Corsiva", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrupos.Location = new System.Drawing.Point(138, 118);
            this.lblGrupos.Name = "lblGrupos";
            this.lblGrupos.Size = new System.Drawing.Size(57, 18);
            this.lblGrupos.TabIndex = 7;
            this.lblGrupos.Text = "Grupos :";
            // 
            // lbClases
            // 
            this.lbClases.BackColor = System.Drawing.Color.LightBlue;
            this.lbClases.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbClases.FormattingEnabled = true;
            this.lbClases.Location = new System.Drawing.Point(255, 145);
            this.lbClases.Name = "lbClases";
            this.lbClases.Size = new System.Drawing.Size(76, 95);
            this.lbClases.TabIndex = 8;
            // 
            // lblClases
            // 
            this.lblClases.AutoSize = true;
            this.lblClases.Font = new System.Drawing.Font("Monotype Corsiva", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClases.Location = new System.Drawing.Point(252, 118);
            this.lblClases.Name = "lblClases";
            this.lblClases.Size = new System.Drawing.Size(50, 18);
            this.lblClases.TabIndex = 9;
            this.lblClases.Text = "Clases :";
            // 
            // lblTituloCilindradaMaxima
            // 
            this.lblTituloCilindradaMaxima.AutoSize = true;
            this.lblTituloCilindradaMaxima.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloCilindradaMaxima.Location = new System.Drawing.Point(349, 172);
            this.lblTituloCilindradaMaxima.Name = "lblTituloCilindradaMaxima";
            this.lblTituloCilindradaMaxima.Size = new System.Drawing.Size(62, 18);
            this.lblTituloCilindradaMaxima.TabIndex = 10;
            this.lblTituloCilindradaMaxima.Text = "Máxima :";
            // 
            // lblTituloCilindradaMinima
            // 
            this.lblTituloCilindradaMinima.AutoSize = true;
            this.lblTituloCilindradaMinima.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloCilindradaMinima.Location = new System.Drawing.Point(351, 214);
            this.lblTituloCilindradaMinima.Name = "lblTituloCilindradaMinima";
            this.lblTituloCilindradaMinima.Size = new System.Drawing.Size(60, 18);
            this.lblTituloCilindradaMinima.TabIndex = 11;
            this.lblTituloCilindradaMinima.Text = "Mínima :";
            // 
            // lblCilindradaMaxima
            // 
            this.lblCilindradaMaxima.AutoSize = true;
            this.lblCilindradaMaxima.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindClase, "CilindradaMaxima", true));
            this.lblCilindradaMaxima.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCilindradaMaxima.Location = new System.Drawing.Point(417, 172);
            this.lblCilindradaMaxima.Name = "lblCilindradaMaxima";
            this.lblCilindradaMaxima.Size = new System.Drawing.Size(47, 18);
            this.lblCilindradaMaxima.TabIndex = 12;
            this.lblCilindradaMaxima.Text = "cilMax";
            // 
            // bindClase
            // 
            this.bindClase.DataSource = typeof(Negocio.ECampeonato);
            // 
            // lblCilindradaMinima
            // 
            this.lblCilindradaMinima.AutoSize = true;
            this.lblCilindradaMinima.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindClase, "CilindradaMinima", true));
            this.lblCilindradaMinima.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCilindradaMinima.Location = new System.Drawing.Point(417, 214);
            this.lblCilindradaMinima.Name = "lblCilindradaMinima";
            this.lblCilindradaMinima.Size = new System.Drawing.Size(45, 18);
            this.lblCilindradaMinima.TabIndex = 13;
            this.lblCilindradaMinima.Text = "cilMin";
            // 
            // lblTituloCilindrada
            // 
            this.lblTituloCilindrada.AutoSize = true;
            this.lblTituloCilindrada.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloCilindrada.Location = new System.Drawing.Point(351, 136);
            this.lblTituloCilindrada.Name = "lblTituloCilindrada";
            this.lblTituloCilindrada.Size = new System.Drawing.Size(133, 18);
            this.lblTituloCilindrada.TabIndex = 14;
            this.lblTituloCilindrada.Text = "Cilindrada Aceptada :";
            // 
            // FMuestraCampeonato
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(493, 252);
            this.Controls.Add(this.lblTituloCilindrada);
            this.Controls.Add(this.lblCilindradaMinima);
            this.Controls.Add(this.lblCilindradaMaxima);
            this.Controls.Add(this.lblTituloCilindradaMinima);
            this.Controls.Add(this.lblTituloCilindradaMaxima);
            this.Controls.Add(this.lblClases);
            this.Controls.Add(this.lbClases);
            this.Controls.Add(this.lblGrupos);
            this.Controls.Add(this.lbGrupos);
            this.Controls.Add(this.lblTipoParticipanteAceptado);
            this.Controls.Add(this.lblTituloParticipanteAceptado);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.lblTituloNombre);
            this.Name = "FMuestraCampeonato";
            this.Text = "FMuestraCampeonato";
            this.Load += new System.EventHandler(this.FMuestraCampeonato_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindClase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTituloNombre;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Label lblLogo;
        private System.Windows.Forms.Label lblTituloParticipanteAceptado;
        private System.Windows.Forms.Label lblTipoParticipanteAceptado;
        private System.Windows.Forms.ListBox lbGrupos;
        private System.Windows.Forms.Label lblGrupos;
        private System.Windows.Forms.ListBox lbClases;
        private System.Windows.Forms.Label lblClases;
        private System.Windows.Forms.BindingSource bind;
        private System.Windows.Forms.Label lblTituloCilindradaMaxima;
        private System.Windows.Forms.Label lblTituloCilindradaMinima;
        private System.Windows.Forms.Label lblCilindradaMaxima;
        private System.Windows.Forms.Label lblCilindradaMinima;
        private System.Windows.Forms.Label lblTituloCilindrada;
        private System.Windows.Forms.BindingSource bindClase;
    }
}
