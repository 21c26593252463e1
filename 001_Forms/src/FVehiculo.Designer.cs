namespace Forms
{
	partial class FVehiculo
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FVehiculo));
			this.lblMatricula = new System.Windows.Forms.Label();
			this.txtMatricula = new System.Windows.Forms.TextBox();
			this.lblMarca = new System.Windows.Forms.Label();
			this.txtMarca = new System.Windows.Forms.TextBox();
			this.lblModelo = new System.Windows.Forms.Label();
			this.txtModelo = new System.Windows.Forms.TextBox();
			this.lblCilindrada = new System.Windows.Forms.Label();
			this.txtCilindrada = new System.Windows.Forms.TextBox();
			this.lblCc = new System.Windows.Forms.Label();
			this.lblAceptar = new System.Windows.Forms.Label();
			this.btGuardar = new System.Windows.Forms.Button();
			this.lblDeshacer = new System.Windows.Forms.Label();
			this.btDeshacer = new System.Windows.Forms.Button();
			this.lblCancelar = new System.Windows.Forms.Label();
			this.btCancelar = new System.Windows.Forms.Button();
			this.bind = new System.Windows.Forms.BindingSource(this.components);
			this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
			this.SuspendLayout();
			// 
			// lblMatricula
			// 
			this.lblMatricula.AutoSize = true;
			this.lblMatricula.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMatricula.Location = new System.Drawing.Point(20, 30);
			this.lblMatricula.Name = "lblMatricula";
			this.lblMatricula.TabIndex = 0;
			this.lblMatricula.Text = "Matrícula :";
			// 
			// txtMatricula
			// 
			this.txtMatricula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMatricula.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Matricula", true));
			this.txtMatricula.Location = new System.Drawing.Point(130, 30);
			this.txtMatricula.Name = "txtMatricula";
			this.txtMatricula.Size = new System.Drawing.Size(150, 20);
			this.txtMatricula.TabIndex = 1;
			this.txtMatricula.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMarca
			// 
			this.lblMarca.AutoSize = true;
			this.lblMarca.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMarca.Location = new System.Drawing.Point(20, 70);
			this.lblMarca.Name = "lblMarca";
			this.lblMarca.TabIndex = 2;
			this.lblMarca.Text = "Marca :";
			// 
			// txtMarca
			// 
			this.txtMarca.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMarca.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Marca", true));
			this.txtMarca.Location = new System.Drawing.Point(130, 70);
			this.txtMarca.Name = "txtMarca";
			this.txtMarca.Size = new System.Drawing.Size(150, 20);
			this.txtMarca.TabIndex = 3;
			this.txtMarca.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblModelo
			// 
			this.lblModelo.AutoSize = true;
			this.lblModelo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblModelo.Location = new System.Drawing.Point(20, 110);
			this.lblModelo.Name = "lblModelo";
			this.lblModelo.TabIndex = 4;
			this.lblModelo.Text = "Modelo :";
			// 
			// txtModelo
			// 
			this.txtModelo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtModelo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Modelo", true));
			this.txtModelo.Location = new System.Drawing.Point(130, 110);
			this.txtModelo.Name = "txtModelo";
			this.txtModelo.Size = new System.Drawing.Size(150, 20);
			this.txtModelo.TabIndex = 5;
			this.txtModelo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblCilindrada
			// 
			this.lblCilindrada.AutoSize = true;
			this.lblCilindrada.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCilindrada.Location = new System.Drawing.Point(20, 150);
			this.lblCilindrada.Name = "lblCilindrada";
			this.lblCilindrada.TabIndex = 6;
			this.lblCilindrada.Text = "Cilindrada :";
			// 
			// txtCilindrada
			// 
			this.txtCilindrada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCilindrada.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Cilindrada", true));
			this.txtCilindrada.Location = new System.Drawing.Point(130, 150);
			this.txtCilindrada.Name = "txtCilindrada";
			this.txtCilindrada.Size = new System.Drawing.Size(150, 20);
			this.txtCilindrada.TabIndex = 7;
			this.txtCilindrada.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblCc
			// 
			this.lblCc.AutoSize = true;
			this.lblCc.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCc.Location = new System.Drawing.Point(286, 150);
			this.lblCc.Name = "lblCc";
			this.lblCc.TabIndex = 8;
			this.lblCc.Text = "C.C.";
			// 
			// lblAceptar
			// 
			this.lblAceptar.AutoSize = true;
			this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAceptar.Location = new System.Drawing.Point(5, 219);
			this.lblAceptar.Name = "lblAceptar";
			this.lblAceptar.TabIndex = 9;
			this.lblAceptar.Text = "Guardar :";
			// 
			// btGuardar
			// 
			this.btGuardar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGuardar.BackgroundImage")));
			this.btGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btGuardar.Location = new System.Drawing.Point(85, 210);
			this.btGuardar.Name = "btGuardar";
			this.btGuardar.Size = new System.Drawing.Size(44, 36);
			this.btGuardar.TabIndex = 10;
			this.btGuardar.UseVisualStyleBackColor = true;
			this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
			// 
			// lblDeshacer
			// 
			this.lblDeshacer.AutoSize = true;
			this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDeshacer.Location = new System.Drawing.Point(145, 219);
			this.lblDeshacer.Name = "lblDeshacer";
			this.lblDeshacer.TabIndex = 11;
			this.lblDeshacer.Text = "Deshacer :";
			// 
			// btDeshacer
			// 
			this.btDeshacer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeshacer.BackgroundImage")));
			this.btDeshacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btDeshacer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDeshacer.Location = new System.Drawing.Point(230, 210);
			this.btDeshacer.Name = "btDeshacer";
			this.btDeshacer.Size = new System.Drawing.Size(44, 36);
			this.btDeshacer.TabIndex = 12;
			this.btDeshacer.UseVisualStyleBackColor = true;
			this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
			// 
			// lblCancelar
			// 
			this.lblCancelar.AutoSize = true;
			this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCancelar.Location = new System.Drawing.Point(290, 219);
			this.lblCancelar.Name = "lblCancelar";
			this.lblCancelar.TabIndex = 13;
			this.lblCancelar.Text = "Cancelar :";
			// 
			// btCancelar
			// 
			this.btCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancelar.BackgroundImage")));
			this.btCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancelar.Location = new System.Drawing.Point(375, 210);
			this.btCancelar.Name = "btCancelar";
			this.btCancelar.Size = new System.Drawing.Size(44, 36);
			this.btCancelar.TabIndex = 14;
			this.btCancelar.UseVisualStyleBackColor = true;
			this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
			// 
			// bind
			// 
			this.bind.DataSource = typeof(Negocio.EVehiculo);
			// 
			// errProv
			// 
			this.errProv.ContainerControl = this;
			// 
			// FVehiculo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(445, 260);
			this.Controls.Add(this.btCancelar);
			this.Controls.Add(this.lblCancelar);
			this.Controls.Add(this.btDeshacer);
			this.Controls.Add(this.lblDeshacer);
			this.Controls.Add(this.btGuardar);
			this.Controls.Add(this.lblAceptar);
			this.Controls.Add(this.lblCc);
			this.Controls.Add(this.txtCilindrada);
			this.Controls.Add(this.lblCilindrada);
			this.Controls.Add(this.txtModelo);
			this.Controls.Add(this.lblModelo);
			this.Controls.Add(this.txtMarca);
			this.Controls.Add(this.lblMarca);
			this.Controls.Add(this.txtMatricula);
			this.Controls.Add(this.lblMatricula);
			this.Name = "FVehiculo";
			this.Text = "Vehículo";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FVehiculo_FormClosed);
			this.Load += new System.EventHandler(this.FVehiculo_Load);
			((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblMatricula;
		private System.Windows.Forms.TextBox txtMatricula;
		private System.Windows.Forms.Label lblMarca;
		private System.Windows.Forms.TextBox txtMarca;
		private System.Windows.Forms.Label lblModelo;
		private System.Windows.Forms.TextBox txtModelo;
		private System.Windows.Forms.Label lblCilindrada;
		private System.Windows.Forms.TextBox txtCilindrada;
		private System.Windows.Forms.Label lblCc;
		private System.Windows.Forms.Label lblAceptar;
		private System.Windows.Forms.Button btGuardar;
		private System.Windows.Forms.Label lblDeshacer;
		private System.Windows.Forms.Button btDeshacer;
		private System.Windows.Forms.Label lblCancelar;
		private System.Windows.Forms.Button btCancelar;
		private System.Windows.Forms.BindingSource bind;
		private System.Windows.Forms.ErrorProvider errProv;
	}
}
