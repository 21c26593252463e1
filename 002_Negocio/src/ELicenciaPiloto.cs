/*
 * Numbered licence held by a pilot, stored in the LicenciasNumeradas table with its holder in the
 * PersonaId column. It adds a required Piloto reference to the numbered-licence base and clears it
 * on new objects. It also keeps every property editable and is displayed by its licence number.
 */
using System;
using Aldatix.Dal;
using Aldatix.Negocio;
using System.ComponentModel;

namespace Negocio
{
    [Tabla("LicenciasNumeradas")]
    public class ELicenciaPiloto : ELicenciaNumerada
    {
        #region Nombres de Propiedades

        public const string NPPiloto = "Piloto";

        #endregion

        private EPiloto mPiloto;

        #region Constructores

        public ELicenciaPiloto()
        {
        }
        public ELicenciaPiloto(Int32 vId)
            : base(vId)
        {
        }
        public ELicenciaPiloto(String num)
            : base(num)
        { }

        #endregion

        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
            // New licences start with no pilot, so the required Piloto has to be assigned before
            // saving.
            Piloto = null;
        }

        #region Comportamientos principales

        public override bool EsMasculino
        {
            get { return false; }
        }
        public override string NombreDeLaEntidad
        {
            get
            {
                return "LicenciaPiloto";
            }
        }

        public override bool Modificable(string nombreProp)
        {
            // All properties stay editable whether or not the licence is loaded; the switch has
            // only a default case.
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
                // Display uses the Numero property name from the base licence.
                return NPNumero;
            }
        }

        #endregion

        #region Propiedades Publicas

        [Requerido]
        [Campo("PersonaId")]
        public EPiloto Piloto
        {
            get
            {
                PrePropertyRead(NPPiloto);
                return mPiloto;
            }
            set
            {
                PrePropertyChanged(NPPiloto);
                // The pilot is stored by its person Id, since Piloto maps to the PersonaId column.
                mPiloto = value;
                OnPropertyChanged(NPPiloto);
            }
        }
        #endregion
    }
}
