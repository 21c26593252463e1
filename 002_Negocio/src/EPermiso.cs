/*
 * Links a user to one permission type and is stored in the Permisos table. Setting Tipo checks the
 * user's other permissions and records a property error when one of them already has the same
 * type. Comparar ranks the types Administrador, Secretario, Cronometrador, Publico from highest to
 * lowest. PermisoIgualOSuperior follows that order, except that a Secretario does not meet a
 * Cronometrador requirement.
 */
using System;
using Aldatix.Dal;
using Aldatix.Negocio;
using System.ComponentModel;

namespace Negocio
{
    /// <summary>
    /// Clase que representa la entidad Permiso.
    /// </summary>
    [Tabla("Permisos")]
    public class EPermiso : EIdBase
    {
        #region Nombres de Propiedades

        public const string NPTipo = "Tipo";
        public const string NPUsuario = "Usuario";

        #endregion

        #region Campos

        private TipoPermiso mTipo;
        private EUsuario mUsuario;

        #endregion

        #region Constructores

        public EPermiso()
            : base()
        {
        }
        /// <summary>
        /// Constructor que busca en la clase el permiso con el id especificado.
        /// </summary>
        /// <param name="vId">Identificador a buscar.</param>
        public EPermiso(Int32 vId)
            : base(vId)
        {
        }

        #endregion

        #region Métodos exclusivos

        protected override void InicializarObjetoNuevo()
        {
            // New permissions default to Publico.
            Tipo = TipoPermiso.Publico;
        }
        
        #endregion

        #region Comportamientos principales

        public override bool EsMasculino
        {
            get { return true; }
        }

        public override string NombreDeLaEntidad
        {
            get
            {
                return "Permiso";
            }
        }
        public override bool Modificable(string nombreProp)
        {
            if (!EstaCargado) return true;
            switch (nombreProp)
            {
                default:
                    return true;
            }
        }

        [Browsable(false)]
        public override string NPToString
        {
            get
            {
                // Returns the property name "Tipo", not the permission's value.
                return NPTipo.ToString();
            }
        }

        #endregion

        #region Propiedades publicas

        [Campo]
        [Requerido]
        public TipoPermiso Tipo
        {
            get
            {
                PrePropertyRead(NPTipo);
                return mTipo;
            }
            set
            {
                PrePropertyChanged(NPTipo);
                mTipo = value;
                // The duplicate check runs only when a user is already set, so assigning Usuario
                // after Tipo does not trigger it. It stops at the first other permission with the
                // same type, and this permission is skipped through Equals.
                Boolean bien = true;
                if (mUsuario != null)
                {
                    EColeccion<EPermiso> col = mUsuario.Permisos;
                    for (int i = 0; bien && i < col.Count; i++)
                    {
                        EPermiso ep = col[i];
                        bien = ((ep.Tipo != Tipo) || (ep.Equals(this)));
                    }
                    if (!bien)
                    {
                        // The error is attached to Tipo, and a later valid assignment removes it.
                        AddError(new Aldatix.Negocio.PropertyException(NPTipo, this, "El usuario ya tiene este permiso, elija otro."));
                    }
                    else RemoveError(NPTipo);
                }
                else RemoveError(NPTipo);
                OnPropertyChanged(NPTipo);
            }
        }
        [Campo("UsuarioId",Tamanyo=50)]
        public EUsuario Usuario
        {
            get
            {
                PrePropertyRead(NPUsuario);
                return mUsuario;
            }
            set
            {
                PrePropertyChanged(NPUsuario);
                mUsuario = value;
                OnPropertyChanged(NPUsuario);
            }
        }
        #endregion

        internal Int32 Comparar(EPermiso p)
        {
            // Returns 0 for equal types, 1 when this type ranks above p's and -1 when below.
            // Example: Secretario against Cronometrador gives 1, and against Administrador gives
            // -1. -2 comes back only for a Tipo outside the four handled values.
            if (p.Tipo.Equals(Tipo))
            {
                return 0;
            }
            switch (Tipo)
            {
                case TipoPermiso.Administrador:
                    return 1;
                case TipoPermiso.Secretario:
                    if (p.Tipo.Equals(TipoPermiso.Administrador))
                    {
                        return -1;
                    }
                    return 1;
                case TipoPermiso.Cronometrador:
                    if (p.Tipo.Equals(TipoPermiso.Administrador) || p.Tipo.Equals(TipoPermiso.Secretario))
                    {
                        return -1;
                    }
                    return 1;
                case TipoPermiso.Publico:
                    return -1;
            }
            return -2;
        }

        #region Funciones

        public override void Eliminar()
        {
            base.Eliminar();
        }
        
        #endregion

        public bool PermisoIgualOSuperior(TipoPermiso tp)
        {
            // Administrador meets every listed level and any type meets Publico. Cronometrador is
            // met only by Cronometrador or Administrador. An unlisted tp gives false.
            switch (tp)
            {
                case TipoPermiso.Administrador:
                    return (Tipo == TipoPermiso.Administrador);
                case TipoPermiso.Secretario:
                    return (Tipo == TipoPermiso.Administrador || Tipo == TipoPermiso.Secretario);
                case TipoPermiso.Cronometrador:
                    return (Tipo == TipoPermiso.Cronometrador || Tipo == TipoPermiso.Administrador);
                case TipoPermiso.Publico:
                    return true;
                default:
                    return false;
            }
        }
    }
}
