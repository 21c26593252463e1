namespace Forms
{
	partial class FMuestraCarrera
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMuestraCarrera));
			this.lblTituloTipo = new System.Windows.Forms.Label();
			this.lblTipo = new System.Windows.Forms.Label();
			this.lblTituloNombre = new System.Windows.Forms.Label();
			this.lblNombre = new System.Windows.Forms.Label();
			this.lblTituloAlias = new System.Windows.Forms.Label();
			this.lblAlias = new System.Windows.Forms.Label();
			this.lblTituloFechaComienzo = new System.Windows.Forms.Label();
			this.lblFechaComienzo = new System.Windows.Forms.Label();
			this.lblTituloFechaFin = new System.Windows.Forms.Label();
			this.lblFechaFin = new System.Windows.Forms.Label();
			this.lblTituloLocalidad = new System.Windows.Forms.Label();
			this.lblLocalidad = new System.Windows.Forms.Label();
			this.lblTituloProvincia = new System.Windows.Forms.Label();
			this.lblProvincia = new System.Windows.Forms.Label();
			this.lblTituloOrganizador = new System.Windows.Forms.Label();
			this.lblOrganizador = new System.Windows.Forms.Label();
			this.lblTituloEscuderiaOrganiza = new System.Windows.Forms.Label();
			this.lblEscuderiaOrganiza = new System.Windows.Forms.Label();
			this.lblLogo = new System.Windows.Forms.Label();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.bind = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTituloTipo
			// 
			this.lblTituloTipo.AutoSize = true;
			this.lblTituloTipo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTituloTipo.Location = new System.Drawing.Point(5, 10);
			this.lblTituloTipo.Name = "lblTituloTipo";
			this.lblTituloTipo.TabIndex = 0;
			this.lblTituloTipo.Text = "Tipo :";
			// 
			// lblTipo
			// 
			this.lblTipo.AutoSize = true;
			this.lblTipo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTipo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Tipo", true));
			this.lblTipo.Location = new System.Drawing.Point(100, 12);
			this.lblTipo.Name = "lblTipo";
			this.lblTipo.TabIndex = 1;
			// 
			// lblTituloNombre
			// 
			this.lblTituloNombre.AutoSize = true;
			this.lblTituloNombre.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTituloNombre.Location = new System.Drawing.Point(5, 35);
			this.lblTituloNombre.Name = "lblTituloNombre";
			this.lblTituloNombre.TabIndex = 2;
			this.lblTituloNombre.Text = "Nombre :";
			// 
			// lblNombre
			// 
			this.lblNombre.AutoSize = true;
			this.lblNombre.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Nombre", true));
			this.lblNombre.Location = new System.Drawing.Point(100, 37);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.TabIndex = 3;
			// 
			// lblTituloAlias
			// 
			this.lblTituloAlias.AutoSize = true;
			this.lblTituloAlias.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTituloAlias.Location = new System.Drawing.Point(5, 60);
			this.lblTituloAlias.Name = "lblTituloAlias";
			this.lblTituloAlias.TabIndex = 4;
			this.lblTituloAlias.Text = "Alias :";
			// 
			// lblAlias
			// 
			this.lblAlias.AutoSize = true;
			this.lblAlias.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAlias.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Alias", true));
			this.lblAlias.Location = new System.Drawing.Point(100, 62);
			this.lblAlias.Name = "lblAlias";
			this.lblAlias.TabIndex = 5;
			// 
			// lblTituloFechaComienzo
			// 
			this.lblTituloFechaComienzo.AutoSize = true;
			this.lblTituloFechaComienzo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTituloFechaComienzo.Location = new System.Drawing.Point(5, 85);
			this.lblTituloFechaComienzo.Name = "lblTituloFechaComienzo";
			this.lblTituloFechaComienzo.TabIndex = 6;
			this.lblTituloFechaComienzo.Text = "Comienzo :";
			// 
			// lblFechaComienzo
			// 
			this.lblFechaComienzo.AutoSize = true;
			this.lblFechaComienzo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFechaComienzo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "FechaComienzo", true));
			this.lblFechaComienzo.Location = new System.Drawing.Point(100, 87);
			this.lblFechaComienzo.Name = "lblFechaComienzo";
			this.lblFechaComienzo.TabIndex = 7;
			// 
			// lblTituloFechaFin
			// 
			this.lblTituloFechaFin.AutoSize = true;
			this.lblTituloFechaFin.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTituloFechaFin.Location = new System.Drawing.Point(5, 110);
			this.lblTituloFechaFin.Name = "lblTituloFechaFin";
			this.lblTituloFechaFin.TabIndex = 8;
			this.lblTituloFechaFin.Text = "Fin :";
			// 
			// lblFechaFin
			// 
			this.lblFechaFin.AutoSize = true;
			this.lblFechaFin.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFechaFin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "FechaFin", true));
			this.lblFechaFin.Location = new System.Drawing.Point(100, 112);
			this.lblFechaFin.Name = "lblFechaFin";
			this.lblFechaFin.TabIndex = 9;
			// 
			// lblTituloLocalidad
			// 
			this.lblTituloLocalidad.AutoSize = true;
			this.lblTituloLocalidad.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTituloLocalidad.Location = new System.Drawing.Point(5, 135);
			this.lblTituloLocalidad.Name = "lblTituloLocalidad";
			this.lblTituloLocalidad.TabIndex = 10;
			this.lblTituloLocalidad.Text = "Localidad :";
			// 
			// lblLocalidad
			// 
			this.lblLocalidad.AutoSize = true;
			this.lblLocalidad.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLocalidad.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Localidad", true));
			this.lblLocalidad.Location = new System.Drawing.Point(100, 137);
			this.lblLocalidad.Name = "lblLocalidad";
			this.lblLocalidad.TabIndex = 11;
			// 
			// lblTituloProvincia
			// 
			this.lblTituloProvincia.AutoSize = true;
			this.lblTituloProvincia.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTituloProvincia.Location = new System.Drawing.Point(5, 160);
			this.lblTituloProvincia.Name = "lblTituloProvincia";
			this.lblTituloProvincia.TabIndex = 12;
			this.lblTituloProvincia.Text = "Provincia :";
			// 
			// lblProvincia
			// 
			this.lblProvincia.AutoSize = true;
			this.lblProvincia.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProvincia.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Provincia", true));
			this.lblProvincia.Location = new System.Drawing.Point(100, 162);
			this.lblProvincia.Name = "lblProvincia";
			this.lblProvincia.TabIndex = 13;
			// 
			// lblTituloOrganizador
			// 
			this.lblTituloOrganizador.AutoSize = true;
			this.lblTituloOrganizador.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTituloOrganizador.Location = new System.Drawing.Point(5, 185);
			this.lblTituloOrganizador.Name = "lblTituloOrganizador";
			this.lblTituloOrganizador.TabIndex = 14;
			this.lblTituloOrganizador.Text = "Organizador :";
			// 
			// lblOrganizador
			// 
			this.lblOrganizador.AutoSize = true;
			this.lblOrganizador.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOrganizador.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Organizador", true));
			this.lblOrganizador.Location = new System.Drawing.Point(100, 187);
			this.lblOrganizador.Name = "lblOrganizador";
			this.lblOrganizador.TabIndex = 15;
			// 
			// lblTituloEscuderiaOrganiza
			// 
			this.lblTituloEscuderiaOrganiza.AutoSize = true;
			this.lblTituloEscuderiaOrganiza.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTituloEscuderiaOrganiza.Location = new System.Drawing.Point(5, 210);
			this.lblTituloEscuderiaOrganiza.Name = "lblTituloEscuderiaOrganiza";
			this.lblTituloEscuderiaOrganiza.TabIndex = 16;
			this.lblTituloEscuderiaOrganiza.Text = "Escudería :";
			// 
			// lblEscuderiaOrganiza
			// 
			this.lblEscuderiaOrganiza.AutoSize = true;
			this.lblEscuderiaOrganiza.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEscuderiaOrganiza.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "EscuderiaOrganiza", true));
			this.lblEscuderiaOrganiza.Location = new System.Drawing.Point(100, 212);
			this.lblEscuderiaOrganiza.Name = "lblEscuderiaOrganiza";
			this.lblEscuderiaOrganiza.TabIndex = 17;
			// 
			// lblLogo
			// 
			this.lblLogo.AutoSize = true;
			this.lblLogo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLogo.Location = new System.Drawing.Point(260, 10);
			this.lblLogo.Name = "lblLogo";
			this.lblLogo.TabIndex = 18;
			this.lblLogo.Text = "Logo :";
			// 
			// pbLogo
			// 
			this.pbLogo.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bind, "Logo", true));
			this.pbLogo.BackColor = System.Drawing.Color.LightSlateGray;
			this.pbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbLogo.Location = new System.Drawing.Point(313, 10);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size(120, 130);
			this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbLogo.TabIndex = 19;
			this.pbLogo.TabStop = false;
			// 
			// bind
			// 
			this.bind.DataSource = typeof(Negocio.ECarrera);
			// 
			// FMuestraCarrera
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(445, 240);
			this.Controls.Add(this.pbLogo);
			this.Controls.Add(this.lblLogo);
			this.Controls.Add(this.lblEscuderiaOrganiza);
			this.Controls.Add(this.lblTituloEscuderiaOrganiza);
			this.Controls.Add(this.lblOrganizador);
			this.Controls.Add(this.lblTituloOrganizador);
			this.Controls.Add(this.lblProvincia);
			this.Controls.Add(this.lblTituloProvincia);
			this.Controls.Add(this.lblLocalidad);
			this.Controls.Add(this.lblTituloLocalidad);
			this.Controls.Add(this.lblFechaFin);
			this.Controls.Add(this.lblTituloFechaFin);
			this.Controls.Add(this.lblFechaComienzo);
			this.Controls.Add(this.lblTituloFechaComienzo);
			this.Controls.Add(this.lblAlias);
			this.Controls.Add(this.lblTituloAlias);
			this.Controls.Add(this.lblNombre);
			this.Controls.Add(this.lblTituloNombre);
			this.Controls.Add(this.lblTipo);
			this.Controls.Add(this.lblTituloTipo);
			this.Name = "FMuestraCarrera";
			this.Text = "FMuestraCarrera";
			this.Load += new System.EventHandler(this.FMuestraCarrera_Load);
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblTituloTipo;
		private System.Windows.Forms.Label lblTipo;
		private System.Windows.Forms.Label lblTituloNombre;
		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.Label lblTituloAlias;
		private System.Windows.Forms.Label lblAlias;
		private System.Windows.Forms.Label lblTituloFechaComienzo;
		private System.Windows.Forms.Label lblFechaComienzo;
		private System.Windows.Forms.Label lblTituloFechaFin;
		private System.Windows.Forms.Label lblFechaFin;
		private System.Windows.Forms.Label lblTituloLocalidad;
		private System.Windows.Forms.Label lblLocalidad;
		private System.Windows.Forms.Label lblTituloProvincia;
		private System.Windows.Forms.Label lblProvincia;
		private System.Windows.Forms.Label lblTituloOrganizador;
		private System.Windows.Forms.Label lblOrganizador;
		private System.Windows.Forms.Label lblTituloEscuderiaOrganiza;
		private System.Windows.Forms.Label lblEscuderiaOrganiza;
		private System.Windows.Forms.Label lblLogo;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.BindingSource bind;
	}
}
