using System;
using System.Windows.Forms;
using Aldatix.Negocio;

namespace Forms
{
    /// <summary>
    /// Diálogo para elegir una entidad de una colección. Las columnas las elige quien lo llama.
    /// </summary>
    public partial class FDialogo : Form
    {
        private IEColeccion mColeccion = null;
        private ESinClaveBase eleccion = null;

        public FDialogo(IEColeccion col)
        {
            InitializeComponent();
            mColeccion = col;
        }

        private void FDialogo_Load(object sender, EventArgs e)
        {
            dgv.DataSource = mColeccion;
            if (mColeccion != null && !String.IsNullOrEmpty(mColeccion.Titulo))
            {
                lblElegir.Text = "ELIJA: " + mColeccion.Titulo;
            }
        }

        /// <summary>
        /// También se ejecuta con doble click en una fila.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            if (dgv.CurrentRow != null)
            {
                eleccion = dgv.CurrentRow.DataBoundItem as ESinClaveBase;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("Debe elegir una fila.", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Devuelve la entidad elegida, o null si no se eligió ninguna.
        /// </summary>
        public ESinClaveBase ExtraerEleccion()
        {
            return eleccion;
        }
    }
}
