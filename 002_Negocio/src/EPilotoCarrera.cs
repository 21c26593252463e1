/*
 * Models one driver's entry in a race, checks its dorsal, driver, co-driver and race as they are
 * set, and keeps the race's classification rows in step with the entry. Each property setter
 * stores the value and then records or clears an error keyed by one of the NP name constants
 * before raising the change notice. The child collections are built on first read, filtered by
 * this entry, and they link new items back to it through AddingNew handlers. Saving runs in a
 * transaction scope: the base save, then missing rally, manga, tramo and sector rows, then
 * championship entries, then recalculated classifications. Deletion removes those dependents
 * before the entry itself and recalculates the classifications after the commit.
 */
#region

using System;
using System.Drawing;
using Aldatix.Dal;
using Aldatix.Negocio;

#endregion

namespace Negocio
{
    /// <summary>
    /// Inscripción de un Piloto en una carrera. (Puede ser una prueba, un campeonato o algo puntual)
    /// </summary>
    /// Tabla de la BD: PilotosCarreras
    [Tabla("PilotosCarreras")]
    public class EPilotoCarrera : EIdBase, IColor
    {
        #region Constantes

        /// <summary>
        /// These names are passed to PrePropertyRead, PrePropertyChanged, OnPropertyChanged and the
        /// error calls, so each must match its property name exactly. NPMotivo is also used as a
        /// column name when the sanctions collection is set up, and NPToString returns NPDorsal.
        /// </summary>
        public const string NPDorsal = "Dorsal";
        public const string NPEstado = "Estado";
        public const string NPMotivo = "Motivo";
        public const string NPHoraVerificacion = "HoraVerificacion";
        public const string NPPiloto = "Piloto";
        public const string NPCarrera = "Carrera";
        public const string NPVehiculo = "Vehiculo";
        public const string NPCopiloto = "Copiloto";
        public const string NPSanciones = "Sanciones";
        public const string NPClasificaciones = "Clasificaciones";
        public const string NPCampeonatosInscrito = "CampeonatosInscrito";
        public const string NPTiemposPilotoSector = "TiemposPilotoSector";

        #endregion Constantes

        #region Atributos

        /// <summary>
        /// Backing fields are read and written only through the properties below, which wrap each
        /// access with PrePropertyRead or with PrePropertyChanged and OnPropertyChanged.
        /// </summary>
        private int mDorsal;
        private TipoEstado mEstado;
        private string mMotivo;
        private DateTime? mHoraVerificacion;
        private EPiloto mPiloto;
        private ECarrera mCarrera;
        private EVehiculo mVehiculo;
        private ECopiloto mCopiloto;
        /// <summary>
        /// The four collections start null and are built by their getters on first access. Deshacer
        /// drops mClasificaciones and mCampeonatosInscrito so that they are rebuilt on their next
        /// read.
        /// </summary>
        private EColeccion<ESancion> mSanciones;
        /// <summary>
        /// This collection is not loaded by a filter on this entry. It is assembled from the race's
        /// rally and cronometrable classifications whose PilotoCarrera is this entry.
        /// </summary>
        private EColeccion<EClasificacionCarrera> mClasificaciones;
        private EColeccion<ECampeonatoInscrito> mCampeonatosInscrito;
        private EColeccion<ETiempoPilotoSector> mTiemposPilotoSector;

        #endregion Atributos

        #region Constructores

        public EPilotoCarrera() {}
        public EPilotoCarrera(int vId) : base(vId) {}

        #endregion Constructores

        #region Métodos

        /// <summary>
        /// Defaults for a new entry are no dorsal, state Pendiente (shown as CornflowerBlue by
        /// DevolverColor) and no driver, vehicle or co-driver. The values go through the setters,
        /// so their checks run, but with mCarrera unset the race-dependent checks are skipped.
        /// Carrera is not reset here.
        /// </summary>
        protected override void InicializarObjetoNuevo()
        {
            Dorsal = 0;
            Estado = TipoEstado.Pendiente;
            Motivo = null;
            HoraVerificacion = null;
            Piloto = null;
            Vehiculo = null;
            Copiloto = null;
        }

