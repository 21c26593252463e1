/*
 * Co-driver entity stored in the Personas table; new objects are flagged EsCopiloto, and Activo
 * maps to its own ActivoCopiloto column. Its licenses and the races where it appears as Copiloto
 * load lazily on first access and are cached in fields. Licenses come from three queries, one per
 * license target type, merged in order. Eliminar deletes the licenses and then the base entity in
 * one transaction, and EstaSucio also reports unsaved license changes.
 */
using Aldatix.Negocio;
using Aldatix.Dal;
using System.ComponentModel;

namespace Negocio
{
    [TablaAttribute("Personas")]
    public class ECopiloto: EParticipante
    {
        /// <summary>
        /// Hides the base constant with the same text, so filters by NPActivo reach this class's
        /// Activo property.
        /// </summary>
        public new const string NPActivo = "Activo";
        public const string NPLicenciasCopiloto = "LicenciasCopiloto";

        private bool mActivo;
        /// <summary>
        /// Null means not loaded yet; the getters fill them on first access.
        /// </summary>
        private EColeccion<ELicenciaCopiloto> mLicenciasCopiloto = null;
        private EColeccion<EPilotoCarrera> mCarrerasParticipadas = null;

        #region constructores
        public ECopiloto():base(){}

        public ECopiloto(int vId):base(vId){}

        public ECopiloto(string nif):base(nif){}

        protected override void InicializarObjetoNuevo() 
        {
            base.InicializarObjetoNuevo();
            EsCopiloto = true;
        }
        #endregion constructores

        #region propiedades

        public override bool EsMasculino
        {
            get { return true; }
        }

        public override string NombreDeLaEntidad
        {
            get { return "Copiloto"; }
        }

        public override bool Modificable(string nombreProp)
        {
            if (!EstaCargado) return true;
            else
                return true;
        }

        [System.ComponentModel.Browsable(false)]
        public override string NPToString
        {
            get { return base.ToString(); }
        }

        [Campo("ActivoCopiloto")]
        public override bool Activo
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

        public EColeccion<ELicenciaCopiloto> LicenciasCopiloto
        {
            get
            {
                // First access builds the collection. An unsaved entity gets an empty one without
                // querying the store.
                if (mLicenciasCopiloto == null)
                {
                    mLicenciasCopiloto = new EColeccion<ELicenciaCopiloto>();
                    if (!EsNuevo)
                    {
                        EColeccion<ELicenciaCopiloto> licCopilotasTempo = new EColeccion<ELicenciaCopiloto>();
                        licCopilotasTempo.Filtros.Add("Copiloto", this);
                        // Filters by the linked license's TipoDirigido through the nested path.
                        // The three queries cover Copilotos, Participante and Otros, appended in
                        // that order; licenses with any other target type are not included.
                        licCopilotasTempo.Filtros.Add(ELicenciaCopiloto.Profundizar(typeof(ELicenciaCopiloto), "Licencia", "TipoDirigido", null), TipoDirigido.Copilotos);
                        licCopilotasTempo.Cargar();

                        EColeccion<ELicenciaCopiloto> licCopilotasTempo1 = new EColeccion<ELicenciaCopiloto>();
                        licCopilotasTempo1.Filtros.Add("Copiloto", this);
                        licCopilotasTempo1.Filtros.Add(ELicenciaCopiloto.Profundizar(typeof(ELicenciaCopiloto), "Licencia", "TipoDirigido", null), TipoDirigido.Participante);
                        licCopilotasTempo1.Cargar();

                        EColeccion<ELicenciaCopiloto> licCopilotasTempo2 = new EColeccion<ELicenciaCopiloto>();
                        licCopilotasTempo2.Filtros.Add("Copiloto", this);
                        licCopilotasTempo2.Filtros.Add(ELicenciaCopiloto.Profundizar(typeof(ELicenciaCopiloto), "Licencia", "TipoDirigido", null), TipoDirigido.Otros);
                        licCopilotasTempo2.Cargar();
                        foreach (ELicenciaCopiloto actuaT in licCopilotasTempo) mLicenciasCopiloto.Add(actuaT);
                        foreach (ELicenciaCopiloto actuaT in licCopilotasTempo1) mLicenciasCopiloto.Add(actuaT);
                        foreach (ELicenciaCopiloto actuaT in licCopilotasTempo2) mLicenciasCopiloto.Add(actuaT);
                    }
                    // The handler is attached once, when the collection is created, so rows added
                    // through it start with Copiloto set to this co-driver.
                    mLicenciasCopiloto.AddingNew += new AddingNewEventHandler(mLicenciasCopiloto_AddingNew);
                    mLicenciasCopiloto.ColumnaMostrarRango("Licencia", "Numero", "FechaCaducidad");
                }

                return mLicenciasCopiloto;
            }
        }

