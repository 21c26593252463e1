/*
 * Represents a pilot as a record in the "Personas" table. It adds an active flag and three child
 * collections to the participant entity: vehicles, pilot licences and race entries. Each
 * collection is built on first read, loaded for this pilot only when the pilot is already stored,
 * and given an AddingNew handler that links new rows back to this pilot. Saving writes the base
 * record and then the loaded vehicles and licences in one transaction scope. Undo drops the cached
 * collections, and deletion is refused while race entries exist.
 */
using System;
using Aldatix.Negocio;
using Aldatix.Dal;
using System.ComponentModel;

namespace Negocio
{
    /// <summary>
    /// Entidad que representa a los pilotos
    /// </summary>


    [Tabla("Personas")]
    public class EPiloto : EParticipante
    {
        #region Nombres de las propiedades
        /// <summary>
        /// Property-name keys passed to the PrePropertyRead, PrePropertyChanged and
        /// OnPropertyChanged calls; NPActivo is also used as a filter key in GetCollection(bool).
        /// </summary>
        public const string NPActivo = "Activo";
        public const string NPVehiculos = "Vehiculos";
        public const string NPLicenciasPiloto = "LicenciasPiloto";
        public const string NPPilotoCarreras = "PilotoCarreras";
        #endregion

        #region Atributos

        private bool mActivo;

        /// <summary>
        /// A null collection field means it has not been built yet. The getters create it on first
        /// access, Deshacer resets it to null, and GuardarCore and EstaSucio skip it while it is
        /// null.
        /// </summary>
        private EColeccion<EVehiculo> mVehiculos = null;
        private EColeccion<ELicenciaPiloto> mLicenciasPiloto = null;
        private EColeccion<EPilotoCarrera> mPilotoCarreras = null;
        #endregion

        #region Constructores
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public EPiloto() :
            base()
        {
        }

        /// <summary>
        /// Constructor por parámetros
        /// </summary>
        /// <param name="vId">Identificador del objeto</param>
        public EPiloto(Int32 vId)
            : base(vId)
        {
        }

        /// <summary>
        /// Hands the NIF straight to the participant base constructor; this class adds no loading
        /// logic of its own.
        /// </summary>
        public EPiloto(string nif) : base(nif)
        { }
        #endregion

        #region Metodos Sobrecargados

        /// <summary>
        /// Inicializa un objeto nuevo
        /// </summary>
        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
            // Sets the pilot flag on every new record, after the base initialisation; the
            // GetCollection overloads only return records whose NPEsPiloto is true.
            EsPiloto = true;
        }

        /// <summary>
        /// Guarda el estado del objeto
        /// </summary>
        protected override void GuardarCore()
        {
            // Groups the base save and the child saves in one scope. Commit is reached only if
            // every save returns normally; on an exception the finally block disposes the scope
            // without committing.
            AmbitoTransa atransa = CrearAmbitoTransa("Guardar piloto");
            try
            {
                base.GuardarCore();

                // Only collections that were read at least once are saved; a null field means no
                // child edits were made through this object.
                if (mVehiculos != null) mVehiculos.Guardar();
                if (mLicenciasPiloto != null) mLicenciasPiloto.Guardar();

                atransa.Commit();
            }
            finally
            {
                if (atransa != null) atransa.Dispose();
            }
        }

        /// <summary>
        /// Restaura a los valores iniciales del objeto
        /// </summary>
        public override void Deshacer()
        {
            // After this, the next read of Vehiculos, LicenciasPiloto or PilotoCarreras rebuilds
            // the list from the store, so unsaved child additions and edits are discarded.
            mVehiculos = null;
            mLicenciasPiloto = null;
            mPilotoCarreras = null;
            base.Deshacer();
        }

        /// <summary>
        /// Devuelve el género de la entidad
        /// </summary>
        /// <returns>True si el género es masculino</returns>
        public override bool EsMasculino
        {
            get { return true; }
        }

        /// <summary>
        /// Devuelve el nombre de la Entidasd
        /// </summary>
        /// <returns>Nombre de la entidad</returns>
        public override string NombreDeLaEntidad
        {
            get
            {
                return "Piloto";
            }
        }

        /// <summary>
        /// Indica si la propiedad es modificable
        /// </summary>
        /// <param name="nombreProp">Nombre de la propiedad</param>
        /// <returns>True si es modificable</returns>
        public override bool Modificable(string nombreProp)
        {
            if (!EstaCargado)
                return true;


            return true;
        }


        /// <summary>
        /// Devuelve la representacion de la entidad en texto
        /// </summary>
        [Browsable(false)]
        public override string NPToString
        {
            get { return base.ToString(); }
        }
    
        #endregion

        #region Propiedades



