/*
 * Shows one EImagen as a tile with its picture and name, opens it enlarged in FImagen on button
 * click or double-click, and lets the user tick it for removal. The image given to the constructor
 * is only added to the BindingSource on Load, which is when the picture and name bindings fill.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Negocio;

namespace Forms
{
    /// <summary>
    /// Control de usuario que permite cargar una imagen.
    /// </summary>
    public partial class CImagen : UserControl
    {
        EImagen obj = null;

        public CImagen(EImagen imagen)
        {
            InitializeComponent();

            obj = imagen;
        }

        private void CImagen_Load(object sender, EventArgs e)
        {
            // For users whose highest permission is public, the button moves under the name label
            // and the checkbox is hidden.
            if (EUsuario.Actual.GetMayorPermiso().Tipo == TipoPermiso.Publico)
            {
                btAmpliar.Location = new Point(lblNombreImagen.Location.X, btAmpliar.Location.Y);
                chbEliminar.Visible = false;
            }

            if (obj != null)
            {
                bind.Add(obj);
            }
        }

        private void btAmpliar_Click(object sender, EventArgs e)
        {
            if (obj != null)
            {
                FImagen f = new FImagen();
                f.Cargar(obj);
                // Modal, so the tile stays blocked until the enlarged view closes.
                f.ShowDialog();
            }
            else
            {
                MessageBox.Show("No se puede ampliar la imagen por que no existe.",
                    "INFO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Permite obtener la imagen del control.
        /// </summary>
        /// <returns>Imagen seleccionada.</returns>
        public EImagen Extraer()
        {
            return obj;
        }

        /// <summary>
        /// Indica si el control de usuario esta seleccionado.
        /// </summary>
        public bool EstaSeleccionado()
        {
            // A hidden checkbox never counts as selected, even if checked.
            return (chbEliminar.Visible && chbEliminar.Checked);
        }
    }
}
