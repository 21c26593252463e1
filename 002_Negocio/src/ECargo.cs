/*
 * Entity stored in the CargosOficialCarrera table that links an official, a race and a post type,
 * with a CD-president flag and a numbered license. Each property reads through PrePropertyRead and
 * writes between PrePropertyChanged and OnPropertyChanged. The EsPresidenteCD and Licencia setters
 * also check the new value against other properties and record or clear a PropertyException with
 * AddError and RemoveError. Two static helpers search a collection that is already in memory by
 * post type.
 */
using System;
using Aldatix.Negocio;
using Aldatix.Dal;
using System.ComponentModel;

namespace Negocio
{
    [Tabla("CargosOficialCarrera")]
    public class ECargo: EIdBase
    {
        /// <summary>
        /// Property-name constants passed to the read and change hooks and to error records; they
        /// must match the property names.
        /// </summary>
        public const string NPCargo = "Cargo";
        public const string NPOficial = "Oficial";
        public const string NPCarrera = "Carrera";
        public const string NPEsPresidenteCD = "EsPresidenteCD";
        public const string NPLicencia = "Licencia";

        private TipoCargoOficial mCargo;
        private EOficial mOficial;
        private ECarrera mCarrera;
        private bool mEsPresidenteCD;
        private ELicenciaOficial mLicencia;

        #region constructores
        public ECargo() : base() { }

        public ECargo(int vId) : base(vId) { }

        /// <summary>
        /// New objects start with no post type and no linked official or race; the president flag
        /// and license keep their defaults, false and null.
        /// </summary>
        protected override void InicializarObjetoNuevo()
        {
            mCargo = TipoCargoOficial.Ninguno;
            mOficial = null;
            mCarrera = null;
        }
        #endregion constructores

        public override bool EsMasculino
        {
            get { return true; }
        }

        public override string NombreDeLaEntidad
        {
            get { return NPCargo; }
        }

        /// <summary>
        /// Both branches return true, so every property can be edited whether or not the entity was
        /// loaded.
        /// </summary>
        public override bool Modificable(string nombreProp)
        {
            if (!EstaCargado) return true;
            else
                return true;
        }

        [Browsable(false)]
        public override string NPToString
        {
            get { return NPCargo; }
        }

        #region Campos relacionados

        [Campo("Cargo")] 
        public TipoCargoOficial Cargo
        {
            get
            {
                PrePropertyRead(NPCargo);
                return mCargo;
            }

            set
            {
                PrePropertyChanged(NPCargo);
                mCargo = value;
                OnPropertyChanged(NPCargo);
            }
        }

        [Campo("PersonaId")]
        public EOficial Oficial
        {
            get
            {
                PrePropertyRead(NPOficial);
                return mOficial;
            }
            set
            {
                PrePropertyChanged(NPOficial);
                mOficial = value;
                OnPropertyChanged(NPOficial);
            }
        }

        [Campo("CarreraId")]
        public ECarrera Carrera
        {
            get
            {
                PrePropertyRead(NPCarrera);
                return mCarrera;
            }

            set
            {
                PrePropertyChanged(NPCarrera);
                mCarrera = value;
                OnPropertyChanged(NPCarrera);
            }
        }

        [Campo]
        public bool EsPresidenteCD
        {
            get
            {
                PrePropertyRead(NPEsPresidenteCD);
                return mEsPresidenteCD;
            }

            set
            {
                PrePropertyChanged(NPEsPresidenteCD);
                mEsPresidenteCD = value;
                // The check uses the Cargo value at the moment this setter runs, and the Cargo
                // setter never re-checks it, so set Cargo before EsPresidenteCD. For example, with
                // Cargo equal to Ninguno, setting true records the error.
                if (EsPresidenteCD && Cargo != TipoCargoOficial.CDeportivo)
                    AddError(new PropertyException(NPEsPresidenteCD, this, "El cargo debe ser de tipo comisario deportivo."));
                else RemoveError(NPEsPresidenteCD);
                OnPropertyChanged(NPEsPresidenteCD);
            }
        }

        [Campo("LicenciaNumeradaId")]
        public ELicenciaOficial Licencia
        {
            get
            {
                PrePropertyRead(NPLicencia);
                return mLicencia;
            }

            set
            {
                PrePropertyChanged(NPLicencia);
                mLicencia = value;
                // The check reads the new license's Cargo and Oficial and this entity's Oficial
                // and its LicenciasOficial, so all of these must be non-null here. The error is
                // recorded only when the license matches neither this post type nor this official
                // and is not in the official's license list.
                if (!(Licencia.Cargo.Equals(Cargo) || Licencia.Oficial.Equals(Oficial)) && !Oficial.LicenciasOficial.Contains(Licencia) )
                    AddError(new PropertyException(NPLicencia, this, "Esta Licencia debe pertenecer al oficial correspondiente."));
                else RemoveError(NPLicencia);
                OnPropertyChanged(NPLicencia);
            }
        }

        #endregion
        /// <summary>
        /// Returns the first match in collection order. With pres true, only the CD president
        /// matches, regardless of tco.
        /// </summary>
        public static ECargo GetCargo(TipoCargoOficial tco, EColeccion<ECargo> col, bool pres)
        {
            // With pres false, entries are compared by Cargo equality with tco.
            foreach (ECargo car in col)
            {
                if (pres ? car.EsPresidenteCD : car.Cargo.Equals(tco)) { return car; }
            }
            // Null when the collection is empty or nothing matches.
            return null;
        }

        /// <summary>
        /// Builds a new collection of every entry whose Cargo equals tco, keeping source order; the
        /// source is not changed and the result is empty when nothing matches.
        /// </summary>
        public static EColeccion<ECargo> GetCollectionCargo(TipoCargoOficial tco, EColeccion<ECargo> col)
        {
            EColeccion<ECargo> tempo = new EColeccion<ECargo>();
            foreach (ECargo car in col)
            {
                if (car.Cargo.Equals(tco)) { tempo.Add(car); }
            }

            return tempo;
        }
    }
}
