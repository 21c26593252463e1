/*
 * Authorized-list document type stored in the shared Documentos table. It adds no fields of its
 * own and only supplies its entity name, a masculine flag, an empty NPToString and an always-true
 * Modificable.
 */
using Aldatix.Negocio;
using Aldatix.Dal;

namespace Negocio
{
    [Tabla("Documentos")]
    public class EDocListaAutorizados : EDocumento
    {
        #region constructores
        public EDocListaAutorizados() : base() { }

        public EDocListaAutorizados(int vId) : base(vId) { }

        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
        }
        #endregion constructores

        public override bool EsMasculino
        {
            get { return true; }
        }

        public override string NombreDeLaEntidad
        {
            get { return "DocListaAutorizados"; }
        }

        /// <summary>
        /// Both branches return true, so every property can be edited.
        /// </summary>
        public override bool Modificable(string nombreProp)
        {
            if (!EstaCargado) return true;
            else
                return true;
        }

        [System.ComponentModel.Browsable(false)]
        public override string NPToString
        {
            // Empty name for the display property.
            get { return ""; }
        }
    }
}
