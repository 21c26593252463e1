/*
 * Models a race official as a person row in the Personas table, marked by EsOficial and with its
 * own active flag column. Its licences and race posts are child collections loaded lazily on first
 * access, and both count toward EstaSucio once loaded. PuedeEjercer and Licencia look for a
 * licence whose post matches a requested type and cache the match in licenciaActual. Deletion is
 * refused while the official holds race posts; otherwise the licences are deleted and then the
 * person, all in one transaction.
 */
using System;
using System.ComponentModel;
using Aldatix.Dal;
using Aldatix.Negocio;
using Negocio;

namespace Negocio
{
    [Tabla("Personas")]
    public class EOficial : EPersona
    {
        #region Nombres de propiedades

        public const string NPActivo = "Activo";
        public const string NPEsOficial = "EsOficial";
        public const string NPLicenciasOficial = "LicenciasOficial";
        public const string NPOficialCarreras = "OficialCarreras";

        #endregion
       
        #region Campos

        private Boolean mActivo;
        private Boolean mEsOficial;
        private EColeccion<ELicenciaOficial> mLicenciasOficial = null;
        private EColeccion<ECargo> mOficialCarreras = null;

        /// <summary>
        /// Last licence matched by PuedeEjercer or Licencia; Licencia reuses it when asked for the
        /// same post again, and a miss clears it.
        /// </summary>
        private ELicenciaOficial licenciaActual = null;

        #endregion

        #region Constructores

        public EOficial()
        {
        }
        public EOficial(Int32 vId)
            : base(vId)
        {
        }
        public EOficial(String nif)
            : base(nif)
        {
        }

        #endregion
       
        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
            // Persons created as officials are flagged EsOficial, which GetCollection filters on.
            EsOficial = true;
        }

        #region Comportamientos principales

        public override bool EsMasculino
        {
            get { return true; }
        }
        public override string NombreDeLaEntidad
        {
            get
            {
                return "Oficial";
            }
        }

        public override bool Modificable(string nombreProp)
        {
            // Unloaded objects are fully editable; loaded ones follow the person rules.
            if (!EstaCargado) return true;
            return base.Modificable(nombreProp);
        }

        [Browsable(false)]
        public override string NPToString
        {
            get
            {
                return base.NPToString;
            }
        }
        #endregion

        #region Propiedades Publicas

        /// <summary>
        /// Maps the active flag to the ActivoOficial column, so an official's active state is kept
        /// in a column of its own.
        /// </summary>
        [Campo("ActivoOficial")]
        public override Boolean Activo
        {
            get
            {
                PrePropertyRead(NPActivo);
                return mActivo;
            }
            set
            {
                PrePropertyChanged(NPActivo);
                mActivo = value;
                OnPropertyChanged(NPActivo);
            }
        }

        [Campo]
        public Boolean EsOficial
        {
            get
            {
                PrePropertyRead(NPEsOficial);
                return mEsOficial;
            }
            set
            {
                PrePropertyChanged(NPEsOficial);
                mEsOficial = value;
                OnPropertyChanged(NPEsOficial);
            }
        }

        public EColeccion<ELicenciaOficial> LicenciasOficial
        {
            get
            {
                if (mLicenciasOficial == null)
                {
                    mLicenciasOficial = new EColeccion<ELicenciaOficial>();

                    // Licences are loaded in three queries, one for each licence target type:
                    // Oficial, OPracticas and Otros. They are appended in that order, so licences
                    // of any other target type are left out. A new official runs no queries.
                    if (!EsNuevo)
                    {
                        EColeccion<ELicenciaOficial> lista1 = new EColeccion<ELicenciaOficial>();
                        lista1.Filtros.Add(ELicenciaOficial.NPOficial, this);
                        lista1.Filtros.Add(EOficial.Profundizar(typeof(ELicenciaOficial), ELicenciaOficial.NPLicencia, ELicencia.NPTipoDirigido), TipoDirigido.Oficial);
                        lista1.Cargar();

                        EColeccion<ELicenciaOficial> lista2 = new EColeccion<ELicenciaOficial>();
                        lista2.Filtros.Add(ELicenciaOficial.NPOficial, this);
                        lista2.Filtros.Add(EOficial.Profundizar(typeof(ELicenciaOficial), ELicenciaOficial.NPLicencia, ELicencia.NPTipoDirigido), TipoDirigido.OPracticas);
                        lista2.Cargar();

                        EColeccion<ELicenciaOficial> lista3 = new EColeccion<ELicenciaOficial>();
                        lista3.Filtros.Add(ELicenciaOficial.NPOficial, this);
                        lista3.Filtros.Add(EOficial.Profundizar(typeof(ELicenciaOficial), ELicenciaOficial.NPLicencia, ELicencia.NPTipoDirigido), TipoDirigido.Otros);
                        lista3.Cargar();

                        foreach (ELicenciaOficial j in lista1)
                        {
                            mLicenciasOficial.Add(j);
                        }
                        foreach (ELicenciaOficial j in lista2)
                        {
                            mLicenciasOficial.Add(j);
                        }
                        foreach (ELicenciaOficial j in lista3)
                        {
                            mLicenciasOficial.Add(j);
                        }
                    }
                    mLicenciasOficial.AddingNew += new AddingNewEventHandler(mLicenciasOficial_AddingNew);
                    // Sets the licence, number and post columns for display.
                    mLicenciasOficial.ColumnaMostrarRango(ELicenciaOficial.NPLicencia, ELicenciaOficial.NPNumero, ELicenciaOficial.NPCargo);
                }
                return mLicenciasOficial;
            }
        }

