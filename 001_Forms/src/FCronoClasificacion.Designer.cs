namespace Forms {
    partial class FCronoClasificacion {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblTiempoSalida = new System.Windows.Forms.Label();
            this.txtMinutosLLegada = new System.Windows.Forms.TextBox();
            this.bind = new System.Windows.Forms.BindingSource(this.components);
            this.txtSegundosLLegada = new System.Windows.Forms.TextBox();
            this.txtMilesimasLLegada = new System.Windows.Forms.TextBox();
            this.chbAbandono = new System.Windows.Forms.CheckBox();
            this.txtMotivoAbandono = new System.Windows.Forms.TextBox();
            this.lblMotivoAbandono = new System.Windows.Forms.Label();
            this.errProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHoraLLegada = new System.Windows.Forms.TextBox();
            this.txtHoraSalida = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMilesimasSalida = new System.Windows.Forms.TextBox();
            this.txtSegundosSalida = new System.Windows.Forms.TextBox();
            this.txtMinutosSalida = new System.Windows.Forms.TextBox();
            this.lblTiempoLLegada = new System.Windows.Forms.Label();
            this.lblTituloTiempoReal = new System.Windows.Forms.Label();
            this.lblTiempoReal = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTiempoSalida
            // 
            this.lblTiempoSalida.AutoSize = true;
            this.lblTiempoSalida.BackColor = System.Drawing.Color.Transparent;
            this.lblTiempoSalida.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTiempoSalida.Location = new System.Drawing.Point(74, 42);
            this.lblTiempoSalida.Name = "lblTiempoSalida";
            this.lblTiempoSalida.Size = new System.Drawing.Size(128, 18);
            this.lblTiempoSalida.TabIndex = 0;
            this.lblTiempoSalida.Text = "TIEMPO SALIDA :";
            // 
            // txtMinutosLLegada
            // 
            this.txtMinutosLLegada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinutosLLegada.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "MinutosLLegada", true));
            this.txtMinutosLLegada.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinutosLLegada.Location = new System.Drawing.Point(302, 107);
            this.txtMinutosLLegada.Name = "txtMinutosLLegada";
            this.txtMinutosLLegada.Size = new System.Drawing.Size(52, 22);
            this.txtMinutosLLegada.TabIndex = 5;
            this.txtMinutosLLegada.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bind
            // 
            this.bind.DataSource = typeof(Negocio.EClasificacionCarrera);
            // 
            // txtSegundosLLegada
            // 
            this.txtSegundosLLegada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSegundosLLegada.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "SegundosLLegada", true));
            this.txtSegundosLLegada.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSegundosLLegada.Location = new System.Drawing.Point(378, 107);
            this.txtSegundosLLegada.Name = "txtSegundosLLegada";
            this.txtSegundosLLegada.Size = new System.Drawing.Size(50, 22);
            this.txtSegundosLLegada.TabIndex = 6;
            this.txtSegundosLLegada.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMilesimasLLegada
            // 
            this.txtMilesimasLLegada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMilesimasLLegada.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "MilesimasLLegada", true));
            this.txtMilesimasLLegada.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMilesimasLLegada.Location = new System.Drawing.Point(452, 107);
            this.txtMilesimasLLegada.Name = "txtMilesimasLLegada";
            this.txtMilesimasLLegada.Size = new System.Drawing.Size(48, 22);
            this.txtMilesimasLLegada.TabIndex = 7;
            this.txtMilesimasLLegada.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chbAbandono
            // 
            this.chbAbandono.AutoSize = true;
            this.chbAbandono.BackColor = System.Drawing.Color.Transparent;
            this.chbAbandono.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bind, "Abandono", true));
            this.chbAbandono.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAbandono.Location = new System.Drawing.Point(152, 268);
            this.chbAbandono.Name = "chbAbandono";
            this.chbAbandono.Size = new System.Drawing.Size(80, 22);
            this.chbAbandono.TabIndex = 8;
            this.chbAbandono.Text = "abandono";
            this.chbAbandono.UseVisualStyleBackColor = false;
            // 
            // txtMotivoAbandono
            // 
            this.txtMotivoAbandono.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMotivoAbandono.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "MotivoAbandono", true));
            this.txtMotivoAbandono.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMotivoAbandono.Location = new System.Drawing.Point(268, 269);
            this.txtMotivoAbandono.Name = "txtMotivoAbandono";
            this.txtMotivoAbandono.Size = new System.Drawing.Size(176, 22);
            this.txtMotivoAbandono.TabIndex = 9;
            // 
            // lblMotivoAbandono
            // 
            this.lblMotivoAbandono.AutoSize = true;
            this.lblMotivoAbandono.BackColor = System.Drawing.Color.Transparent;
            this.lblMotivoAbandono.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMotivoAbandono.Location = new System.Drawing.Point(265, 247);
            this.lblMotivoAbandono.Name = "lblMotivoAbandono";
            this.lblMotivoAbandono.Size = new System.Drawing.Size(119, 18);
            this.lblMotivoAbandono.TabIndex = 12;
            this.lblMotivoAbandono.Text = "Motivo Abandono :";
            // 
            // errProv
            // 
            this.errProv.BlinkRate = 200;
            this.errProv.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errProv.ContainerControl = this;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(360, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 16);
            this.label1.TabIndex = 13;
            this.label1.Text = ":";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(434, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 16);
            this.label3.TabIndex = 15;
            this.label3.Text = ":";
            // 
            // txtHoraLLegada
            // 
            this.txtHoraLLegada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHoraLLegada.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "HoraLLegada", true));
            this.txtHoraLLegada.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoraLLegada.Location = new System.Drawing.Point(231, 107);
            this.txtHoraLLegada.Name = "txtHoraLLegada";
            this.txtHoraLLegada.Size = new System.Drawing.Size(48, 22);
            this.txtHoraLLegada.TabIndex = 4;
            this.txtHoraLLegada.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtHoraSalida
            // 
            this.txtHoraSalida.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHoraSalida.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "HoraSalida", true));
            this.txtHoraSalida.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoraSalida.Location = new System.Drawing.Point(231, 41);
            this.txtHoraSalida.Name = "txtHoraSalida";
            this.txtHoraSalida.Size = new System.Drawing.Size(48, 22);
            this.txtHoraSalida.TabIndex = 0;
            this.txtHoraSalida.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(434, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 16);
            this.label5.TabIndex = 23;
            this.label5.Text = ":";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(360, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 16);
            this.label6.TabIndex = 22;
            this.label6.Text = ":";
            // 
            // txtMilesimasSalida
            // 
            this.txtMilesimasSalida.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMilesimasSalida.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "MilesimasSalida", true));
            this.txtMilesimasSalida.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMilesimasSalida.Location = new System.Drawing.Point(452, 41);
            this.txtMilesimasSalida.Name = "txtMilesimasSalida";
            this.txtMilesimasSalida.Size = new System.Drawing.Size(48, 22);
            this.txtMilesimasSalida.TabIndex = 3;
            this.txtMilesimasSalida.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSegundosSalida
            // 
            this.txtSegundosSalida.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSegundosSalida.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "SegundosSalida", true));
            this.txtSegundosSalida.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSegundosSalida.Location = new System.Drawing.Point(378, 41);
            this.txtSegundosSalida.Name = "txtSegundosSalida";
            this.txtSegundosSalida.Size = new System.Drawing.Size(50, 22);
            this.txtSegundosSalida.TabIndex = 2;
            this.txtSegundosSalida.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMinutosSalida
            // 
            this.txtMinutosSalida.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinutosSalida.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "MinutosSalida", true));
            this.txtMinutosSalida.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinutosSalida.Location = new System.Drawing.Point(302, 41);
            this.txtMinutosSalida.Name = "txtMinutosSalida";
            this.txtMinutosSalida.Size = new System.Drawing.Size(52, 22);
            this.txtMinutosSalida.TabIndex = 1;
            this.txtMinutosSalida.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTiempoLLegada
            // 
            this.lblTiempoLLegada.AutoSize = true;
            this.lblTiempoLLegada.BackColor = System.Drawing.Color.Transparent;
            this.lblTiempoLLegada.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTiempoLLegada.Location = new System.Drawing.Point(58, 108);
            this.lblTiempoLLegada.Name = "lblTiempoLLegada";
            this.lblTiempoLLegada.Size = new System.Drawing.Size(144, 18);
            this.lblTiempoLLegada.TabIndex = 18;
            this.lblTiempoLLegada.Text = "TIEMPO LLEGADA :";
            // 
            // lblTituloTiempoReal
            // 
            this.lblTituloTiempoReal.AutoSize = true;
            this.lblTituloTiempoReal.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloTiempoReal.Location = new System.Drawing.Point(89, 178);
            this.lblTituloTiempoReal.Name = "lblTituloTiempoReal";
            this.lblTituloTiempoReal.Size = new System.Drawing.Size(190, 22);
            this.lblTituloTiempoReal.TabIndex = 26;
            this.lblTituloTiempoReal.Text = "TIEMPO REALIZADO :";
            // 
            // lblTiempoReal
            // 
            this.lblTiempoReal.AutoSize = true;
            this.lblTiempoReal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTiempoReal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "TiempoRealToString", true));
            this.lblTiempoReal.Font = new System.Drawing.Font("Monotype Corsiva", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTiempoReal.Location = new System.Drawing.Point(326, 178);
            this.lblTiempoReal.Name = "lblTiempoReal";
            this.lblTiempoReal.Size = new System.Drawing.Size(112, 24);
            this.lblTiempoReal.TabIndex = 27;
            this.lblTiempoReal.Text = "__________";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(285, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 16);
            this.label2.TabIndex = 28;
            this.label2.Text = ":";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(285, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 16);
            this.label4.TabIndex = 29;
            this.label4.Text = ":";
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // FCronoClasificacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(586, 331);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTiempoReal);
            this.Controls.Add(this.lblTituloTiempoReal);
            this.Controls.Add(this.txtHoraSalida);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtMilesimasSalida);
            this.Controls.Add(this.txtSegundosSalida);
            this.Controls.Add(this.txtMinutosSalida);
            this.Controls.Add(this.lblTiempoLLegada);
            this.Controls.Add(this.txtHoraLLegada);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMotivoAbandono);
            this.Controls.Add(this.txtMotivoAbandono);
            this.Controls.Add(this.chbAbandono);
            this.Controls.Add(this.txtMilesimasLLegada);
            this.Controls.Add(this.txtSegundosLLegada);
            this.Controls.Add(this.txtMinutosLLegada);
            this.Controls.Add(this.lblTiempoSalida);
            this.Name = "FCronoClasificacion";
            this.Text = "FCronoClasificacion";
            this.Load += new System.EventHandler(this.FCronoClasificacion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTiempoSalida;
        private System.Windows.Forms.TextBox txtMinutosLLegada;
        private System.Windows.Forms.TextBox txtSegundosLLegada;
        private System.Windows.Forms.TextBox txtMilesimasLLegada;
        private System.Windows.Forms.BindingSource bind;
        private System.Windows.Forms.CheckBox chbAbandono;
        private System.Windows.Forms.TextBox txtMotivoAbandono;
        private System.Windows.Forms.Label lblMotivoAbandono;
        private System.Windows.Forms.ErrorProvider errProv;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTiempoReal;
        private System.Windows.Forms.Label lblTituloTiempoReal;
        private System.Windows.Forms.TextBox txtHoraSalida;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMilesimasSalida;
        private System.Windows.Forms.TextBox txtSegundosSalida;
        private System.Windows.Forms.TextBox txtMinutosSalida;
        private System.Windows.Forms.Label lblTiempoLLegada;
        private System.Windows.Forms.TextBox txtHoraLLegada;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
