/*
 * Numbered licence held by a co-pilot. It extends ELicenciaNumerada, shares the LicenciasNumeradas
 * table, and adds a required link to the co-pilot stored in the PersonaId column. It displays
 * itself by its licence number.
 */
using Aldatix.Dal;
using Aldatix.Negocio;
using System.ComponentModel;


namespace Negocio {
    [Tabla("LicenciasNumeradas")]
    public class ELicenciaCopiloto : ELicenciaNumerada {
        #region Propiedades
        public const string NPCopiloto = "Copiloto";
         private ECopiloto mCopiloto;
       
        #endregion

        #region Constructores
        public ELicenciaCopiloto() {
        }

        public ELicenciaCopiloto(int vId)
            : base(vId) {
        }

        public ELicenciaCopiloto(string num)
            : base(num) {
        }
        #endregion

        #region ELicenciaNumerada
        /// <summary>
        /// Runs the base initialisation first, then clears the co-pilot link for a new licence.
        /// </summary>
        protected override void InicializarObjetoNuevo() {
            base.InicializarObjetoNuevo();
			Copiloto = null;
        }
        public override bool EsMasculino { get { return false; } }
        public override string NombreDeLaEntidad { get { return "LicenciaCopiloto"; } }

        /// <summary>
        /// Returns true in both branches, so every property stays editable.
        /// </summary>
        public override bool Modificable(string nombreProp) {
            if (!EstaCargado)
                return true;
            return true;
        }
        [Browsable(false)]
        public override string NPToString { get { return NPNumero; } }
        #endregion
	
        #region Propiedades públicas
         [Requerido]
        [Campo("PersonaId")]
        public ECopiloto Copiloto {
            get {
                PrePropertyRead(NPCopiloto);
                return mCopiloto;
            }
            set {
                PrePropertyChanged(NPCopiloto);
                mCopiloto = value;
                OnPropertyChanged(NPCopiloto);
            }
        }
		#endregion
    }
}