        /// <summary>
        /// Licences added through the collection start out linked to this official.
        /// </summary>
        void mLicenciasOficial_AddingNew(object sender, AddingNewEventArgs e)
        {
            ELicenciaOficial lc = new ELicenciaOficial();
            lc.Oficial = this;
            e.NewObject = lc;
        }

        public EColeccion<ECargo> OficialCarreras
        {
            get
            {
                if (mOficialCarreras == null)
                {
                    mOficialCarreras = new EColeccion<ECargo>();

                    // A new official has nothing stored, so no query runs.
                    if (!EsNuevo)
                    {
                        mOficialCarreras.Filtros.Add(ECargo.NPOficial, this);

                        mOficialCarreras.Cargar();
                    }
                    mOficialCarreras.AddingNew += new AddingNewEventHandler(mOficialCarreras_AddingNew);
                }
                return mOficialCarreras;
            }
        }

        /// <summary>
        /// Race posts added through the collection start out linked to this official.
        /// </summary>
        void mOficialCarreras_AddingNew(object sender, AddingNewEventArgs e)
        {
            ECargo co = new ECargo();
            co.Oficial = this;
            e.NewObject = co;
        }

        #endregion

        #region Funciones

        public static EColeccion<EOficial> GetCollection()
        {
            return GetCollection(false, false);
        }
        /// <summary>
        /// Only persons with EsOficial set; with vacio the collection comes back unloaded,
        /// otherwise it loads, asynchronously if requested.
        /// </summary>
        public static EColeccion<EOficial> GetCollection(bool vacio, bool asincronamente)
        {
            EColeccion<EOficial> oficiales = new EColeccion<EOficial>("OFICIALES");
            oficiales.Filtros.Add(NPEsOficial, true);
            oficiales.ColumnaMostrarRango(NPNif, NPNombre, NPApellidos, NPFechaNacimiento, NPDireccion);
            if (!vacio) oficiales.Cargar(asincronamente);
            return oficiales;
        }
        /// <summary>
        /// Loads at once, filtered by the official active flag as well as EsOficial.
        /// </summary>
        public static EColeccion<EOficial> GetCollection(Boolean activo)
        {
            EColeccion<EOficial> oficiales = new EColeccion<EOficial>("OFICIALES");
            oficiales.Filtros.Add(NPEsOficial, true);
            oficiales.Filtros.Add(EOficial.NPActivo, activo);
            oficiales.ColumnaMostrarRango(NPNif, NPNombre, NPApellidos, NPFechaNacimiento, NPDireccion);
            oficiales.Cargar();
            return oficiales;
        }

        /// <summary>
        /// Returns true for the first licence whose Cargo equals tco and caches it, so a following
        /// Licencia(tco) call returns that licence without scanning; a miss clears the cache.
        /// </summary>
        public Boolean PuedeEjercer(TipoCargoOficial tco)
        {
            foreach (ELicenciaOficial eco in LicenciasOficial)
            {
                if (eco.Cargo.Equals(tco))
                {
                    licenciaActual = eco;
                    return true;
                }
            }
            licenciaActual = null;
            return false;
        }
        public ELicenciaOficial Licencia(TipoCargoOficial tco)
        {
            // The cached licence is reused only when its post matches; otherwise the list is
            // scanned and the cache is updated, or cleared when nothing matches.
            if(licenciaActual!=null && licenciaActual.Cargo.Equals(tco))
            {
                return licenciaActual;
            }
            else
            {
                foreach (ELicenciaOficial eco in LicenciasOficial)
                {
                    if (eco.Cargo.Equals(tco))
                    {
                        licenciaActual = eco;
                        return eco;
                    }
                }
                licenciaActual = null;
                return null;
            }
        }

        public override void Eliminar()
        {
            using (AmbitoTransa transa = CrearAmbitoTransa("Eliminar piloto"))
            {
                // The race-post check comes first, so an official with any post throws before
                // anything is deleted and the transaction is never committed.
                if (OficialCarreras.Count > 0)
                {
                    throw new Exception("No se puede eliminar el oficial.\nParticipa (o ha participado) en carreras.");
                }
                // Licences are deleted one by one before the person row; Count is read again on
                // each pass.
                for (int i = 0; i < LicenciasOficial.Count; i++)
                {
                    LicenciasOficial[i].Eliminar();
                }
                base.Eliminar();
                transa.Commit();
            }
        }
        #endregion

        public override bool EstaSucio
        {
            get
            {
                // A child collection counts only once it has been loaded, because one that was
                // never accessed holds no changes.
                return base.EstaSucio ||
                    (mLicenciasOficial != null && mLicenciasOficial.EstaSucio) 
                    || (mOficialCarreras != null && mOficialCarreras.EstaSucio);
            }
        }
    }
}
