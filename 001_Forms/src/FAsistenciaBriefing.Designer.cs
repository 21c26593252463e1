namespace Forms
{
    partial class FAsistenciaBriefing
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAsistenciaBriefing));
            this.lblNoPresentados = new System.Windows.Forms.Label();
            this.lblPresentados = new System.Windows.Forms.Label();
            this.btQuitar = new System.Windows.Forms.Button();
            this.btAgregar = new System.Windows.Forms.Button();
            this.lvNoPresentados = new System.Windows.Forms.ListView();
            this.cDorsal = new System.Windows.Forms.ColumnHeader();
            this.cEscuderia = new System.Windows.Forms.ColumnHeader();
            this.cInscrito = new System.Windows.Forms.ColumnHeader();
            this.lvPresentados = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblNoPresentados
            // 
            this.lblNoPresentados.AutoSize = true;
            this.lblNoPresentados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNoPresentados.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoPresentados.Location = new System.Drawing.Point(34, 31);
            this.lblNoPresentados.Name = "lblNoPresentados";
            this.lblNoPresentados.Size = new System.Drawing.Size(313, 20);
            this.lblNoPresentados.TabIndex = 2;
            this.lblNoPresentados.Text = "INSCRITOS NO PRESENTADOS AL BRIEFING";
            // 
            // lblPresentados
            // 
            this.lblPresentados.AutoSize = true;
            this.lblPresentados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPresentados.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPresentados.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPresentados.Location = new System.Drawing.Point(34, 303);
            this.lblPresentados.Name = "lblPresentados";
            this.lblPresentados.Size = new System.Drawing.Size(288, 20);
            this.lblPresentados.TabIndex = 3;
            this.lblPresentados.Text = "INSCRITOS PRESENTADOS AL BRIEFING";
            // 
            // btQuitar
            // 
            this.btQuitar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btQuitar.Image = ((System.Drawing.Image)(resources.GetObject("btQuitar.Image")));
            this.btQuitar.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btQuitar.Location = new System.Drawing.Point(374, 326);
            this.btQuitar.Name = "btQuitar";
            this.btQuitar.Size = new System.Drawing.Size(75, 58);
            this.btQuitar.TabIndex = 101;
            this.btQuitar.Text = "Quitar \r\nde \r\npresentados";
            this.btQuitar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btQuitar.UseVisualStyleBackColor = true;
            this.btQuitar.Click += new System.EventHandler(this.btQuitar_Click);
            // 
            // btAgregar
            // 
            this.btAgregar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAgregar.Image = ((System.Drawing.Image)(resources.GetObject("btAgregar.Image")));
            this.btAgregar.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btAgregar.Location = new System.Drawing.Point(374, 54);
            this.btAgregar.Name = "btAgregar";
            this.btAgregar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btAgregar.Size = new System.Drawing.Size(75, 58);
            this.btAgregar.TabIndex = 100;
            this.btAgregar.Text = "Agregar \r\na\r\npresentados";
            this.btAgregar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAgregar.UseVisualStyleBackColor = true;
            this.btAgregar.Click += new System.EventHandler(this.btAgregar_Click);
            // 
            // lvNoPresentados
            // 
            this.lvNoPresentados.BackColor = System.Drawing.Color.Gainsboro;
            this.lvNoPresentados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvNoPresentados.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cDorsal,
            this.cEscuderia,
            this.cInscrito});
            this.lvNoPresentados.FullRowSelect = true;
            this.lvNoPresentados.GridLines = true;
            this.lvNoPresentados.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvNoPresentados.Location = new System.Drawing.Point(12, 54);
            this.lvNoPresentados.MultiSelect = false;
            this.lvNoPresentados.Name = "lvNoPresentados";
            this.lvNoPresentados.Size = new System.Drawing.Size(356, 209);
            this.lvNoPresentados.TabIndex = 102;
            this.lvNoPresentados.UseCompatibleStateImageBehavior = false;
            this.lvNoPresentados.View = System.Windows.Forms.View.Details;
            // 
            // cDorsal
            // 
            this.cDorsal.Text = "Número";
            this.cDorsal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cDorsal.Width = 49;
            // 
            // cEscuderia
            // 
            this.cEscuderia.Text = "Concursante";
            this.cEscuderia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cEscuderia.Width = 125;
            // 
            // cInscrito
            // 
            this.cInscrito.Text = "Inscrito";
            this.cInscrito.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cInscrito.Width = 178;
            // 
            // lvPresentados
            // 
            this.lvPresentados.BackColor = System.Drawing.Color.Gainsboro;
            this.lvPresentados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvPresentados.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvPresentados.FullRowSelect = true;
            this.lvPresentados.GridLines = true;
            this.lvPresentados.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPresentados.Location = new System.Drawing.Point(12, 326);
            this.lvPresentados.Name = "lvPresentados";
            this.lvPresentados.Size = new System.Drawing.Size(356, 209);
            this.lvPresentados.TabIndex = 103;
            this.lvPresentados.UseCompatibleStateImageBehavior = false;
            this.lvPresentados.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Número";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 49;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Concursante";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 125;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Inscrito";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 178;
            // 
            // FAsistenciaBriefing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(467, 549);
            this.Controls.Add(this.lvPresentados);
            this.Controls.Add(this.lvNoPresentados);
            this.Controls.Add(this.btQuitar);
            this.Controls.Add(this.btAgregar);
            this.Controls.Add(this.lblPresentados);
            this.Controls.Add(this.lblNoPresentados);
            this.Name = "FAsistenciaBriefing";
            this.Text = "FAsistenciaBriefing";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNoPresentados;
        private System.Windows.Forms.Label lblPresentados;
        private System.Windows.Forms.Button btQuitar;
        private System.Windows.Forms.Button btAgregar;
        private System.Windows.Forms.ListView lvNoPresentados;
        private System.Windows.Forms.ColumnHeader cDorsal;
        private System.Windows.Forms.ColumnHeader cEscuderia;
        private System.Windows.Forms.ColumnHeader cInscrito;
        private System.Windows.Forms.ListView lvPresentados;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}
