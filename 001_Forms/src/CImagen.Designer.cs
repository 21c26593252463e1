namespace Forms
{
    partial class CImagen
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btAmpliar = new System.Windows.Forms.Button();
            this.pbFoto = new System.Windows.Forms.PictureBox();
            this.bind = new System.Windows.Forms.BindingSource(this.components);
            this.lblNombreImagen = new System.Windows.Forms.Label();
            this.chbEliminar = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
            this.SuspendLayout();
            // 
            // btAmpliar
            // 
            this.btAmpliar.BackColor = System.Drawing.Color.SteelBlue;
            this.btAmpliar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAmpliar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAmpliar.Location = new System.Drawing.Point(3, 173);
            this.btAmpliar.Name = "btAmpliar";
            this.btAmpliar.Size = new System.Drawing.Size(69, 23);
            this.btAmpliar.TabIndex = 1;
            this.btAmpliar.Text = "Ampliar";
            this.btAmpliar.UseVisualStyleBackColor = false;
            this.btAmpliar.Click += new System.EventHandler(this.btAmpliar_Click);
            // 
            // pbFoto
            // 
            this.pbFoto.BackColor = System.Drawing.Color.Gainsboro;
            this.pbFoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbFoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbFoto.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bind, "Imagen", true));
            this.pbFoto.Location = new System.Drawing.Point(3, 3);
            this.pbFoto.Name = "pbFoto";
            this.pbFoto.Size = new System.Drawing.Size(164, 131);
            this.pbFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFoto.TabIndex = 0;
            this.pbFoto.TabStop = false;
            this.pbFoto.DoubleClick += new System.EventHandler(this.btAmpliar_Click);
            // 
            // bind
            // 
            this.bind.DataSource = typeof(Negocio.EImagen);
            // 
            // lblNombreImagen
            // 
            this.lblNombreImagen.AutoSize = true;
            this.lblNombreImagen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Nombre", true));
            this.lblNombreImagen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreImagen.Location = new System.Drawing.Point(52, 137);
            this.lblNombreImagen.Name = "lblNombreImagen";
            this.lblNombreImagen.Size = new System.Drawing.Size(50, 15);
            this.lblNombreImagen.TabIndex = 2;
            this.lblNombreImagen.Text = "nombre";
            this.lblNombreImagen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbEliminar
            // 
            this.chbEliminar.AutoSize = true;
            this.chbEliminar.Location = new System.Drawing.Point(94, 173);
            this.chbEliminar.Name = "chbEliminar";
            this.chbEliminar.Size = new System.Drawing.Size(62, 17);
            this.chbEliminar.TabIndex = 3;
            this.chbEliminar.Text = "Eliminar";
            this.chbEliminar.UseVisualStyleBackColor = true;
            // 
            // CImagen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chbEliminar);
            this.Controls.Add(this.lblNombreImagen);
            this.Controls.Add(this.btAmpliar);
            this.Controls.Add(this.pbFoto);
            this.Name = "CImagen";
            this.Size = new System.Drawing.Size(170, 199);
            this.DoubleClick += new System.EventHandler(this.btAmpliar_Click);
            this.Load += new System.EventHandler(this.CImagen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbFoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbFoto;
        private System.Windows.Forms.Button btAmpliar;
        private System.Windows.Forms.Label lblNombreImagen;
        private System.Windows.Forms.BindingSource bind;
        private System.Windows.Forms.CheckBox chbEliminar;
    }
}
