namespace Forms
{
	partial class FTramo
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTramo));
			this.lblNombre = new System.Windows.Forms.Label();
			this.txtNombre = new System.Windows.Forms.TextBox();
			this.lblLocalizacion = new System.Windows.Forms.Label();
			this.txtLocalizacion = new System.Windows.Forms.TextBox();
			this.lblDescripcion = new System.Windows.Forms.Label();
			this.txtDescripcion = new System.Windows.Forms.TextBox();
			this.lblDescripcionSalida = new System.Windows.Forms.Label();
			this.txtDescripcionSalida = new System.Windows.Forms.TextBox();
			this.lblDescripcionLLegada = new System.Windows.Forms.Label();
			this.txtDescripcionLLegada = new System.Windows.Forms.TextBox();
			this.lblLongitud = new System.Windows.Forms.Label();
			this.txtLongitud = new System.Windows.Forms.TextBox();
			this.chkEsAcumulable = new System.Windows.Forms.CheckBox();
			this.chkEstaCerrado = new System.Windows.Forms.CheckBox();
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
			// lblNombre
			// 
			this.lblNombre.AutoSize = true;
			this.lblNombre.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.Location = new System.Drawing.Point(20, 20);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.TabIndex = 0;
			this.lblNombre.Text = "Nombre :";
			// 
			// txtNombre
			// 
			this.txtNombre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNombre.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Nombre", true));
			this.txtNombre.Location = new System.Drawing.Point(150, 20);
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(220, 20);
			this.txtNombre.TabIndex = 1;
			this.txtNombre.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLocalizacion
			// 
			this.lblLocalizacion.AutoSize = true;
			this.lblLocalizacion.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLocalizacion.Location = new System.Drawing.Point(20, 50);
			this.lblLocalizacion.Name = "lblLocalizacion";
			this.lblLocalizacion.TabIndex = 2;
			this.lblLocalizacion.Text = "Localización :";
			// 
			// txtLocalizacion
			// 
			this.txtLocalizacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocalizacion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Localizacion", true));
			this.txtLocalizacion.Location = new System.Drawing.Point(150, 50);
			this.txtLocalizacion.Name = "txtLocalizacion";
			this.txtLocalizacion.Size = new System.Drawing.Size(220, 20);
			this.txtLocalizacion.TabIndex = 3;
			this.txtLocalizacion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblDescripcion
			// 
			this.lblDescripcion.AutoSize = true;
			this.lblDescripcion.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDescripcion.Location = new System.Drawing.Point(20, 80);
			this.lblDescripcion.Name = "lblDescripcion";
			this.lblDescripcion.TabIndex = 4;
			this.lblDescripcion.Text = "Descripción :";
			// 
			// txtDescripcion
			// 
			this.txtDescripcion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescripcion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Descripcion", true));
			this.txtDescripcion.Location = new System.Drawing.Point(150, 80);
			this.txtDescripcion.Name = "txtDescripcion";
			this.txtDescripcion.Size = new System.Drawing.Size(220, 20);
			this.txtDescripcion.TabIndex = 5;
			this.txtDescripcion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblDescripcionSalida
			// 
			this.lblDescripcionSalida.AutoSize = true;
			this.lblDescripcionSalida.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDescripcionSalida.Location = new System.Drawing.Point(20, 110);
			this.lblDescripcionSalida.Name = "lblDescripcionSalida";
			this.lblDescripcionSalida.TabIndex = 6;
			this.lblDescripcionSalida.Text = "Salida :";
			// 
			// txtDescripcionSalida
			// 
			this.txtDescripcionSalida.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescripcionSalida.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "DescripcionSalida", true));
			this.txtDescripcionSalida.Location = new System.Drawing.Point(150, 110);
			this.txtDescripcionSalida.Name = "txtDescripcionSalida";
			this.txtDescripcionSalida.Size = new System.Drawing.Size(220, 20);
			this.txtDescripcionSalida.TabIndex = 7;
			this.txtDescripcionSalida.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblDescripcionLLegada
			// 
			this.lblDescripcionLLegada.AutoSize = true;
			this.lblDescripcionLLegada.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDescripcionLLegada.Location = new System.Drawing.Point(20, 140);
			this.lblDescripcionLLegada.Name = "lblDescripcionLLegada";
			this.lblDescripcionLLegada.TabIndex = 8;
			this.lblDescripcionLLegada.Text = "Llegada :";
			// 
			// txtDescripcionLLegada
			// 
			this.txtDescripcionLLegada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescripcionLLegada.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "DescripcionLLegada", true));
			this.txtDescripcionLLegada.Location = new System.Drawing.Point(150, 140);
			this.txtDescripcionLLegada.Name = "txtDescripcionLLegada";
			this.txtDescripcionLLegada.Size = new System.Drawing.Size(220, 20);
			this.txtDescripcionLLegada.TabIndex = 9;
			this.txtDescripcionLLegada.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLongitud
			// 
			this.lblLongitud.AutoSize = true;
			this.lblLongitud.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLongitud.Location = new System.Drawing.Point(20, 170);
			this.lblLongitud.Name = "lblLongitud";
			this.lblLongitud.TabIndex = 10;
			this.lblLongitud.Text = "Longitud :";
			// 
			// txtLongitud
			// 
			this.txtLongitud.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLongitud.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Longitud", true));
			this.txtLongitud.Location = new System.Drawing.Point(150, 170);
			this.txtLongitud.Name = "txtLongitud";
			this.txtLongitud.Size = new System.Drawing.Size(80, 20);
			this.txtLongitud.TabIndex = 11;
			this.txtLongitud.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkEsAcumulable
			// 
			this.chkEsAcumulable.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chkEsAcumulable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bind, "EsAcumulable", true));
			this.chkEsAcumulable.Location = new System.Drawing.Point(150, 200);
			this.chkEsAcumulable.Name = "chkEsAcumulable";
			this.chkEsAcumulable.Size = new System.Drawing.Size(100, 20);
			this.chkEsAcumulable.TabIndex = 12;
			this.chkEsAcumulable.Text = "Acumulable";
			this.chkEsAcumulable.UseVisualStyleBackColor = true;
			// 
			// chkEstaCerrado
			// 
			this.chkEstaCerrado.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chkEstaCerrado.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bind, "EstaCerrado", true));
			this.chkEstaCerrado.Enabled = false;
			this.chkEstaCerrado.Location = new System.Drawing.Point(260, 200);
			this.chkEstaCerrado.Name = "chkEstaCerrado";
			this.chkEstaCerrado.Size = new System.Drawing.Size(80, 20);
			this.chkEstaCerrado.TabIndex = 13;
			this.chkEstaCerrado.Text = "Cerrado";
			this.chkEstaCerrado.UseVisualStyleBackColor = true;
			// 
			// lblAceptar
			// 
			this.lblAceptar.AutoSize = true;
			this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAceptar.Location = new System.Drawing.Point(38, 249);
			this.lblAceptar.Name = "lblAceptar";
			this.lblAceptar.TabIndex = 14;
			this.lblAceptar.Text = "Guardar :";
			// 
			// btGuardar
			// 
			this.btGuardar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGuardar.BackgroundImage")));
			this.btGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btGuardar.Location = new System.Drawing.Point(108, 240);
			this.btGuardar.Name = "btGuardar";
			this.btGuardar.Size = new System.Drawing.Size(44, 36);
			this.btGuardar.TabIndex = 15;
			this.btGuardar.UseVisualStyleBackColor = true;
			this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
			// 
			// lblDeshacer
			// 
			this.lblDeshacer.AutoSize = true;
			this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDeshacer.Location = new System.Drawing.Point(191, 248);
			this.lblDeshacer.Name = "lblDeshacer";
			this.lblDeshacer.TabIndex = 16;
			this.lblDeshacer.Text = "Deshacer :";
			// 
			// btDeshacer
			// 
			this.btDeshacer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeshacer.BackgroundImage")));
			this.btDeshacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btDeshacer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDeshacer.Location = new System.Drawing.Point(264, 240);
			this.btDeshacer.Name = "btDeshacer";
			this.btDeshacer.Size = new System.Drawing.Size(44, 36);
			this.btDeshacer.TabIndex = 17;
			this.btDeshacer.UseVisualStyleBackColor = true;
			this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
			// 
			// lblCancelar
			// 
			this.lblCancelar.AutoSize = true;
			this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCancelar.Location = new System.Drawing.Point(39, 301);
			this.lblCancelar.Name = "lblCancelar";
			this.lblCancelar.TabIndex = 18;
			this.lblCancelar.Text = "Cancelar :";
			// 
			// btCancelar
			// 
			this.btCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancelar.BackgroundImage")));
			this.btCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancelar.Location = new System.Drawing.Point(108, 292);
			this.btCancelar.Name = "btCancelar";
			this.btCancelar.Size = new System.Drawing.Size(44, 36);
			this.btCancelar.TabIndex = 19;
			this.btCancelar.UseVisualStyleBackColor = true;
			this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
			// 
			// bind
			// 
			this.bind.DataSource = typeof(Negocio.ETramo);
			// 
			// errProv
			// 
			this.errProv.ContainerControl = this;
			// 
			// FTramo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(400, 340);
			this.Controls.Add(this.btCancelar);
			this.Controls.Add(this.lblCancelar);
			this.Controls.Add(this.btDeshacer);
			this.Controls.Add(this.lblDeshacer);
			this.Controls.Add(this.btGuardar);
			this.Controls.Add(this.lblAceptar);
			this.Controls.Add(this.chkEstaCerrado);
			this.Controls.Add(this.chkEsAcumulable);
			this.Controls.Add(this.txtLongitud);
			this.Controls.Add(this.lblLongitud);
			this.Controls.Add(this.txtDescripcionLLegada);
			this.Controls.Add(this.lblDescripcionLLegada);
			this.Controls.Add(this.txtDescripcionSalida);
			this.Controls.Add(this.lblDescripcionSalida);
			this.Controls.Add(this.txtDescripcion);
			this.Controls.Add(this.lblDescripcion);
			this.Controls.Add(this.txtLocalizacion);
			this.Controls.Add(this.lblLocalizacion);
			this.Controls.Add(this.txtNombre);
			this.Controls.Add(this.lblNombre);
			this.Name = "FTramo";
			this.Text = "Tramo";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FTramo_FormClosed);
			this.Load += new System.EventHandler(this.FTramo_Load);
			((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.TextBox txtNombre;
		private System.Windows.Forms.Label lblLocalizacion;
		private System.Windows.Forms.TextBox txtLocalizacion;
		private System.Windows.Forms.Label lblDescripcion;
		private System.Windows.Forms.TextBox txtDescripcion;
		private System.Windows.Forms.Label lblDescripcionSalida;
		private System.Windows.Forms.TextBox txtDescripcionSalida;
		private System.Windows.Forms.Label lblDescripcionLLegada;
		private System.Windows.Forms.TextBox txtDescripcionLLegada;
		private System.Windows.Forms.Label lblLongitud;
		private System.Windows.Forms.TextBox txtLongitud;
		private System.Windows.Forms.CheckBox chkEsAcumulable;
		private System.Windows.Forms.CheckBox chkEstaCerrado;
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
