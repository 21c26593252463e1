using System.Collections.Generic;

namespace Aldatix.Negocio.Vistas {
    /// <summary>
    /// Representa un departamento y un nivel de acceso dentro de él.
    /// </summary>
    public class Permiso {
        private string mDepartamento;
        private int mNivel;
        private static string mUsuarioActual;
        private static List<Permiso> mPermisosUsuario;

        /// <summary>
        /// Constructor de la clase Permiso.
        /// </summary>
        /// <param name="departamento">Nombre del departamento.</param>
        /// <param name="nivel">Nivel del acceso en el departamento.
        /// Un nivel mayor en el mismo departamento da permiso sobre los niveles inferiores
        /// </param>
        public Permiso(string departamento, int nivel) {
            mDepartamento = departamento;
            mNivel = nivel;
        }

        /// <summary>
        /// Nombre del departamento.
        /// </summary>
        public string Departamento {
            get { return mDepartamento; }
            set { mDepartamento = value; }
        }

        /// <summary>
        /// Nivel del acceso en el departamento.
        /// </summary>
        public int Nivel {
            get { return mNivel; }
            set { mNivel = value; }
        }

        /// <summary>
        /// Nombre del usuario actual. Se asigna mediante
        /// <see cref="AsignarUsuario"/>.
        /// </summary>
        public static string UsuarioActual {
            get { return mUsuarioActual; }
            private set { mUsuarioActual = value; }
        }

        /// <summary>
        /// Lista con los permisos del usuario actual.
        /// </summary>
        public static List<Permiso> PermisosUsuario {
            get { return mPermisosUsuario; }
            private set { mPermisosUsuario = value; }
        }

        /// <summary>
        /// Asigna el usuario actual y sus permisos.
        /// </summary>
        /// <param name="nombre"></param>
        /// <param name="permisosUsuario"></param>
        public static void AsignarUsuario(string nombre, List<Permiso> permisosUsuario) {
            // The current user and their permissions are static and shared by the whole process.
            // The list is stored by reference, not copied.
            mUsuarioActual = nombre;
            mPermisosUsuario = permisosUsuario;
        }

        /// <summary>
        /// Access is granted in three cases: the view belongs to the current user, the view is
        /// public (no owner and no permissions), or a permission match exists. A view owned by a
        /// different user falls through to the permission check, so department permissions can
        /// still grant access to it.
        /// </summary>
        public static bool ComprobarPermisos(Vista vista) {
            if (vista.Usuario != null && vista.Usuario == mUsuarioActual) {    //Me la ha asignado a mi
                return true;
            }
            else if ((vista.Usuario == null) && (vista.Permisos.Count == 0)) { //Es de todos
                return true;
            }
            else {
                return ComprobarPermisosUsuario(vista.Permisos);        //Comprobar mis permisos
            }

        }

        /// <summary>
        /// A user permission matches a view permission when the departments are equal and the
        /// user's level is at least the required level. A view permission with a null department
        /// accepts a sufficient level from any department. For example, a user permission (Ventas,
        /// 3) satisfies a view permission (Ventas, 2) or (null, 3), but not (Compras, 1). With no
        /// user permissions assigned, the result is always false.
        /// </summary>
        private static bool ComprobarPermisosUsuario(List<Permiso> PermisosVista) {
            if (PermisosUsuario != null) {
                foreach (Permiso mio in PermisosUsuario) {
                    foreach (Permiso suyo in PermisosVista) {
                        if ((mio.Departamento == suyo.Departamento && mio.Nivel >= suyo.Nivel) ||
                            (suyo.Departamento == null && mio.Nivel >= suyo.Nivel))
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Equality compares the department and the level.
        /// </summary>
        public override bool Equals(object obj) {
            Permiso otro = obj as Permiso;
            if (otro != null && otro.Departamento == this.Departamento && otro.Nivel == this.Nivel)
                return true;
            else return false;
        }
    }
}