        /// <summary>
        /// Indica si es participante activo o no
        /// </summary>
        [Campo("ActivoPiloto")]
        public override bool Activo
        {
            get
            {
                PrePropertyRead(NPActivo);
                return mActivo;
            }
            set
            {
                // Every setter follows the same bracket: PrePropertyChanged before the field is
                // stored, OnPropertyChanged after it.
                PrePropertyChanged(NPActivo);
                mActivo = value;
                OnPropertyChanged(NPActivo);
            }
        }

        /// <summary>
        /// Vehiculos que posee el piloto
        /// </summary>
        public EColeccion<EVehiculo> Vehiculos
        {
            get
            {
                if (mVehiculos == null)
                {
                    mVehiculos = new EColeccion<EVehiculo>();
                    // A new pilot has nothing stored to match the filter, so its list starts empty
                    // and no query is run.
                    if (!EsNuevo)
                    {
                        mVehiculos.Filtros.Add("Piloto", this);
                        mVehiculos.Cargar();
                    }
                    // The handler is attached after loading, so it applies only to rows created
                    // through the collection afterwards.
                    mVehiculos.AddingNew += mVehiculos_AddingNew;
                    mVehiculos.ColumnaMostrarRango(EVehiculo.NPMatricula, EVehiculo.NPMarca, EVehiculo.NPModelo);
                }
                return mVehiculos;
            }
        }

        /// <summary>
        /// Builds the row that the collection's AddNew returns, with this pilot already set as
        /// owner, so it does not need to be assigned before saving.
        /// </summary>
        void mVehiculos_AddingNew(object sender, AddingNewEventArgs e)
        {
            EVehiculo veh = new EVehiculo();
            veh.Piloto = this;
            e.NewObject = veh;
        }




        /// <summary>
        /// Licencias de pilotos que posee el piloto
        /// </summary>
        public EColeccion<ELicenciaPiloto> LicenciasPiloto
        {
            get
            {
                if (mLicenciasPiloto == null)
                {


                    mLicenciasPiloto = new EColeccion<ELicenciaPiloto>();
                    if (!EsNuevo)
                    {
                        // Runs three queries with a TipoDirigido filter reached through each
                        // licence's Licencia, one each for Pilotos, Participante and Otros. Their
                        // rows are appended in that order, so the list comes out grouped by
                        // licence type. A licence whose type has any other value is not loaded.
                        EColeccion<ELicenciaPiloto> licPil = new EColeccion<ELicenciaPiloto>();
                        licPil.Filtros.Add("Piloto", this);
                        licPil.Filtros.Add(ESinClaveBase.Profundizar(typeof(ELicenciaPiloto), "Licencia", "TipoDirigido", null), TipoDirigido.Pilotos);
                        licPil.Cargar();

                        EColeccion<ELicenciaPiloto> licPart = new EColeccion<ELicenciaPiloto>();
                        licPart.Filtros.Add("Piloto", this);
                        licPart.Filtros.Add(ESinClaveBase.Profundizar(typeof(ELicenciaPiloto), "Licencia", "TipoDirigido", null), TipoDirigido.Participante);
                        licPart.Cargar();

                        EColeccion<ELicenciaPiloto> licOtros = new EColeccion<ELicenciaPiloto>();
                        licOtros.Filtros.Add("Piloto", this);
                        licOtros.Filtros.Add(ESinClaveBase.Profundizar(typeof(ELicenciaPiloto), "Licencia", "TipoDirigido", null), TipoDirigido.Otros);
                        licOtros.Cargar();

                        // Rows are copied in before the AddingNew handler is attached, so the
                        // handler never runs for loaded licences.
                        foreach (ELicenciaPiloto lic in licPil)
                            mLicenciasPiloto.Add(lic);

                        foreach (ELicenciaPiloto lic in licPart)
                            mLicenciasPiloto.Add(lic);

                        foreach (ELicenciaPiloto lic in licOtros)
                            mLicenciasPiloto.Add(lic);
                    }
                    mLicenciasPiloto.AddingNew += mLicenciasPiloto_AddingNew;
                    // Sets the displayed columns to the licence, its number and its expiry date.
                    mLicenciasPiloto.ColumnaMostrarRango("Licencia", "Numero", "FechaCaducidad");
                }
                return mLicenciasPiloto;
            }
        }

        /// <summary>
        /// Each licence row added through the collection starts linked to this pilot.
        /// </summary>
        void mLicenciasPiloto_AddingNew(object sender, AddingNewEventArgs e)
        {
            ELicenciaPiloto lic = new ELicenciaPiloto();
            lic.Piloto = this;
            e.NewObject = lic;
        }


        /// <summary>
        /// Piloto-Carreras que posee el piloto
        /// </summary>
        public EColeccion<EPilotoCarrera> PilotoCarreras
        {
            get
            {
                if (mPilotoCarreras == null)
                {
                    mPilotoCarreras = new EColeccion<EPilotoCarrera>();
                    // Same lazy pattern as Vehiculos: the list is filtered by this pilot only when
                    // the pilot is already stored.
                    if (!EsNuevo)
                    {
                        mPilotoCarreras.Filtros.Add("Piloto", this);
                        mPilotoCarreras.Cargar();
                    }
                    mPilotoCarreras.AddingNew += mPilotoCarreras_AddingNew;
                }
                return mPilotoCarreras;
            }
        }