        /// <summary>
        /// Saves the entry and its dependents inside one transaction scope. Commit is reached only
        /// when every step before it returns without throwing.
        /// </summary>
        protected override void GuardarCore()
        {
            using(AmbitoTransa ambitoTransa = CrearAmbitoTransa("Guardar Inscrito (PilotoCarrera)"))
            {
                // The base save runs before the dependent rows that point at this entry are
                // created and saved.
                base.GuardarCore();

                // Adds a rally total, manga, tramo or sector row for this entry only where the
                // race lacks one, so saving an existing entry again does not duplicate rows.
                CrearClasificaciones();

                // Championship entries are saved only if the collection was read at some point.
                // While it is still null, nothing in it can have changed.
                if(mCampeonatosInscrito != null)
                    mCampeonatosInscrito.Guardar();

                // Passing false recalculates from the collections already in memory, which hold
                // the rows just added by CrearClasificaciones, instead of reloading them.
                ActualizarClasificaciones(false); // Hay que actualizar para que aparezca en la clasificación según donde se inscribió.

                ambitoTransa.Commit();
            }
        }

        /// <summary>
        /// Clears the two cached collections before the base undo, so that their getters rebuild
        /// them on next access instead of returning the lists held before the undo.
        /// </summary>
        public override void Deshacer()
        {
            mClasificaciones = null;
            mCampeonatosInscrito = null;

            base.Deshacer();
        }

        public override bool EsMasculino
        {
            get
            {
                return true;
            }
        }

        public override string NombreDeLaEntidad
        {
            get
            {
                return "PilotoCarrera";
            }
        }

        /// <summary>
        /// Every property is editable. An unloaded object returns true at once, and the switch has
        /// only a default case, which also returns true.
        /// </summary>
        public override bool Modificable(string nombreProp)
        {
            if (!EstaCargado)
                return true;

            switch (nombreProp)
            {
                default:
                    return true;
            }
        }

        #endregion Métodos

        #region Propiedades

        /// <summary>
        /// Propiedad que devuelve el valor a mostrar
        /// </summary>
        /// <value>Dorsal del piloto.</value>
        [System.ComponentModel.Browsable(false)]
        public override string NPToString
        {
            get
            {
                // The display text is taken from the property named here, so an entry is shown by
                // its dorsal.
                return NPDorsal;
            }
        }

        /// <summary>
        /// Propiedad que devuelve y establece el valor del Dorsal designado a un Piloto que participa en una carrera.
        /// </summary>
        /// <value>Dorsal del piloto.</value>
        [Requerido, Campo]
        public int Dorsal
        {
            get
            {
                PrePropertyRead(NPDorsal);
                return mDorsal;
            }
            set
            {
                PrePropertyChanged(NPDorsal);
                mDorsal = value;

                // Duplicate dorsals are checked only when the race is a rally. For other race
                // types, and while no race is set, any stored Dorsal error is removed.
                if (mCarrera != null && mCarrera.Tipo == TipoCarrera.Rally && DorsalesDuplicados(mDorsal))
                {
                    AddError(new PropertyException(NPDorsal, this, "No puede haber dorsales duplicados"));
                }
                else
                {
                    RemoveError(NPDorsal);
                }

                OnPropertyChanged(NPDorsal);
            }
        }

        /// <summary>
        /// Propiedad que devuelve y establece el valor el estado de un autorizado de un piloto para participar en una carrera.
        /// </summary>
        /// <value>Estado del autorizado.</value>
        [Campo]
        public TipoEstado Estado
        {
            get
            {
                // Estado has no validation. Its value selects the colour returned by
                // DevolverColor().
                PrePropertyRead(NPEstado);
                return mEstado;
            }
            set
            {
                PrePropertyChanged(NPEstado);
                mEstado = value;
                OnPropertyChanged(NPEstado);
            }
        }

        /// <summary>
        /// Propiedad que devuelve y establece la explicación de un estado a la hora de autorizar a un piloto que participar en una carrera.
        /// </summary>
        /// <value>Motivo de verificación.</value>
        [Campo(Tamanyo = 100)]
        public string Motivo
        {
            get
            {
                PrePropertyRead(NPMotivo);
                return mMotivo;
            }
            set
            {
                PrePropertyChanged(NPMotivo);
                mMotivo = value;
                OnPropertyChanged(NPMotivo);
            }
        }

