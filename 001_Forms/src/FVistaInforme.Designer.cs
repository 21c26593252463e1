namespace Forms
{
	partial class FVistaInforme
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FVistaInforme));
			this.rv = new Microsoft.Reporting.WinForms.ReportViewer();
			this.SuspendLayout();
			// 
			// rv
			// 
			this.rv.AutoScroll = true;
			this.rv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rv.Location = new System.Drawing.Point(0, 0);
			this.rv.Name = "rv";
			this.rv.Size = new System.Drawing.Size(576, 530);
			this.rv.TabIndex = 0;
			// 
			// FVistaInforme
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(576, 530);
			this.Controls.Add(this.rv);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FVistaInforme";
			this.Text = "Vista Impresión";
			this.Load += new System.EventHandler(this.FVistaInforme_Load);
			this.ResumeLayout(false);
		}

		#endregion

		private Microsoft.Reporting.WinForms.ReportViewer rv;
	}
}