        /// <summary>
        /// Each race entry added through the collection starts linked to this pilot.
        /// </summary>
        void mPilotoCarreras_AddingNew(object sender, AddingNewEventArgs e)
        {
            EPilotoCarrera lic = new EPilotoCarrera();
            lic.Piloto = this;
            e.NewObject = lic;
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Obtiene una colección de pilotos
        /// </summary>
        /// <returns>Una colección de pilotos</returns>
        public static EColeccion<EPiloto> GetCollection()
        {
            // Default overload: loads at once and synchronously.
            return GetCollection(false, false);
        }

        /// <summary>
        /// Obtiene una colección de pilotos
        /// </summary>
        /// <param name="vacio">Indica si sólo se quiere una coleccion vacia</param>
        /// <param name="asincronamente">Indica si la carga es asincrona</param>
        /// <returns>Una colección de pilotos</returns>
        public static EColeccion<EPiloto> GetCollection(bool vacio, bool asincronamente)
        {
            EColeccion<EPiloto> col = new EColeccion<EPiloto>("PILOTOS");
            // Pilots share the "Personas" table with other participants, so the flag filter keeps
            // only the records marked as pilots.
            col.Filtros.Add(NPEsPiloto, true);
            col.ColumnaMostrarRango(NPNif, NPNombre, NPApellidos, NPFechaNacimiento, NPDireccion);
            // With vacio set to true, the caller gets the filters and columns ready but no rows,
            // and can load the collection later.
            if (!vacio) col.Cargar(asincronamente);
            return col;
        }

        /// <summary>
        /// Obtiene una colección de pilotos activos o inactivos
        /// </summary>
        /// <param name="activo">Indica si se quieren los pilotos activos</param>
        /// <returns>Una colección de pilotos</returns>
        public static EColeccion<EPiloto> GetCollection(bool activo)
        {
            EColeccion<EPiloto> col = new EColeccion<EPiloto>("PILOTOS");
            col.Filtros.Add(NPEsPiloto, true);
            // Unlike the two-argument overload, this one always loads, and it loads synchronously.
            col.Filtros.Add(NPActivo, activo);
            col.ColumnaMostrarRango(NPNif, NPNombre, NPApellidos, NPFechaNacimiento, NPDireccion);
            col.Cargar();
            return col;
        }

        /// <summary>
        /// Propiedad que devuelve una coleccion de piloto-carreras
        /// </summary>
        public override EColeccion<EPilotoCarrera> CarrerasParticipadas
        {
            get
            {
                // Returns the same lazily built PilotoCarreras instance, so participant-level code
                // sees this pilot's race entries and any unsaved changes to them.
                return PilotoCarreras;
            }
        }


        /// <summary>
        /// Método que elimina un piloto si éste no está en ninguna prueba
        /// </summary>
        public override void Eliminar()
        {
            using (AmbitoTransa atransa = CrearAmbitoTransa("Eliminar piloto"))
            {
                // Reading PilotoCarreras loads the entries if they are not yet cached. A single
                // entry is enough to throw, and the throw happens before anything is deleted or
                // committed.
                if (PilotoCarreras.Count > 0)
                {
                    throw new Exception("No se puede eliminar el piloto.\nTiene inscripciones en carreras.");
                }
                else
                {
                    // Licences and vehicles are deleted before the base record, and everything
                    // runs inside the scope opened above.
                    int i = 0;
                    EColeccion<ELicenciaPiloto> licenciaPilotos = LicenciasPiloto;
                    while (i < licenciaPilotos.Count)
                    {
                        licenciaPilotos[i].Eliminar();
                        i++;
                    }
                    i = 0;
                    EColeccion<EVehiculo> vehiculos = Vehiculos;
                    while (i < vehiculos.Count)
                    {
                        vehiculos[i].Eliminar();
                        i++;
                    }
                    base.Eliminar();
                    // Commit comes last, so an exception from any child or base deletion leaves
                    // the scope to be disposed without committing.
                    atransa.Commit();
                }
            }
        }

        public override bool EstaSucio
        {
            get
            {
                // The pilot counts as changed if its own fields or any built collection has
                // changes. A collection that was never read is null and counts as unchanged.
                return base.EstaSucio ||
                    (mLicenciasPiloto != null && mLicenciasPiloto.EstaSucio) ||
                    (mVehiculos != null && mVehiculos.EstaSucio) ||
                    (mPilotoCarreras != null && mPilotoCarreras.EstaSucio);
            }
        }

        #endregion



    }
}
