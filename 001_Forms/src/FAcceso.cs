using System;
using System.Windows.Forms;
using Aldatix.Negocio;
using Negocio;

namespace Forms
{
    /// <summary>
    /// FAcceso: pantalla de inicio de sesión. Comprueba el nick y la contraseña del usuario, muestra
    /// el formulario principal y vuelve aquí al cerrar la sesión.
    /// </summary>
    public partial class FAcceso : Form
    {
        private EColeccion<EUsuario> mUsuarios = null;

        public FAcceso(EColeccion<EUsuario> usuarios)
        {
            InitializeComponent();
            this.mUsuarios = usuarios;
        }

        private void FAcceso_Load(object sender, EventArgs e)
        {
            MostrarNuevoUsuario();
        }

        /// <summary>
        /// Sin ningún usuario todavía, sólo se puede crear el primero.
        /// </summary>
        private void MostrarNuevoUsuario()
        {
            this.btNuevoUsuario.Visible = this.lblNuevoUsuario.Visible = this.mUsuarios.Count == 0;
        }

        private void btAceptar_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.txtNick.Text) || String.IsNullOrEmpty(this.txtContrasenha.Text))
            {
                MessageBox.Show("Debe escribir el nick y la contraseña.", "Acceso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // La contraseña se guarda cifrada, así que se compara cifrada.
            EUsuario usuario = null;
            foreach (EUsuario u in this.mUsuarios)
            {
                if (this.txtNick.Text.Equals(u.Nick) && u.ObtenerPass(this.txtContrasenha.Text).Equals(u.Contrasenha))
                {
                    usuario = u;
                }
            }
            this.txtContrasenha.Text = "";
            if (usuario == null)
            {
                MessageBox.Show("El nick o la contraseña no son correctos.", "Acceso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            EUsuario.Actual = usuario;
            FPrincipal fPrincipal = new FPrincipal();
            // Al cerrar la sesión el principal se cierra y se vuelve a esta pantalla.
            fPrincipal.FormClosed += new FormClosedEventHandler(fPrincipal_FormClosed);
            this.Visible = false;
            fPrincipal.Show();
        }

        private void fPrincipal_FormClosed(object sender, FormClosedEventArgs e)
        {
            EUsuario.Actual = null;
            // Se recargan los usuarios por si se crearon o cambiaron durante la sesión.
            this.mUsuarios.Cargar();
            MostrarNuevoUsuario();
            this.Visible = true;
            this.txtNick.Focus();
        }

        private void btNuevoUsuario_Click(object sender, EventArgs e)
        {
            FUsuario fUsuario = new FUsuario();
            fUsuario.CrearNuevo(this.mUsuarios);
            fUsuario.ShowDialog();
            fUsuario.Dispose();
            // Si no se guardó, el usuario nuevo no queda en la lista.
            if (this.mUsuarios.Count > 0 && this.mUsuarios[this.mUsuarios.Count - 1].EsNuevo)
            {
                this.mUsuarios.RemoveAt(this.mUsuarios.Count - 1);
            }
            MostrarNuevoUsuario();
        }

        private void btSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