        /// <summary>
        /// Propiedad que devuelve y establece el valor de la hora a la cual ha sido verificado el piloto.
        /// </summary>
        /// <value>Hora en la que el piloto ha sido verificado</value>
        [Campo]
        public DateTime? HoraVerificacion
        {
            get
            {
                PrePropertyRead(NPHoraVerificacion);
                return mHoraVerificacion;
            }
            set
            {
                PrePropertyChanged(NPHoraVerificacion);
                mHoraVerificacion = value;
                OnPropertyChanged(NPHoraVerificacion);
            }
        }

        /// <summary>
        /// Propiedad que devuelve y establece el valor del Piloto que participa en la carrera.
        /// </summary>
        /// <value>Piloto.</value>
        [Campo("PilotoId"), Requerido]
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
                mPiloto = value;

                // Driver and co-driver are compared by Id, so two different objects with the same
                // Id still clash. The error goes under Piloto here, and the Copiloto setter files
                // the same clash under Copiloto.
                if (mCopiloto != null && mPiloto != null && mCopiloto.Id == mPiloto.Id)
                {
                    AddError(new PropertyException(NPPiloto, this, "No puede ser piloto y copiloto a la vez."));
                }
                else
                {
                    // The checks run in order and the first failure wins: an existing entry in
                    // this race is reported before a date clash. Both race checks need mCarrera,
                    // so they take effect only when Carrera was assigned before Piloto.
                    RemoveError(NPPiloto);

                    // El piloto no puede estar inscrito más de una vez en la carrera.
                    if(mPiloto != null && mCarrera != null && mCarrera.EstaInscrito(mPiloto, this))
                    {
                        AddError(new PropertyException(NPPiloto, this, "El piloto ya está inscrito en esta carrera."));
                    } // if
                    else
                    {
                        // Si el que intenta inscribir ya está apuntado en otra carrera que se dispute al mismo tiempo, no se puede apuntar.
                        // (No se comprueba si el coche que se inscribe es el mismo, ya que si se inscribe se supone que ya tiene su coche listo para correr la prueba)
                        if(mPiloto != null && mCarrera != null && EstaInscritoEnMismaFecha(mPiloto))
                        {
                            // Removes any earlier PropertyException on Piloto before adding the
                            // date clash, so that repeated assignments leave exactly one such
                            // error.
                            RemoveError(NPPiloto, typeof (PropertyException));
                            AddError(new PropertyException(NPPiloto, this,
                                                           "No puede ser inscrito por que ya tiene una inscripción en otra carrera en las mismas fechas."));
                        } // if
                        else
                        {
                            RemoveError(NPPiloto, typeof (PropertyException));
                        }
                    }
                }

