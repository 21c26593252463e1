/*
 * Defines two stored entities built on EIdBase: a timed race segment whose Tipo decides which
 * child collection it exposes (run classifications, stage classifications or sector times), and an
 * abstract document with a list of receptors. Each child collection is built on first read, loaded
 * through a filter on the parent unless the parent is new, and given an AddingNew handler that
 * links each new child back to its parent. Saving runs the base save and then saves the
 * classification, sector-time or receptor collections already built, all inside one transaction
 * scope. The segment also re-ranks its classifications before saving them and then refreshes rally
 * and championship standings. Deshacer drops the cached collections so that the next read rebuilds
 * them.
 */
using System;
using System.ComponentModel;
using Aldatix.Dal;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;

namespace Negocio
{
    #region Tablas

	#region ECronometrable
	/// <summary>
	/// Clase propia que representa al objeto ECronometrable. 
	/// Hereda de EIdBase.
	/// </summary>
	[TablaAttribute("Cronometrables")]
	public class ECronometrable : EIdBase
	{		
		/// <summary>
		/// These names are passed to PrePropertyRead, PrePropertyChanged and OnPropertyChanged, so
		/// each one must match the property it guards; NPLongitud, NPEstaCerrado and NPEsAcumulable
		/// are also the columns handed to ColumnaMostrarRango in GetCollection.
		/// </summary>
		public const string NPNombreCronometrable = "NombreCronometrable";
		public const string NPLongitud = "Longitud";
		public const string NPEstaCerrado = "EstaCerrado";
		public const string NPEsAcumulable = "EsAcumulable";
		public const string NPCarrera = "Carrera";
		public const string NPTipo = "Tipo";
		public const string NPClasificacionesManga = "ClasificacionesManga";
		public const string NPClasificacionesTramo = "ClasificacionesTramo";
		public const string NPTiemposPilotoSector = "TiemposPilotoSector";
		public const string NPSanciones = "Sanciones";

		#region Constructores y operador
		/// <summary>
		/// Constructor de ECronometrable que construye un objeto nuevo
		/// </summary>
		public ECronometrable()
		{
			
		}

		/// <summary>
		/// Constructor de ECronometrable asignando el Id proporcionado
		/// </summary>
		public ECronometrable(int vId)
			: base(vId)
		{
		}

        /// <summary>
        /// Constructor de ECronometrable asignando la longitud proporcionada
        /// </summary>
        /// <param name="longitud">Longitud con la que se construirá la entidad</param>
        public ECronometrable(double longitud)
        {
            this.Longitud = longitud;
        }

		/// <summary>
		/// Defaults for a new segment: length 0, open, not cumulative, type Ninguno. While Tipo is
		/// Ninguno, ClasificacionesManga, ClasificacionesTramo and TiemposPilotoSector all return
		/// null, and ToString returns null.
		/// </summary>
		protected override void InicializarObjetoNuevo()
		{
			Longitud = 0;
			EstaCerrado = false;
			EsAcumulable = false;
			Tipo = TipoCronometrable.Ninguno;
		}
		#endregion

		#region Métodos de negocio

		/// <summary>
		/// Saves in a fixed order: the segment row first, then any classification collection
		/// already built (re-ranked first), then the rally standings, then any sector times, and
		/// only then commits. The championship refresh runs after the using block, so it is not
		/// inside this transaction scope.
		/// </summary>
		protected override void GuardarCore()
		{
			using (AmbitoTransa tran = CrearAmbitoTransa("Guardar cronometrable."))
			{
				base.GuardarCore();
				// The backing fields are tested rather than the properties, so a collection that
				// was never read is neither loaded nor saved here.
				if (mClasificacionesManga != null)
				{
					ActualizarClasificacion();
					mClasificacionesManga.Guardar();
				}
				if (mClasificacionesTramo != null)
				{
					ActualizarClasificacion();
					mClasificacionesTramo.Guardar();

					// The race is reloaded by its Id as a rally. Its standings are rebuilt only
					// when that row exists and its type is Rally, so a stage saved under any other
					// kind of race skips this block.
					ERally rally = new ERally(Carrera.Id);
					if(rally.Existe && rally.Tipo == TipoCarrera.Rally)
					{
						rally.ActualizarClasificacion();
						rally.ClasificacionesRally.Guardar();
						rally.ActualizarYGuardarClasificacionCarreraCampeonato();
					}
				}

				if (mTiemposPilotoSector != null)
				    mTiemposPilotoSector.Guardar();

				tran.Commit();
			}
			// Runs only when run or stage classifications were built, so saving a sector or a
			// segment whose classifications were never read leaves championship standings
			// untouched.
			if (mClasificacionesManga != null || mClasificacionesTramo != null)
				ActualizarYGuardarClasficacionesCampeonato();
		}

