using System;
using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// FAcercaDe: datos del programa.
    /// </summary>
    public partial class FAcercaDe : Form
    {
        public FAcercaDe()
        {
            InitializeComponent();
        }

        private void FAcercaDe_Load(object sender, EventArgs e)
        {
            lblVersion.Text = "Versión " + Application.ProductVersion;
        }

        private void btAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