                OnPropertyChanged(NPPiloto);
            }
        }

        /// <summary>
        /// Propiedad que devuelve y establece el valor de la carrera donde la inscripción.
        /// </summary>
        /// <value>Carrera.</value>
        [Requerido, Campo("CarreraId")]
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
                // Assigning a new race does not rerun the Dorsal, Piloto or Copiloto checks. Those
                // run only inside their own setters.
                mCarrera = value;

                // The missing co-driver error is filed under Copiloto, not Carrera. A later valid
                // co-driver therefore clears it through the Copiloto setter's
                // RemoveError(NPCopiloto), and a null race or one that needs no co-driver clears
                // it here.
                if (mCarrera != null && mCarrera.NecesitaCopiloto() && mCopiloto == null)
                {
                    AddError(new PropertyException(NPCopiloto, this, "Tiene que elegir un copiloto."));
                }
                else
                {
                    RemoveError(NPCopiloto);
                }

                OnPropertyChanged(NPCarrera);
            }
        }

        /// <summary>
        /// Propiedad que devuelve y establece el valor del Vehiculo que participa en la carrera.
        /// </summary>
        /// <value>Vehiculo.</value>
        [Requerido, Campo("VehiculoId")]
        public EVehiculo Vehiculo
        {
            get
            {
                PrePropertyRead(NPVehiculo);
                return mVehiculo;
            }
            set
            {
                PrePropertyChanged(NPVehiculo);
                mVehiculo = value;
                OnPropertyChanged(NPVehiculo);
            }
        }

        /// <summary>
        /// Propiedad que devuelve y establece el valor del Copiloto que participa en la carrera.
        /// </summary>
        /// <value>Copiloto.</value>
        [Campo("CopilotoId")]
        public ECopiloto Copiloto
        {
            get
            {
                PrePropertyRead(NPCopiloto);
                return mCopiloto;
            }
            set
            {
                PrePropertyChanged(NPCopiloto);
                mCopiloto = value;    

                // Mirrors the Piloto checks for the co-driver, in the same order. The two
                // race-dependent checks run only when a race is already set.
                if (mCopiloto != null && mPiloto != null && mCopiloto.Id == mPiloto.Id)
                {
                    AddError(new PropertyException(NPCopiloto, this, "No puede ser piloto y copiloto a la vez."));
                }
                else
                {
                    RemoveError(NPCopiloto);

                    // El copiloto no puede estar inscrito más de una vez en la carrera.
                    if (mCopiloto != null && mCarrera != null && mCarrera.EstaInscrito(mCopiloto, this))
                    {
                        AddError(new PropertyException(NPCopiloto, this, "El copiloto ya está inscrito en esta carrera."));
                    } // if
                    else
                    {
                        // Si el que intenta inscribir ya está apuntado en otra carrera que se dispute al mismo tiempo, no se puede apuntar. 
                        // (No se comprueba si el coche que se inscribe es el mismo, ya que si se inscribe se supone que ya tiene su coche listo para correr la prueba)
                        if (mCopiloto != null && Carrera != null && EstaInscritoEnMismaFecha(mCopiloto))
                        {
                            RemoveError(NPCopiloto);
                            AddError(new PropertyException(NPCopiloto, this,
                                                           "No puede ser inscrito por que ya tiene una inscripción en otra carrera en las mismas fechas."));
                        } // if
                        else
                        {
                            RemoveError(NPCopiloto, typeof (PropertyException));
                        }
                    }
                }
               
                OnPropertyChanged(NPCopiloto);
            }
        }

        /// <summary>
        /// Propiedad que devuelve y establece la colección de sanciones del piloto inscrito en la carrera.
        /// </summary>
        /// <value>Colección de sanciones.</value>
        public EColeccion<ESancion> Sanciones
        {
            get
            {
                // Built once and cached. A new entry gets an empty list because nothing is stored
                // to filter by; a stored entry loads its sanctions, with the listed columns shown.
                if (mSanciones == null)
                {
                    mSanciones = new EColeccion<ESancion>();
                    if (!EsNuevo)
                    {
                        mSanciones.Filtros.Add("PilotoCarrera", this);
                        mSanciones.ColumnaMostrarRango("TipoSancion", NPMotivo, "Importe", "Cronometrable", "Tiempo");
                        mSanciones.Cargar();
                    }
                    // The handler is attached in both cases, so every sanction added through
                    // AddNew is already tied to this entry.
                    mSanciones.AddingNew += new System.ComponentModel.AddingNewEventHandler(mSanciones_AddingNew);
                }

                return mSanciones;
            }
        }

        /// <summary>
        /// Supplies the object that AddNew inserts, with its PilotoCarrera set to this entry.
        /// </summary>
        private void mSanciones_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            ESancion aux = new ESancion();
            aux.PilotoCarrera = this;
            e.NewObject = aux;
        }

        /// <summary>
        /// Propiedad que devuelve y establece la colección de clasificaciones del piloto inscrito en la carrera.
        /// </summary>
        /// <value>Colección de clasificaciones.</value>
        public EColeccion<EClasificacionCarrera> Clasificaciones
        {
            get
            {
                if (mClasificaciones == null)
                {
                    mClasificaciones = new EColeccion<EClasificacionCarrera>();
                    // Carrera is dereferenced here without a null check, so reading
                    // Clasificaciones needs a race. The list holds at most one rally total (only
                    // when an ERally exists for the race Id) plus one row per manga or tramo that
                    // points at this entry.
                    if(Carrera.Tipo == TipoCarrera.Rally)
                    {
                        var rally = new ERally(Carrera.Id);
                        if(rally.Existe)
                        {
                            EClasificacionCarrera clasificacion = GetClasificacion(rally);
                            if(clasificacion != null)
                            {
                                mClasificaciones.Add(clasificacion);
                            }
                        }
                    }

                    // Sectors are skipped because their times live in TiemposPilotoSector.
                    // GetClasificacion returns null for other types or when no row matches, and
                    // such cases add nothing.
                    foreach (var cron in Carrera.Cronometrables)
                    {
                        if(cron.Tipo != TipoCronometrable.Sector)
                        {
                            var clasificacion = GetClasificacion(cron);
                            if(clasificacion != null)
                            {
                                mClasificaciones.Add(clasificacion);
                            }
                        }
                    }
                }

                return mClasificaciones;
            }
        }

        /// <summary>
        /// Propiedad que devuelve y establece la colección de campeonatos a los que está inscrito un piloto.
        /// </summary>
        /// <value>Colección de campeonatos.</value>
        public EColeccion<ECampeonatoInscrito> CampeonatosInscrito
        {
            get
            {
                // Uses the same lazy pattern as Sanciones: empty for a new entry, loaded by filter
                // otherwise, with AddingNew linking new items. EstaSucio and GuardarCore check
                // this field for null before using it.
                if (mCampeonatosInscrito == null)
                {
                    mCampeonatosInscrito = new EColeccion<ECampeonatoInscrito>();
                    if (!EsNuevo)
                    {
                        mCampeonatosInscrito.Filtros.Add("PilotoCarrera", this);
                        mCampeonatosInscrito.Cargar();
                    }
                    mCampeonatosInscrito.AddingNew += new System.ComponentModel.AddingNewEventHandler(mCampeonatosInscrito_AddingNew);
                }

                return mCampeonatosInscrito;
            }
        }

        private void mCampeonatosInscrito_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            ECampeonatoInscrito aux = new ECampeonatoInscrito();
            aux.PilotoCarrera = this;
            e.NewObject = aux;
        }

        /// <summary>
        /// Propiedad que devuelve y establece la colección de tiempos del piloto en los sectores.
        /// </summary>
        /// <value>Colección de tiempos del piloto en los sectores.</value>
        public EColeccion<ETiempoPilotoSector> TiemposPilotoSector
        {
            get
            {
                // Sector times apply only to rallies. With no race, or a non-rally race, the
                // getter returns null on every call and never creates the collection, so callers
                // must test for null, as EliminarTiemposPilotoSector does.
                if (Carrera == null || mCarrera.Tipo != TipoCarrera.Rally)
                {
                    return null;
                }

                if(mTiemposPilotoSector == null)
                {
                    mTiemposPilotoSector = new EColeccion<ETiempoPilotoSector>();
                    if(!EsNuevo)
                    {
                        mTiemposPilotoSector.Filtros.Add("PilotoCarrera", this);
                        mTiemposPilotoSector.Cargar();
                    }
                    mTiemposPilotoSector.AddingNew += new System.ComponentModel.AddingNewEventHandler(mTiemposPilotoSector_AddingNew);
                    // ListChanged keeps this entry's error list in step with whether the sector
                    // times collection is valid.
                    mTiemposPilotoSector.ListChanged += new System.ComponentModel.ListChangedEventHandler(mTiemposPilotoSector_ListChanged);
                }

                return mTiemposPilotoSector;
            }
        }

        private void mTiemposPilotoSector_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            ETiempoPilotoSector aux = new ETiempoPilotoSector();
            aux.PilotoCarrera = this;
            e.NewObject = aux;
        }

        /// <summary>
        /// On any change to the sector times, copies the collection's AlgunError onto
        /// NPTiemposPilotoSector or removes it. It then raises a collection change for that
        /// property.
        /// </summary>
        private void mTiemposPilotoSector_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if(!TiemposPilotoSector.EsValido)
                AddError(new PropertyException(NPTiemposPilotoSector, this, TiemposPilotoSector.AlgunError.Message, TiemposPilotoSector.AlgunError));
            else
                RemoveError(NPTiemposPilotoSector);

            OnPropertyCollectionChanged(NPTiemposPilotoSector);
        }

        #endregion Propiedades

        #region Implemetación Interfaces

        #region IColor

        public Color DevolverColor()
        {
            return DevolverColor(mEstado);
        }

        /// <summary>
        /// A value that cannot be unboxed to TipoEstado, null included, is rethrown as
        /// InvalidCastException with the original message. Ninguno and any unlisted value both map
        /// to White.
        /// </summary>
        public Color DevolverColor(object o)
        {
            TipoEstado eAux;

            try
            {
                eAux = (TipoEstado)o;
            }
            catch (Exception e)
            {
                throw new InvalidCastException(e.Message);
            }

            switch (eAux)
            {
                case TipoEstado.Ninguno:
                    return Color.White;
                case TipoEstado.Pendiente:
                    return Color.CornflowerBlue;
                case TipoEstado.Autorizado:
                    return Color.LimeGreen;
                case TipoEstado.Excluido:
                    return Color.Red;
                default:
                    return Color.White;
            }
        }

        #endregion IColor

        #endregion Implemetación Interfaces

        #region Métodos Privados

        /// <summary>
        /// True when the driver or co-driver is entered in another race whose date range overlaps
        /// this race's dates.
        /// </summary>
        private bool EstaInscritoEnMismaFecha(ESinClaveBase esb)
        {
            // Takes a driver or a co-driver. Any other ESinClaveBase leaves both casts null, so no
            // race matches and the result is false. mCarrera must be set, because its dates are
            // read for every other race.
            var piloto = esb as EPiloto;
            var copiloto = esb as ECopiloto;
            
            // Busco todas las carreras y comprobamos cuál es el estado del piloto en cada una.
            EColeccion<ECarrera> carreras = ECarrera.GetCollection(true, false);
            // Scans every race returned by GetCollection except this one. Day boundaries are
            // inclusive, so sharing a single day counts as a clash. For example, take this race on
            // days 3 to 5 and another on days 4 to 8. The test "3 within 4..8" fails, but "4
            // within 3..5" passes, so the other race is checked for the entry.
            foreach(var c in carreras)
            {
                if(!c.Equals(mCarrera))                                 // Descarto la misma carrera.
                    if (FechaEntre(mCarrera.FechaComienzo, c.FechaComienzo, c.FechaFin) ||
                        FechaEntre(c.FechaComienzo, mCarrera.FechaComienzo, mCarrera.FechaFin) ||
                        FechaEntre(mCarrera.FechaFin, c.FechaComienzo, c.FechaFin))             // Si la fecha de inicio y fin de esta carrera se encuentra 
                                                                                                // entre la del objeto con el que estamos comparando
                        if((piloto != null && c.EstaInscrito(piloto))
                            || (copiloto != null && c.EstaInscrito(copiloto)))     // Si ya está inscrito en esta carrera
                            return true;
            }

            return false;
        }

        /// <summary>
        /// Inclusive at both ends: valor equal to fechaIni or fechaFin returns true. The comparison
        /// uses the full DateTime, including the time of day.
        /// </summary>
        private bool FechaEntre(DateTime valor, DateTime fechaIni, DateTime fechaFin)
        {
            if (valor.CompareTo(fechaIni) < 0 || valor.CompareTo(fechaFin) > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Makes sure every timing structure of the race has a row for this entry. The rally total
        /// is created or fetched first because tramo rows link to it through ClasificacionRally.
        /// While clasRally is null, tramos are skipped, but manga and sector rows do not need it.
        /// </summary>
        private void CrearClasificaciones()
        {
            EClasificacionTotalRally clasRally = null;

            var rally = new ERally(Carrera.Id);
            if(rally.Existe && rally.Tipo == TipoCarrera.Rally)
            {
                if(!TieneClasificacionRally(rally.ClasificacionesRally))
                {
                    // New rows come from the owning collection's AddNew, get this entry as
                    // PilotoCarrera, and are saved at once inside GuardarCore's transaction scope.
                    clasRally = rally.ClasificacionesRally.AddNew();
                    clasRally.PilotoCarrera = this;
                    clasRally.Guardar();
                }
                else
                {
                    clasRally = GetClasificacion(rally) as EClasificacionTotalRally;
                }
            }
            
            foreach(var cron in Carrera.Cronometrables)
            {
                // Each cronometrable gets the kind of row matching its type: a manga
                // classification, a tramo classification tied to the rally total, or a sector
                // time.
                if(cron.Tipo == TipoCronometrable.Manga)
                {
                    if(!TieneClasificacionCronometrable(cron.ClasificacionesManga))
                    {
                        var clasMan = cron.ClasificacionesManga.AddNew();
                        clasMan.PilotoCarrera = this;
                        clasMan.Guardar();
                    }
                }else if(cron.Tipo == TipoCronometrable.Tramo && clasRally != null)
                {
                    if(!TieneClasificacionCronometrable(cron.ClasificacionesTramo))
                    {
                        var clasTra = cron.ClasificacionesTramo.AddNew();
                        clasTra.PilotoCarrera = this;
                        clasTra.ClasificacionRally = clasRally;
                        clasTra.Guardar();
                    }
                }else if(cron.Tipo == TipoCronometrable.Sector)
                {
                    if(!TieneTiempoSector(cron.TiemposPilotoSector))
                    {
                        var tiempoP = cron.TiemposPilotoSector.AddNew();
                        tiempoP.PilotoCarrera = this;
                        tiempoP.Guardar();
                    }
                }                
            }
        }

        /// <summary>
        /// Recalculates positions for the rally total and for each manga and tramo, then saves
        /// those collections. With cargar true each collection is reloaded first, as Eliminar needs
        /// after the deletions. Sectors are not recalculated, and tramos are recalculated only when
        /// the race is a rally.
        /// </summary>
        private void ActualizarClasificaciones(bool cargar)
        {
            var rally = new ERally(Carrera.Id);
            if(rally.Existe && rally.Tipo == TipoCarrera.Rally)
            {
                if(cargar)
                {
                    rally.ClasificacionesRally.Cargar();
                }

                rally.ActualizarClasificacion();
                rally.ClasificacionesRally.Guardar();
            }
            
            foreach(var cron in Carrera.Cronometrables)
            {
                if(cron.Tipo == TipoCronometrable.Manga)
                {
                    if(cargar)
                    {
                        cron.ClasificacionesManga.Cargar();
                    }

                    cron.ActualizarClasificacion();
                    cron.ClasificacionesManga.Guardar();
                }else if(cron.Tipo == TipoCronometrable.Tramo && rally.Existe && rally.Tipo == TipoCarrera.Rally)
                {
                    if(cargar)
                    {
                        cron.ClasificacionesTramo.Cargar();
                    }

                    cron.ActualizarClasificacion();
                    cron.ClasificacionesTramo.Guardar();
                }
            }
        }

        /// <summary>
        /// Returns true as soon as one sector time points at this entry. A null collection counts
        /// as having no match.
        /// </summary>
        private bool TieneTiempoSector(EColeccion<ETiempoPilotoSector> eColeccion)
        {
            if(eColeccion != null)
            {
                foreach(var et in eColeccion)
                {
                    if(et.PilotoCarrera.Equals(this))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The manga and tramo overloads run the same scan over different classification types; the
        /// compiler picks one from the collection's type.
        /// </summary>
        private bool TieneClasificacionCronometrable(EColeccion<EClasificacionManga> eColeccion)
        {
            foreach(var ec in eColeccion)
            {
                if(ec.PilotoCarrera.Equals(this))
                {
                    return true;
                }
            }

            return false;
        }

        private bool TieneClasificacionCronometrable(EColeccion<EClasificacionTramo> eColeccion)
        {
            foreach(var ec in eColeccion)
            {
                if(ec.PilotoCarrera.Equals(this))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true when a rally total row already points at this entry, and false for a null
        /// collection.
        /// </summary>
        private bool TieneClasificacionRally(EColeccion<EClasificacionTotalRally> eColeccion)
        {
            if(eColeccion != null)
            {
                foreach(var ec in eColeccion)
                {
                    if(ec.PilotoCarrera.Equals(this))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    
        /// <summary>
        /// Returns the rally total for this entry typed as the common base class, or null.
        /// CrearClasificaciones casts the result back to EClasificacionTotalRally.
        /// </summary>
        private EClasificacionCarrera GetClasificacion(ERally rally)
        {
            foreach(var ec in rally.ClasificacionesRally)
            {
                if(ec.PilotoCarrera.Equals(this))
                {
                    return ec;
                }
            }

            return null;
        }

        /// <summary>
        /// Only the manga and tramo collections are searched. A sector or any other type gives
        /// null.
        /// </summary>
        private EClasificacionCarrera GetClasificacion(ECronometrable cronometrable)
        {
            if(cronometrable.Tipo == TipoCronometrable.Manga)
            {
                foreach(var ec in cronometrable.ClasificacionesManga)
                {
                    if(ec.PilotoCarrera.Equals(this))
                    {
                        return ec;
                    }
                }
            }else if (cronometrable.Tipo == TipoCronometrable.Tramo)
            {
                foreach(var ec in cronometrable.ClasificacionesTramo)
                {
                    if(ec.PilotoCarrera.Equals(this))
                    {
                        return ec;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Elimina, además de este PilotoCarrera sus sanciones.
        /// </summary>
        public override void Eliminar()
        {
            // Dependents are removed before the entry itself within one transaction scope.
            // EliminarClasificaciones reads Clasificaciones, which needs the race to be set.
            using (AmbitoTransa ambitoTransa = CrearAmbitoTransa("Eliminar Inscrito (PilotoCarrera)"))
            {
                EliminarSanciones();
                EliminarCampeonatosInscrito();
                EliminarClasificaciones();
                EliminarTiemposPilotoSector();

                base.Eliminar();

                ambitoTransa.Commit();
            }

            // Runs after the commit with cargar true, so the remaining entries' positions are
            // recalculated from collections reloaded after the deletion.
            ActualizarClasificaciones(true);
        }

        private void EliminarTiemposPilotoSector()
        {
            // Goes through TiemposPilotoSector, which is null for non-rally races; nothing is
            // deleted in that case.
            var tiempos = TiemposPilotoSector;
            if(tiempos != null)
            {
                for(int i = 0; i < tiempos.Count; i++)
                {
                    var tps = tiempos[i];
                    tps.Eliminar();
                }   
            }
        }

        private void EliminarSanciones()
        {
            // Deletes each sanction in the lazily loaded list in index order, calling Eliminar on
            // each one.
            int i = 0;
            EColeccion<ESancion> tempSanciones = Sanciones;

            while (i < tempSanciones.Count)
            {
                ESancion tempSancion = tempSanciones[i];
                tempSancion.Eliminar();
                i++;
            }
        }

        private void EliminarClasificaciones()
        {
            int i = 0;
            EClasificacionTotalRally clasRally = null;

            // Each manga or tramo classification is rebuilt as its concrete type from its Id,
            // refreshed through Actualizar, and then deleted. The rally total is only remembered
            // here. Any other classification type throws InvalidCastException.
            while(i < Clasificaciones.Count)
            {
                var clasificacion = Clasificaciones[i];
                
                switch(clasificacion.TipoClasificacion)
                {
                    case TipoClasificacionCarrera.Manga:
                        var cMan = new EClasificacionManga(clasificacion.Id);
                        cMan.Actualizar();
                        if(cMan != null)
                        {
                            cMan.Eliminar();
                        }
                        break;

                    case TipoClasificacionCarrera.Rally:
                        clasRally = new EClasificacionTotalRally(clasificacion.Id);
                        break;

                    case TipoClasificacionCarrera.Tramo:
                        var cTra = new EClasificacionTramo(clasificacion.Id);
                        cTra.Actualizar();
                        if(cTra != null)
                        {
                            cTra.Eliminar();
                        }
                        break;

                    default:
                        throw new InvalidCastException("Error al eliminar, los tipos de clasificaciones no coinciden.");
                }

                i++;
            }

            // The rally total is deleted last, after the tramo rows that link to it through
            // ClasificacionRally have been deleted.
            if(clasRally != null)
            {
                clasRally.Eliminar();
            }
        }

        private void EliminarCampeonatosInscrito()
        {
            // Deletes each championship entry in index order, in the same way as
            // EliminarSanciones.
            int i = 0;
            EColeccion<ECampeonatoInscrito> tempCampeonatoInscrito = CampeonatosInscrito;

            while (i < tempCampeonatoInscrito.Count)
            {
                ECampeonatoInscrito tempECampeonatoInscrito = tempCampeonatoInscrito[i];
                tempECampeonatoInscrito.Eliminar();
                i++;
            }
        }

        /// <summary>
        /// Counts the race's entries with this dorsal and stops at two. A single match, such as
        /// this entry itself when it is in the list, is not a duplicate. With dorsals 5, 7, 5 and
        /// dorsal 5, the count reaches 2 at index 2 and the result is true. With 5, 7 the count is
        /// 1 and the result is false.
        /// </summary>
        private bool DorsalesDuplicados(int dorsal)
        {
            EColeccion<EPilotoCarrera> colInscritos = Carrera.PilotosCarrera;
            int encontrados = 0;
            int i = 0;

            while (encontrados < 2 && i < colInscritos.Count)
            {
                EPilotoCarrera tempInscrito = colInscritos[i];
                
                if (tempInscrito.Dorsal == dorsal)
                {
                    encontrados++;
                }
                
                i++;
            }
        
            return encontrados >= 2;            
        }

        #endregion Métodos Privados

        #region Sucio

        public override bool EstaSucio
        {
            get
            {
                // Also reports unsaved championship entries, which GuardarCore saves. A collection
                // never read is null and adds nothing.
                return base.EstaSucio || (mCampeonatosInscrito != null && mCampeonatosInscrito.EstaSucio);
            }
        }

        #endregion Sucio
    }
}