		/// <summary>
		/// Clearing the cached collections before the base undo means pending child edits are
		/// discarded; the next read of each property rebuilds the collection and, for a stored
		/// segment, loads it again.
		/// </summary>
		public override void Deshacer()
		{
			mTiemposPilotoSector = null;
			mClasificacionesTramo = null;
			mClasificacionesManga = null;
			base.Deshacer();
		}
		#endregion

		#region EIdBase
		public override bool EsMasculino
		{
			get { return true; }
		} 

		public override string NombreDeLaEntidad
		{
			get { return "Cronometrable"; }
		}

		public override bool Modificable(string nombreProp)
		{
			// Both branches return true: the switch has only a default case, so every property
			// stays modifiable whether or not the segment is loaded.
			if (!this.EstaCargado)
				return true;

			switch (nombreProp)
			{
				default:
					return true;
			}
		}
		#endregion

		#region Lógica de Negocio

        private bool mNombreCargado = false;
		private string mNombreCronometrable;

		[System.ComponentModel.Browsable(false)]
		public override string NPToString
		{
			get { return NPNombreCronometrable; }
		}

		public string NombreCronometrable
		{
			get 
			{
				// The name is computed once from ToString and cached; a later change of Tipo or of
				// the linked run, sector or stage does not refresh it until the object is
				// recreated.
				if (!mNombreCargado)
				{
                    mNombreCronometrable = this.ToString();
					mNombreCargado = true;
				}
				return mNombreCronometrable;
			}
		}
		#endregion

		#region Prop Escritura
		/// <summary>
		/// Every stored property follows this pattern: the getter calls PrePropertyRead before
		/// returning the field, and the setter brackets the assignment with PrePropertyChanged and
		/// OnPropertyChanged under the matching NP constant.
		/// </summary>
		private double mLongitud;
		[Campo]
		public double Longitud
		{
			get
			{
				PrePropertyRead(NPLongitud);
				return mLongitud;
			}
			set
			{
				PrePropertyChanged(NPLongitud);
				mLongitud = value;
				OnPropertyChanged(NPLongitud);
			}
		}

		private bool mEstaCerrado;
		[Campo]
		public bool EstaCerrado
		{
			get
			{
				PrePropertyRead(NPEstaCerrado);
				return mEstaCerrado;
			}
			set
			{
				PrePropertyChanged(NPEstaCerrado);
				mEstaCerrado = value;
				OnPropertyChanged(NPEstaCerrado);
			}
		}

		private bool mEsAcumulable;
		[Campo]
		public bool EsAcumulable
		{
			get
			{
				PrePropertyRead(NPEsAcumulable);
				return mEsAcumulable;
			}
			set
			{
				PrePropertyChanged(NPEsAcumulable);
				mEsAcumulable = value;
				OnPropertyChanged(NPEsAcumulable);
			}
		}

		private ECarrera mCarrera;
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

