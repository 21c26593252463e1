namespace Forms
{
	partial class FClase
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FClase));
			this.lblNombre = new System.Windows.Forms.Label();
			this.txtNombre = new System.Windows.Forms.TextBox();
			this.bind = new System.Windows.Forms.BindingSource(this.components);
			this.lblCilindrada = new System.Windows.Forms.Label();
			this.lblMinima = new System.Windows.Forms.Label();
			this.txtCilindradaMaxima = new System.Windows.Forms.TextBox();
			this.txtCilindradaMinima = new System.Windows.Forms.TextBox();
			this.lblMaxima = new System.Windows.Forms.Label();
			this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
			this.lblCancelar = new System.Windows.Forms.Label();
			this.btCancelar = new System.Windows.Forms.Button();
			this.lblDeshacer = new System.Windows.Forms.Label();
			this.btDeshacer = new System.Windows.Forms.Button();
			this.lblAceptar = new System.Windows.Forms.Label();
			this.btGuardar = new System.Windows.Forms.Button();
			this.lblCcMinima = new System.Windows.Forms.Label();
			this.lblCcMaxima = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
			this.SuspendLayout();
			// 
			// lblNombre
			// 
			this.lblNombre.AutoSize = true;
			this.lblNombre.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.Location = new System.Drawing.Point(95, 39);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(57, 18);
			this.lblNombre.TabIndex = 0;
			this.lblNombre.Text = "Nombre:";
			// 
			// txtNombre
			// 
			this.txtNombre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNombre.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Nombre", true));
			this.txtNombre.Location = new System.Drawing.Point(158, 37);
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(112, 20);
			this.txtNombre.TabIndex = 0;
			this.txtNombre.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// bind
			// 
			this.bind.DataSource = typeof(Negocio.ECampeonato);
			// 
			// lblCilindrada
			// 
			this.lblCilindrada.AutoSize = true;
			this.lblCilindrada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCilindrada.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCilindrada.Location = new System.Drawing.Point(33, 80);
			this.lblCilindrada.Name = "lblCilindrada";
			this.lblCilindrada.Size = new System.Drawing.Size(121, 24);
			this.lblCilindrada.TabIndex = 2;
			this.lblCilindrada.Text = "CILINDRADA";
			// 
			// lblMinima
			// 
			this.lblMinima.AutoSize = true;
			this.lblMinima.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMinima.Location = new System.Drawing.Point(96, 122);
			this.lblMinima.Name = "lblMinima";
			this.lblMinima.Size = new System.Drawing.Size(56, 18);
			this.lblMinima.TabIndex = 3;
			this.lblMinima.Text = "Mínima:";
			// 
			// txtCilindradaMaxima
			// 
			this.txtCilindradaMaxima.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCilindradaMaxima.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "CilindradaMaxima", true));
			this.txtCilindradaMaxima.Location = new System.Drawing.Point(158, 175);
			this.txtCilindradaMaxima.Name = "txtCilindradaMaxima";
			this.txtCilindradaMaxima.Size = new System.Drawing.Size(112, 20);
			this.txtCilindradaMaxima.TabIndex = 2;
			this.txtCilindradaMaxima.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtCilindradaMinima
			// 
			this.txtCilindradaMinima.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCilindradaMinima.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "CilindradaMinima", true));
			this.txtCilindradaMinima.Location = new System.Drawing.Point(158, 123);
			this.txtCilindradaMinima.Name = "txtCilindradaMinima";
			this.txtCilindradaMinima.Size = new System.Drawing.Size(112, 20);
			this.txtCilindradaMinima.TabIndex = 1;
			this.txtCilindradaMinima.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMaxima
			// 
			this.lblMaxima.AutoSize = true;
			this.lblMaxima.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMaxima.Location = new System.Drawing.Point(94, 175);
			this.lblMaxima.Name = "lblMaxima";
			this.lblMaxima.Size = new System.Drawing.Size(58, 18);
			this.lblMaxima.TabIndex = 6;
			this.lblMaxima.Text = "Máxima:";
			// 
			// errProv
			// 
			this.errProv.ContainerControl = this;
			// 
			// lblCancelar
			// 
			this.lblCancelar.AutoSize = true;
			this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCancelar.Location = new System.Drawing.Point(39, 298);
			this.lblCancelar.Name = "lblCancelar";
			this.lblCancelar.Size = new System.Drawing.Size(63, 18);
			this.lblCancelar.TabIndex = 93;
			this.lblCancelar.Text = "Cancelar :";
			// 
			// btCancelar
			// 
			this.btCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancelar.BackgroundImage")));
			this.btCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancelar.Location = new System.Drawing.Point(108, 289);
			this.btCancelar.Name = "btCancelar";
			this.btCancelar.Size = new System.Drawing.Size(44, 36);
			this.btCancelar.TabIndex = 5;
			this.btCancelar.UseVisualStyleBackColor = true;
			this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
			// 
			// lblDeshacer
			// 
			this.lblDeshacer.AutoSize = true;
			this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDeshacer.Location = new System.Drawing.Point(191, 245);
			this.lblDeshacer.Name = "lblDeshacer";
			this.lblDeshacer.Size = new System.Drawing.Size(67, 18);
			this.lblDeshacer.TabIndex = 91;
			this.lblDeshacer.Text = "Deshacer :";
			// 
			// btDeshacer
			// 
			this.btDeshacer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeshacer.BackgroundImage")));
			this.btDeshacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btDeshacer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDeshacer.Location = new System.Drawing.Point(264, 237);
			this.btDeshacer.Name = "btDeshacer";
			this.btDeshacer.Size = new System.Drawing.Size(44, 36);
			this.btDeshacer.TabIndex = 4;
			this.btDeshacer.UseVisualStyleBackColor = true;
			this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
			// 
			// lblAceptar
			// 
			this.lblAceptar.AutoSize = true;
			this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAceptar.Location = new System.Drawing.Point(38, 246);
			this.lblAceptar.Name = "lblAceptar";
			this.lblAceptar.Size = new System.Drawing.Size(64, 18);
			this.lblAceptar.TabIndex = 89;
			this.lblAceptar.Text = "Guardar :";
			// 
			// btGuardar
			// 
			this.btGuardar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGuardar.BackgroundImage")));
			this.btGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btGuardar.Location = new System.Drawing.Point(108, 237);
			this.btGuardar.Name = "btGuardar";
			this.btGuardar.Size = new System.Drawing.Size(44, 36);
			this.btGuardar.TabIndex = 3;
			this.btGuardar.UseVisualStyleBackColor = true;
			this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
			// 
			// lblCcMinima
			// 
			this.lblCcMinima.AutoSize = true;
			this.lblCcMinima.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCcMinima.Location = new System.Drawing.Point(276, 122);
			this.lblCcMinima.Name = "lblCcMinima";
			this.lblCcMinima.Size = new System.Drawing.Size(32, 18);
			this.lblCcMinima.TabIndex = 94;
			this.lblCcMinima.Text = "C.C.";
			// 
			// lblCcMaxima
			// 
			this.lblCcMaxima.AutoSize = true;
			this.lblCcMaxima.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCcMaxima.Location = new System.Drawing.Point(276, 174);
			this.lblCcMaxima.Name = "lblCcMaxima";
			this.lblCcMaxima.Size = new System.Drawing.Size(32, 18);
			this.lblCcMaxima.TabIndex = 95;
			this.lblCcMaxima.Text = "C.C.";
			// 
			// FClase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(317, 330);
			this.Controls.Add(this.lblCcMaxima);
			this.Controls.Add(this.lblCcMinima);
			this.Controls.Add(this.lblCancelar);
			this.Controls.Add(this.btCancelar);
			this.Controls.Add(this.lblDeshacer);
			this.Controls.Add(this.btDeshacer);
			this.Controls.Add(this.lblAceptar);
			this.Controls.Add(this.btGuardar);
			this.Controls.Add(this.lblMaxima);
			this.Controls.Add(this.txtCilindradaMinima);
			this.Controls.Add(this.txtCilindradaMaxima);
			this.Controls.Add(this.lblMinima);
			this.Controls.Add(this.lblCilindrada);
			this.Controls.Add(this.txtNombre);
			this.Controls.Add(this.lblNombre);
			this.Name = "FClase";
			this.Text = "FClase";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FClase_FormClosed);
			this.Load += new System.EventHandler(this.FClase_Load);
			((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.TextBox txtNombre;
		private System.Windows.Forms.Label lblCilindrada;
		private System.Windows.Forms.Label lblMinima;
		private System.Windows.Forms.TextBox txtCilindradaMaxima;
		private System.Windows.Forms.TextBox txtCilindradaMinima;
		private System.Windows.Forms.Label lblMaxima;
		private System.Windows.Forms.BindingSource bind;
		private System.Windows.Forms.ErrorProvider errProv;
		private System.Windows.Forms.Label lblCancelar;
		private System.Windows.Forms.Button btCancelar;
		private System.Windows.Forms.Label lblDeshacer;
		private System.Windows.Forms.Button btDeshacer;
		private System.Windows.Forms.Label lblAceptar;
		private System.Windows.Forms.Button btGuardar;
		private System.Windows.Forms.Label lblCcMaxima;
		private System.Windows.Forms.Label lblCcMinima;
	}
}
