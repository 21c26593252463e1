namespace Forms
{
	partial class FCampeonato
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCampeonato));
			this.lblNombre = new System.Windows.Forms.Label();
			this.txtNombre = new System.Windows.Forms.TextBox();
			this.lblAlias = new System.Windows.Forms.Label();
			this.txtAlias = new System.Windows.Forms.TextBox();
			this.lblCarreraPuntuable = new System.Windows.Forms.Label();
			this.cbCarreraPuntuable = new System.Windows.Forms.ComboBox();
			this.lblParticipanteAceptado = new System.Windows.Forms.Label();
			this.cbParticipanteAceptado = new System.Windows.Forms.ComboBox();
			this.chkActivo = new System.Windows.Forms.CheckBox();
			this.lblLogo = new System.Windows.Forms.Label();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.btLogo = new System.Windows.Forms.Button();
			this.lblAceptar = new System.Windows.Forms.Label();
			this.btGuardar = new System.Windows.Forms.Button();
			this.lblDeshacer = new System.Windows.Forms.Label();
			this.btDeshacer = new System.Windows.Forms.Button();
			this.lblCancelar = new System.Windows.Forms.Label();
			this.btCancelar = new System.Windows.Forms.Button();
			this.bind = new System.Windows.Forms.BindingSource(this.components);
			this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
			this.SuspendLayout();
			// 
			// lblNombre
			// 
			this.lblNombre.AutoSize = true;
			this.lblNombre.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.Location = new System.Drawing.Point(5, 10);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.TabIndex = 0;
			this.lblNombre.Text = "Nombre :";
			// 
			// txtNombre
			// 
			this.txtNombre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNombre.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Nombre", true));
			this.txtNombre.Location = new System.Drawing.Point(100, 10);
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(122, 20);
			this.txtNombre.TabIndex = 1;
			this.txtNombre.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblAlias
			// 
			this.lblAlias.AutoSize = true;
			this.lblAlias.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAlias.Location = new System.Drawing.Point(5, 35);
			this.lblAlias.Name = "lblAlias";
			this.lblAlias.TabIndex = 2;
			this.lblAlias.Text = "Alias :";
			// 
			// txtAlias
			// 
			this.txtAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAlias.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Alias", true));
			this.txtAlias.Location = new System.Drawing.Point(100, 35);
			this.txtAlias.Name = "txtAlias";
			this.txtAlias.Size = new System.Drawing.Size(122, 20);
			this.txtAlias.TabIndex = 3;
			this.txtAlias.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblCarreraPuntuable
			// 
			this.lblCarreraPuntuable.AutoSize = true;
			this.lblCarreraPuntuable.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCarreraPuntuable.Location = new System.Drawing.Point(5, 60);
			this.lblCarreraPuntuable.Name = "lblCarreraPuntuable";
			this.lblCarreraPuntuable.TabIndex = 4;
			this.lblCarreraPuntuable.Text = "Puntúan :";
			// 
			// cbCarreraPuntuable
			// 
			this.cbCarreraPuntuable.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbCarreraPuntuable.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bind, "CarreraPuntuable", true));
			this.cbCarreraPuntuable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCarreraPuntuable.FormattingEnabled = true;
			this.cbCarreraPuntuable.Location = new System.Drawing.Point(100, 60);
			this.cbCarreraPuntuable.Name = "cbCarreraPuntuable";
			this.cbCarreraPuntuable.Size = new System.Drawing.Size(122, 21);
			this.cbCarreraPuntuable.TabIndex = 5;
			// 
			// lblParticipanteAceptado
			// 
			this.lblParticipanteAceptado.AutoSize = true;
			this.lblParticipanteAceptado.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblParticipanteAceptado.Location = new System.Drawing.Point(5, 85);
			this.lblParticipanteAceptado.Name = "lblParticipanteAceptado";
			this.lblParticipanteAceptado.TabIndex = 6;
			this.lblParticipanteAceptado.Text = "Participante :";
			// 
			// cbParticipanteAceptado
			// 
			this.cbParticipanteAceptado.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbParticipanteAceptado.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bind, "ParticipanteAceptado", true));
			this.cbParticipanteAceptado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbParticipanteAceptado.FormattingEnabled = true;
			this.cbParticipanteAceptado.Location = new System.Drawing.Point(100, 85);
			this.cbParticipanteAceptado.Name = "cbParticipanteAceptado";
			this.cbParticipanteAceptado.Size = new System.Drawing.Size(122, 21);
			this.cbParticipanteAceptado.TabIndex = 7;
			// 
			// chkActivo
			// 
			this.chkActivo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chkActivo.Location = new System.Drawing.Point(100, 110);
			this.chkActivo.Name = "chkActivo";
			this.chkActivo.Size = new System.Drawing.Size(80, 20);
			this.chkActivo.TabIndex = 8;
			this.chkActivo.Text = "Activo";
			this.chkActivo.UseVisualStyleBackColor = true;
			this.chkActivo.Click += new System.EventHandler(this.chkActivo_Click);
			// 
			// lblLogo
			// 
			this.lblLogo.AutoSize = true;
			this.lblLogo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLogo.Location = new System.Drawing.Point(228, 10);
			this.lblLogo.Name = "lblLogo";
			this.lblLogo.TabIndex = 9;
			this.lblLogo.Text = "Logo :";
			// 
			// pbLogo
			// 
			this.pbLogo.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bind, "Logo", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.pbLogo.BackColor = System.Drawing.Color.LightSlateGray;
			this.pbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbLogo.Location = new System.Drawing.Point(313, 10);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size(110, 100);
			this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbLogo.TabIndex = 10;
			this.pbLogo.TabStop = false;
			// 
			// btLogo
			// 
			this.btLogo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btLogo.Location = new System.Drawing.Point(313, 115);
			this.btLogo.Name = "btLogo";
			this.btLogo.Size = new System.Drawing.Size(110, 25);
			this.btLogo.TabIndex = 11;
			this.btLogo.Text = "Examinar...";
			this.btLogo.UseVisualStyleBackColor = true;
			this.btLogo.Click += new System.EventHandler(this.btLogo_Click);
			// 
			// lblAceptar
			// 
			this.lblAceptar.AutoSize = true;
			this.lblAceptar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAceptar.Location = new System.Drawing.Point(5, 159);
			this.lblAceptar.Name = "lblAceptar";
			this.lblAceptar.TabIndex = 12;
			this.lblAceptar.Text = "Guardar :";
			// 
			// btGuardar
			// 
			this.btGuardar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btGuardar.BackgroundImage")));
			this.btGuardar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btGuardar.Location = new System.Drawing.Point(75, 150);
			this.btGuardar.Name = "btGuardar";
			this.btGuardar.Size = new System.Drawing.Size(44, 36);
			this.btGuardar.TabIndex = 13;
			this.btGuardar.UseVisualStyleBackColor = true;
			this.btGuardar.Click += new System.EventHandler(this.btGuardar_Click);
			// 
			// lblDeshacer
			// 
			this.lblDeshacer.AutoSize = true;
			this.lblDeshacer.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDeshacer.Location = new System.Drawing.Point(145, 158);
			this.lblDeshacer.Name = "lblDeshacer";
			this.lblDeshacer.TabIndex = 14;
			this.lblDeshacer.Text = "Deshacer :";
			// 
			// btDeshacer
			// 
			this.btDeshacer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDeshacer.BackgroundImage")));
			this.btDeshacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btDeshacer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDeshacer.Location = new System.Drawing.Point(218, 150);
			this.btDeshacer.Name = "btDeshacer";
			this.btDeshacer.Size = new System.Drawing.Size(44, 36);
			this.btDeshacer.TabIndex = 15;
			this.btDeshacer.UseVisualStyleBackColor = true;
			this.btDeshacer.Click += new System.EventHandler(this.btDeshacer_Click);
			// 
			// lblCancelar
			// 
			this.lblCancelar.AutoSize = true;
			this.lblCancelar.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCancelar.Location = new System.Drawing.Point(290, 159);
			this.lblCancelar.Name = "lblCancelar";
			this.lblCancelar.TabIndex = 16;
			this.lblCancelar.Text = "Cancelar :";
			// 
			// btCancelar
			// 
			this.btCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancelar.BackgroundImage")));
			this.btCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancelar.Location = new System.Drawing.Point(360, 150);
			this.btCancelar.Name = "btCancelar";
			this.btCancelar.Size = new System.Drawing.Size(44, 36);
			this.btCancelar.TabIndex = 17;
			this.btCancelar.UseVisualStyleBackColor = true;
			this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
			// 
			// bind
			// 
			this.bind.DataSource = typeof(Negocio.ECampeonato);
			// 
			// errProv
			// 
			this.errProv.ContainerControl = this;
			// 
			// FCampeonato
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(445, 200);
			this.Controls.Add(this.btCancelar);
			this.Controls.Add(this.lblCancelar);
			this.Controls.Add(this.btDeshacer);
			this.Controls.Add(this.lblDeshacer);
			this.Controls.Add(this.btGuardar);
			this.Controls.Add(this.lblAceptar);
			this.Controls.Add(this.btLogo);
			this.Controls.Add(this.pbLogo);
			this.Controls.Add(this.lblLogo);
			this.Controls.Add(this.chkActivo);
			this.Controls.Add(this.cbParticipanteAceptado);
			this.Controls.Add(this.lblParticipanteAceptado);
			this.Controls.Add(this.cbCarreraPuntuable);
			this.Controls.Add(this.lblCarreraPuntuable);
			this.Controls.Add(this.txtAlias);
			this.Controls.Add(this.lblAlias);
			this.Controls.Add(this.txtNombre);
			this.Controls.Add(this.lblNombre);
			this.Name = "FCampeonato";
			this.Text = "Campeonato";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FCampeonato_FormClosed);
			this.Load += new System.EventHandler(this.FCampeonato_Load);
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.TextBox txtNombre;
		private System.Windows.Forms.Label lblAlias;
		private System.Windows.Forms.TextBox txtAlias;
		private System.Windows.Forms.Label lblCarreraPuntuable;
		private System.Windows.Forms.ComboBox cbCarreraPuntuable;
		private System.Windows.Forms.Label lblParticipanteAceptado;
		private System.Windows.Forms.ComboBox cbParticipanteAceptado;
		private System.Windows.Forms.CheckBox chkActivo;
		private System.Windows.Forms.Label lblLogo;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Button btLogo;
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