		private TipoCronometrable mTipo;
		[Campo]
		public TipoCronometrable Tipo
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
				OnPropertyChanged(NPTipo);
			}
		}
		#endregion

		#region Prop Lect Dependiente
		private bool TieneClasificacion
		{
            get
            {
                return (Tipo == TipoCronometrable.Manga) || (Tipo == TipoCronometrable.Tramo);
            }
		}

		#endregion

		#region Prop Negocio

        protected EColeccion<EClasificacionManga> mClasificacionesManga = null;
        public EColeccion<EClasificacionManga> ClasificacionesManga
        {
            get
            {
                // Returns null for any type other than Manga, so callers must check for null. The
                // cached field is kept even if Tipo later changes, but it is only reachable while
                // Tipo is Manga.
                if (Tipo != TipoCronometrable.Manga)
                {
                    return null;
                }

                if (mClasificacionesManga == null)
                {
                    mClasificacionesManga = new EColeccion<EClasificacionManga>();
                    // A new segment has no stored rows yet, so the filter and load are skipped and
                    // the collection starts empty.
                    if (!EsNuevo)
                    {
                        mClasificacionesManga.Filtros.Add("Cronometrable", this);
                        mClasificacionesManga.Cargar();
                    }
                    // The handler is attached only when the collection is created, so it is never
                    // subscribed twice for the same collection.
                    mClasificacionesManga.AddingNew += new System.ComponentModel.AddingNewEventHandler(mClasificacionesManga_AddingNew);
                }
                return mClasificacionesManga;
            }
        }

        private void mClasificacionesManga_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            EClasificacionManga clasificacion = new EClasificacionManga();
            clasificacion.Cronometrable = this;
            e.NewObject = clasificacion;
            // The provisional rank is one past the count read inside the handler; with three
            // entries present it is 4. ActualizarClasificacion renumbers all ranks by time before
            // saving.
            clasificacion.Puesto = mClasificacionesManga.Count + 1;
        }

        protected EColeccion<EClasificacionTramo> mClasificacionesTramo = null;
        public EColeccion<EClasificacionTramo> ClasificacionesTramo
        {
            get
            {
                // Same rule as ClasificacionesManga, but only for type Tramo.
                if (Tipo != TipoCronometrable.Tramo)
                {
                    return null;
                }

                if (mClasificacionesTramo == null)
                {
                    mClasificacionesTramo = new EColeccion<EClasificacionTramo>();
                    if (!EsNuevo)
                    {
                        mClasificacionesTramo.Filtros.Add("Cronometrable", this);
                        mClasificacionesTramo.Cargar();
                    }
                    mClasificacionesTramo.AddingNew += new System.ComponentModel.AddingNewEventHandler(mClasificacionesTramo_AddingNew);
                }
                return mClasificacionesTramo;
            }
        }

        private void mClasificacionesTramo_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            EClasificacionTramo clasificacion = new EClasificacionTramo();
            clasificacion.Cronometrable = this;
            e.NewObject = clasificacion;
            // Provisional rank, as in the run handler; the final rank comes from
            // ActualizarClasificacion.
            clasificacion.Puesto = mClasificacionesTramo.Count + 1;
        }

		protected EColeccion<ETiempoPilotoSector> mTiemposPilotoSector = null;
        public EColeccion<ETiempoPilotoSector> TiemposPilotoSector
        {
            get
            {
                // Only a Sector segment exposes sector times; every other type gets null.
                if (Tipo != TipoCronometrable.Sector)
                {
                    return null;
                }

                if (mTiemposPilotoSector == null)
                {
                    mTiemposPilotoSector = new EColeccion<ETiempoPilotoSector>();
                    if (!EsNuevo)
                    {
                        mTiemposPilotoSector.Filtros.Add("Cronometrable", this);
                        mTiemposPilotoSector.Cargar();
                    }
                    mTiemposPilotoSector.AddingNew += new System.ComponentModel.AddingNewEventHandler(mTiemposPilotoSector_AddingNew);
                }
                // The sort is applied on every read, not only when the collection is created, so
                // each access returns the times ordered from fastest to slowest.
                mTiemposPilotoSector.ApplySort("Tiempo", ListSortDirection.Ascending);
                return mTiemposPilotoSector;
            }
        }

        void mTiemposPilotoSector_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            ETiempoPilotoSector clasificacion = new ETiempoPilotoSector();
            clasificacion.Cronometrable = this;
            // Sector times get no rank; they are only linked to this segment.
            e.NewObject = clasificacion;
        }

        private EColeccion<ESancion> mSanciones = null;
        public EColeccion<ESancion> Sanciones
        {
            get
            {
                // Penalties are available for every segment type, unlike the three collections
                // above.
                if (mSanciones == null)
                {
                    mSanciones = new EColeccion<ESancion>();
                    if (!EsNuevo)
                    {
                        mSanciones.Filtros.Add("Cronometrable", this);
                        mSanciones.Cargar();
                    }
                    mSanciones.AddingNew += new System.ComponentModel.AddingNewEventHandler(mSanciones_AddingNew);
                }
                return mSanciones;
            }
        }

        void mSanciones_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            ESancion sancion = new ESancion();
            sancion.Cronometrable = this;
            e.NewObject = sancion;
        }
     
        #endregion

		#region Métodos generales

		public static EColeccion<ECronometrable> GetCollection()
		{
			return GetCollection(false, false);
		}
		/// <summary>
		/// With vacio true the collection is returned configured but not loaded; otherwise it is
		/// loaded, in the background when asincronamente is true.
		/// </summary>
		public static EColeccion<ECronometrable> GetCollection(bool vacio, bool asincronamente)
		{
			EColeccion<ECronometrable> col = new EColeccion<ECronometrable>();
			col.ColumnaMostrarRango(NPLongitud, NPEstaCerrado, NPEsAcumulable);
			if (!vacio) col.Cargar(asincronamente);
			return col;
		}

        /// <summary>
        /// Each call builds a new run, sector or stage object from this segment's Id and uses its
        /// text, so the segment and that object share the same Id. Ninguno and any unlisted type
        /// give null.
        /// </summary>
        public override string ToString()
        {
            switch (Tipo)
            {
                case TipoCronometrable.Ninguno:
                    return null;
                case TipoCronometrable.Manga:
                    EManga mManga = new EManga(this.Id);
                    return mManga.ToString();
                case TipoCronometrable.Sector:
                    ESector mSector = new ESector(this.Id);
                    return mSector.ToString();
                case TipoCronometrable.Tramo:
                    ETramo mTramo = new ETramo(this.Id);
                    return mTramo.ToString();
                default:
                    return null;
            }
        }

		#endregion

        #region Métodos propios
        /// <summary>
        /// Sorts the run or stage classifications by effective time and rewrites Puesto,
        /// TiempoPrimero and TiempoAnterior for each entry. For a sector or Ninguno the list stays
        /// null and nothing changes.
        /// </summary>
        internal void ActualizarClasificacion()
        {
            IEColeccion mListaClasificaciones = null;
            switch (Tipo)
            {
                case TipoCronometrable.Manga:
                    mListaClasificaciones = ClasificacionesManga;
                    break;
                case TipoCronometrable.Tramo:
                    mListaClasificaciones = ClasificacionesTramo;
                    break;
            }

            if (mListaClasificaciones != null)
            {
                // Reading the property here loads the collection if it was not yet built.
                mListaClasificaciones.ApplySort("TiempoEfectivo", ListSortDirection.Ascending);
                EClasificacionCarrera primero = null;
                EClasificacionCarrera anterior = null;
                int puestoActual = 1;
                for (int i = 0; i < mListaClasificaciones.Count; i++)
                {
                    EClasificacionCarrera actual = mListaClasificaciones[i] as EClasificacionCarrera;
                    // Entries with Puesto 0 still keep their place in the sorted list, but are
                    // skipped by the previous-time lookup below.
                    if (actual.HaAbandonado() || !actual.EsMostrable())
                    {
                        // Ranks have no gaps for excluded entries: with times 1:00, 1:05 (retired)
                        // and 1:10, the ranks become 1, 0 and 2.
                        actual.Puesto = 0;
                    }                        
                    else
                    {
                        // The first shown entry becomes the reference time and has no previous
                        // time, even if excluded entries sort ahead of it.
                        if (puestoActual == 1)
                        {
                            primero = actual;
                            primero.TiempoAnterior = null;
                        }
                        else
                        {
                            // Uses the last ranked entry: times 1:00, 1:05 (hidden), 1:10 give the
                            // third entry a previous time of 1:00.
                            actual.TiempoAnterior = anterior.TiempoEfectivo;
                        }
                        actual.Puesto = puestoActual;
                        // Each ranked entry stores the leader's time; in the example above both
                        // ranked entries get 1:00.
                        actual.TiempoPrimero = primero.TiempoEfectivo;
                        anterior = actual;
                        puestoActual++;
                    }
                }
            }
        }

        /// <summary>
        /// Only run and stage segments have classifications; sectors, Ninguno and unknown types
        /// return null without searching.
        /// </summary>
        public EClasificacionCarrera GetClasificacion(EPilotoCarrera mPilotoCarrera)
        {
            IEColeccion col = null;
            switch (Tipo)
            {
                case TipoCronometrable.Ninguno:
                    return null;
                case TipoCronometrable.Manga:
                    col = ClasificacionesManga;
                    break;
                case TipoCronometrable.Sector:
                    return null;
                case TipoCronometrable.Tramo:
                    col = ClasificacionesTramo;
                    break;
                default:
                    return null;
            }
            return BuscarClasificacion(col, mPilotoCarrera);            
        }

        /// <summary>
        /// A linear search by Equals on the rider's race entry, returning the first match, or null
        /// when the collection is null or has no match.
        /// </summary>
        protected static EClasificacionCarrera BuscarClasificacion(IEColeccion col, EPilotoCarrera mPilotoCarrera)
        {
            if (col != null)
            {
                foreach (EClasificacionCarrera ECC in col)
                    if (ECC.PilotoCarrera.Equals(mPilotoCarrera))
                        return ECC;
            }
            return null;
        }

        /// <summary>
        /// Returns the rider's sector time and creates an unsaved entry when none exists, so
        /// calling it can make the sector dirty. It throws for any segment that is not a sector.
        /// </summary>
        public ETiempoPilotoSector GetTiempoSector(EPilotoCarrera mPilotoCarrera)
        {
            // The type check comes first, so for a non-sector segment the null-returning property
            // is never read.
            if(Tipo != TipoCronometrable.Sector)
                throw new Exception("Error al capturar los datos, este cronometrable no es un sector.");

            EColeccion<ETiempoPilotoSector> col = TiemposPilotoSector;

            if (col != null)
            {
                foreach (ETiempoPilotoSector ECC in col)
                    if (ECC.PilotoCarrera.Equals(mPilotoCarrera))
                        return ECC;
                
                //No se ha encontrado el elemento, creamos uno nuevo
                ETiempoPilotoSector mTiempoPilotoSector = col.AddNew();
                // The new entry gets only its rider; its time stays at the entity defaults until
                // the caller sets it, and it is saved with the segment.
                mTiempoPilotoSector.PilotoCarrera = mPilotoCarrera;
                return mTiempoPilotoSector;
            }

            return null;
        }

        internal TimeSpan? GetTiempo(int puesto)
        {
            // Rank 0 and negative ranks always give null, so excluded entries can never be looked
            // up here. After ActualizarClasificacion ranks are unique, so the first match is the
            // only one.
            if (puesto > 0 && Tipo == TipoCronometrable.Manga)
            {
                EColeccion<EClasificacionManga> col = ClasificacionesManga;
                foreach (EClasificacionManga ECC in col)
                    if (ECC.Puesto == puesto)
                        return ECC.TiempoEfectivo;
            }
            else if (puesto > 0 && Tipo == TipoCronometrable.Tramo)
            {
                EColeccion<EClasificacionTramo> col = ClasificacionesTramo;
                foreach (EClasificacionTramo ECC in col)
                    if (ECC.Puesto == puesto)
                        return ECC.TiempoEfectivo;
            }
            return null;
        }

        private void ActualizarYGuardarClasficacionesCampeonato()
        {
            // Refreshes the standings once for each championship the race is entered in.
            EColeccion<ECampeonatoInscrito> cairs = Carrera.GetCampeonatosInscrito();
            foreach (ECampeonatoInscrito cair in cairs)
            {
                bool guardado = false;
                // The guardado flag makes each pass use exactly one of two first-level updates:
                // the points-based classification for an official run, the plain classification
                // otherwise.
                if (this.Tipo == TipoCronometrable.Manga)
                {
                    EManga mManga = new EManga(this.Id);
                    if (mManga.TipoManga == TipoManga.MOfcial)
                    { //actualizar la clasificación de la manga del campeonato
                        EColeccion<EClasificacionCarreraCampeonatoConPuntos> cairc = EClasificacionCarreraCampeonatoConPuntos.GetCollection(cair.Campeonato, this);
                        EClasificacionCarreraCampeonatoConPuntos.ActualizarClasificacion(cairc);
                        cairc.Guardar();
                        guardado = true;
                    }
                }

                if (!guardado)
                {
                    EColeccion<EClasificacionCarreraCampeonato> cairc = EClasificacionCarreraCampeonato.GetCollection(cair.Campeonato, this);
                    EClasificacionCarreraCampeonato.ActualizarClasificacion(cairc);
                    cairc.Guardar();
                }

                // The plain classification is then rebuilt and saved for the parent championship
                // and for that championship's parent, three levels in total for each entry.
                EColeccion<EClasificacionCarreraCampeonato> cairc2 = EClasificacionCarreraCampeonato.GetCollection(cair.Campeonato.Campeonato, this);
                EClasificacionCarreraCampeonato.ActualizarClasificacion(cairc2);
                cairc2.Guardar();

                EColeccion<EClasificacionCarreraCampeonato> cairc3 = EClasificacionCarreraCampeonato.GetCollection(cair.Campeonato.Campeonato.Campeonato, this);
                EClasificacionCarreraCampeonato.ActualizarClasificacion(cairc3);
                cairc3.Guardar();
            }

        }
        #endregion

        public override bool EstaSucio
        {
            get
            {
                // A segment counts as changed when its own fields or any built classification or
                // sector-time collection has pending changes; collections never read add nothing.
                return base.EstaSucio || 
                   (mClasificacionesManga != null && mClasificacionesManga.EstaSucio) ||
                   (mClasificacionesTramo != null && mClasificacionesTramo.EstaSucio) ||
                   (mTiemposPilotoSector != null && mTiemposPilotoSector.EstaSucio);
            }
        }
    }
    #endregion

	#region EDocumento
	/// <summary>
	/// Clase propia que representa al objeto EDocumento. 
	/// Hereda de EIdBase.
	/// </summary>
	[TablaAttribute("Documentos")]
	public abstract class EDocumento : EIdBase
    {		
		public const string NPReceptores = "Receptores";
		public const string NPTipoDocumento = "TipoDocumento";
        public const string NPCodigo = "Codigo";
		public const string NPFecha = "Fecha";
		public const string NPCarrera = "Carrera";
		public const string NPEmisor = "Emisor";

		#region Constructores y operador
		/// <summary>
		/// Constructor de EDocumento que construye un objeto nuevo
		/// </summary>
		public EDocumento()
		{

		}

		/// <summary>
		/// Constructor de EDocumento asignando el Id proporcionado
		/// </summary>
		public EDocumento(int vId)
			: base(vId)
		{
		}

        /// <summary>
        /// Constructor de EDocumento asignando la carrera proporcionada
        /// </summary>
        /// <param name="carrera">Carrera con la que se construirá la entidad</param>
        public EDocumento(ECarrera carrera)
        {
			this.Carrera = carrera;
		}

		/// <summary>
		/// Fields are set directly, so no change notification fires for them, but Codigo goes
		/// through its property setter. A new document defaults to the briefing-attendance type, no
		/// race, the current local time and no issuing official.
		/// </summary>
		protected override void InicializarObjetoNuevo()
		{
            mTipoDocumento = TipoDocumento.AsistenciaBriefing;
            Codigo = null;
			mCarrera = null;
			mFecha = DateTime.Now;
			mEmisor = TipoCargoOficial.Ninguno;
		}
		#endregion

		#region Métodos de negocio

		/// <summary>
		/// The document row is saved before its receptors, all inside one transaction scope that
		/// commits only after both steps succeed.
		/// </summary>
		protected override void GuardarCore()
		{
			using (AmbitoTransa tran = CrearAmbitoTransa("Guardar Documento"))
			{
				base.GuardarCore();
				if (mReceptores != null)
				    mReceptores.Guardar();				
				tran.Commit();
			}
		}

		/// <summary>
		/// Dropping the cached receptors discards unsaved receptor edits; the next read of
		/// Receptores rebuilds the list and, for a stored document, reloads it.
		/// </summary>
		public override void Deshacer()
		{
            mReceptores = null;
			base.Deshacer();
		}
		#endregion

		#region EIdBase
		public override bool EsMasculino
		{
			get { return true; }
		} 

		public override string NombreDeLaEntidad
		{
			get { return "Documento"; }
		}

		public override bool Modificable(string nombreProp)
		{
			if (!this.EstaCargado)
				return true;

			switch (nombreProp)
			{
				default:
					return true;
			}
		}
		#endregion

		#region Lógica de Negocio
		[System.ComponentModel.Browsable(false)]
        public override string NPToString
        {
            get { return ""; }
        }
		#endregion

		#region Prop Negocio
		private EColeccion<EReceptor> mReceptores = null;
		public EColeccion<EReceptor> Receptores
        {
			get
			{
				if (mReceptores == null)
				{
					mReceptores = new EColeccion<EReceptor>();
					// A new document has no stored receptors, so it starts with an empty list.
					if (!EsNuevo)
					{
						mReceptores.Filtros.Add("Documento", this);
						mReceptores.Cargar();
					}
					mReceptores.AddingNew += new System.ComponentModel.AddingNewEventHandler(mReceptores_AddingNew);
				}
				return mReceptores;
			}
        }

        private void mReceptores_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
			EReceptor E = new EReceptor();
			// Each receptor added through the collection is linked back to this document, which is
			// what the load filter above matches on.
			E.Documento = this;
			e.NewObject = E;
        }
		#endregion

		#region Prop Escritura

		private TipoDocumento mTipoDocumento;
		[Campo]
		public TipoDocumento TipoDocumento
		{
			get
			{
				PrePropertyRead(NPTipoDocumento);
				return mTipoDocumento;
			}
			set
			{
				PrePropertyChanged(NPTipoDocumento);
				mTipoDocumento = value;
				OnPropertyChanged(NPTipoDocumento);
			}
		}

		private string mCodigo;
        [Campo(Tamanyo=50), Requerido, Unico]   
		public string Codigo
		{
			get
			{
				PrePropertyRead(NPCodigo);
                return mCodigo;
			}
			set
			{
				PrePropertyChanged(NPCodigo);
                mCodigo = value;
				OnPropertyChanged(NPCodigo);
			}
		}

		private DateTime mFecha;
		[Campo]
		public DateTime Fecha
		{
			get
			{
				PrePropertyRead(NPFecha);
				return mFecha;
			}
			set
			{
				PrePropertyChanged(NPFecha);
				mFecha = value;
				OnPropertyChanged(NPFecha);
			}
		}

		private ECarrera mCarrera;

        /// <summary>
        /// Marked virtual, so derived document types can override how the race is read or set.
        /// </summary>
        [Campo("CarreraId"), Requerido]
        public virtual ECarrera Carrera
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

		private TipoCargoOficial mEmisor;
		[Campo()]
		public TipoCargoOficial Emisor
		{
			get
			{
				PrePropertyRead(NPEmisor);
				return mEmisor;
			}
			set
			{
				PrePropertyChanged(NPEmisor);
				mEmisor = value;
				OnPropertyChanged(NPEmisor);
			}
		}

		#endregion

		#region ToString
		public string CarreraToString
		{
			get
			{
                // Gives an empty string rather than null when no race is set.
                if (Carrera != null)
                {
                    return Carrera.Nombre;
                }
                return "";
			}			
		}

		public string FechaToString
		{
			get
			{
				return CToString.ToString(Fecha);
			}
		}


		public string EmisorToString
		{
			get
			{
				// Shows the description that EnumConvert provides for the issuing official's enum
				// value rather than its raw name.
				EnumConvert mEnumConvert = new EnumConvert();
				return mEnumConvert.GetDescription(Emisor);
			}
		}

        public string ReceptoresToString
        {
            get
            {
                // Each receptor's text is followed by a newline, so two receptors A and B give
                // "A\nB\n", and no receptors give an empty string. Reading this loads the receptor
                // list if needed.
                string resultado = "";
                foreach (EReceptor mReceptor in Receptores)
                    resultado = resultado + mReceptor + "\n";
                return resultado;
            }
        }
		#endregion

		#region Prop calculada
        public override bool EstaSucio
        {
            get
            {
                // Receptor changes count only once the list has been built.
                return base.EstaSucio ||
                  (mReceptores != null && mReceptores.EstaSucio);
            }
        }
		#endregion

        #region Métodos

        /// <summary>
        /// Loads the receptor list if needed and returns true as soon as one receptor's official
        /// matches by Equals; an empty list gives false.
        /// </summary>
        public bool TieneReceptor(TipoCargoOficial cargoOficial)
        {
            EColeccion<EReceptor> col = Receptores;
            foreach (EReceptor E in col)
            {
                if (E.Receptor.Equals(cargoOficial))
                    return true;
            }
            return false;
        }

		/// <summary>
		/// Deletes the receptors one by one before the document itself, all in the same transaction
		/// scope, and commits only after the base delete returns.
		/// </summary>
		public override void Eliminar()
		{
			using (AmbitoTransa tran = CrearAmbitoTransa("Eliminar entidad"))
			{
				// Reading Receptores here loads the list first, so the receptors stored for this
				// document are also deleted when the list had never been read.
				for (int i = 0; i < Receptores.Count; i++)
				{
					EReceptor E = Receptores[i];
					E.Eliminar();
				}
				base.Eliminar();
				tran.Commit();
			}
		}

        #endregion
    }
	#endregion

    #endregion
}