        /// <summary>
        /// Supplies the new row for AddingNew, already linked to this co-driver.
        /// </summary>
        void mLicenciasCopiloto_AddingNew(object sender, AddingNewEventArgs e)
        {
            ELicenciaCopiloto lic = new ELicenciaCopiloto();
            lic.Copiloto = this;
            e.NewObject = lic;
        }

        #endregion propiedades

        public new static EColeccion<ECopiloto> GetCollection()
        {
            return GetCollection(false, false);
        }

        public new static EColeccion<ECopiloto> GetCollection(bool vacio, bool asincronamente)
        {
            EColeccion<ECopiloto> tempo = new EColeccion<ECopiloto>("COPILOTOS");
            // Only persons flagged as co-drivers are returned.
            tempo.Filtros.Add(NPEsCopiloto, true);
            tempo.ColumnaMostrarRango(NPNif, NPNombre, NPApellidos, NPFechaNacimiento, NPDireccion);

            if (!vacio) tempo.Cargar(asincronamente);
            return tempo;
        }

        /// <summary>
        /// Always loads synchronously and also filters on the co-driver's own Activo column.
        /// </summary>
        public static EColeccion<ECopiloto> GetCollection(bool activo)
        {
            EColeccion<ECopiloto> tempo = new EColeccion<ECopiloto>("COPILOTOS");
            tempo.Filtros.Add(NPEsCopiloto, true);
            tempo.Filtros.Add(NPActivo, activo);
            tempo.ColumnaMostrarRango(NPNif, NPNombre, NPApellidos, NPFechaNacimiento, NPDireccion);
            tempo.Cargar();

            return tempo;
        }

        #region Campos relacionados
        public override EColeccion<EPilotoCarrera> CarrerasParticipadas
        {
            get
            {
                // Loaded once and cached; later changes in the store are not seen by this
                // instance.
                if (mCarrerasParticipadas == null)
                {
                    EColeccion<EPilotoCarrera> tempo = new EColeccion<EPilotoCarrera>();
                    tempo.Filtros.Add("Copiloto", this);
                    tempo.Cargar();
                    mCarrerasParticipadas = tempo;
                }
                return mCarrerasParticipadas;
            }
        }

        #endregion

        public override void Eliminar()
        {
            using (AmbitoTransa amb = CrearAmbitoTransa("Eliminar piloto"))
            {
                // Reading LicenciasCopiloto loads the saved licenses if they are not cached yet,
                // so they are deleted too.
                for (int i = 0; i < LicenciasCopiloto.Count; i++) LicenciasCopiloto[i].Eliminar();

                base.Eliminar();
                // Commit is reached only after both the license deletions and the base deletion
                // return.
                amb.Commit();
            }
        }

        public override bool EstaSucio
        {
            get
            {
                // Licenses count only if they were loaded; an unloaded collection cannot hold
                // unsaved changes.
                return base.EstaSucio ||
                    (mLicenciasCopiloto != null && mLicenciasCopiloto.EstaSucio);
            }
        }
    }
}
