/*
 * Race of type Subida, stored in the Carreras table. Besides free-practice and length fields, it
 * owns a lazily loaded collection of runs (EManga) grouped into lettered phases. Callers set
 * NumeroFasesDeseado. On save, ActualizarFases adds or removes whole phases to reach that count
 * and adds or strips free-practice runs to match HayEntrenosLibres. The race and its runs are then
 * stored in one transaction. The static GetCollection overloads build filtered lists of these
 * races, loaded or left empty.
 */
using System;
using Aldatix.Dal;
using Aldatix.Negocio;
using System.ComponentModel;
using System.Collections.Generic;

namespace Negocio {
    [Tabla("Carreras")]
    public class ESubida : ECarrera {
        #region Propiedades
        public const string NPHayEntrenosLibres = "HayEntrenosLibres";
        public const string NPLongitud = "Longitud";
        public const string NPNumeroFasesDeseado = "NumeroFasesDeseado";
        public const string NPNumeroFasesActual = "NumeroFasesActual";
        public const string NPMangas = "Mangas";

        private bool mHayEntrenosLibres;
        private double mLongitud;
        /// <summary>
        /// The desired phase count is set by callers and is not stored, and zero means leave the
        /// phases as they are. The actual count is a cache filled from the runs, where zero means
        /// not yet counted.
        /// </summary>
        private int mNumeroFasesDeseado = 0;
        private int mNumeroFasesActual = 0;
        #endregion

        #region Campos
        private EColeccion<EManga> mMangas = null;
        #endregion

        #region Constructores
        public ESubida() {
        }

        public ESubida(int vId)
            : base(vId) {
        }

        public ESubida(string alias)
            : base(alias) {
        }
        #endregion
        
        #region ECarrera
        protected override void InicializarObjetoNuevo() {
            base.InicializarObjetoNuevo();
            Tipo = TipoCarrera.Subida;
            mHayEntrenosLibres = false;
            Longitud = 0;
        }

        /// <summary>
        /// Phases are reconciled before the transaction opens, so the added and removed runs are
        /// already in Mangas when it is saved after base.
        /// </summary>
        protected override void GuardarCore() {
            ActualizarFases();
            using (AmbitoTransa ambito = CrearAmbitoTransa("Guardar Subida")) {
                base.GuardarCore();
                if (mMangas != null) mMangas.Guardar();
                ambito.Commit();
            }            
        }
        /// <summary>
        /// Drops the cached runs so the next read of Mangas reloads them.
        /// </summary>
        public override void Deshacer() {
            mMangas = null;
            base.Deshacer();
        }
		public override bool EsMasculino { get { return false; } }
		public override string NombreDeLaEntidad { get { return "Subida"; } }
		
		public override bool Modificable(string nombreProp) {
			if (!EstaCargado)
				return true;
			return true;
		}
		[Browsable(false)]
		public override string NPToString { get { return NPNombre; } }
		#endregion

		#region Propiedades públicas
		[Campo]
		public bool HayEntrenosLibres {
			get {
				PrePropertyRead(NPHayEntrenosLibres);
				return mHayEntrenosLibres;
			}
			set {
				PrePropertyChanged(NPHayEntrenosLibres);
				mHayEntrenosLibres = value;
				OnPropertyChanged(NPHayEntrenosLibres);
			}
		}

		[Campo]
		public double Longitud {
			get {
				PrePropertyRead(NPLongitud);
				return mLongitud;
			}
			set {
				PrePropertyChanged(NPLongitud);
				mLongitud = value;
				OnPropertyChanged(NPLongitud);
			}
		}

		public int NumeroFasesDeseado {
			get {
				return mNumeroFasesDeseado;
			}
			set {
				mNumeroFasesDeseado = value;
			}
		}

		/// <summary>
		/// Counts distinct phase names once and caches the result: runs named A, A, B, B give 2. A
		/// name counts as already seen if it is a substring of the names joined so far.
		/// </summary>
		public int NumeroFasesActual {
			get {
				if (mNumeroFasesActual == 0) {
					if (Mangas.Count > 0) {
						string actual = "";
						foreach (EManga m in Mangas) {
							if (!actual.Contains(m.NombreFase)) {
								mNumeroFasesActual++;
								actual += m.NombreFase;
							}
						}
					}
				}
				return mNumeroFasesActual;
			}
		}
		
		public EColeccion<EManga> Mangas {
			get {
				if (mMangas == null) {
					mMangas = new EColeccion<EManga>();
					// A new race has no stored runs, so only a saved race loads the runs filtered
					// by this race.
					if (!EsNuevo) {
						mMangas.Filtros.Add(EManga.NPSubida, this);
						mMangas.Cargar();
					}
					// Handlers are attached only once, when the collection is first built.
					mMangas.AddingNew += new AddingNewEventHandler(mMangas_AddingNew);
					mMangas.ListChanged += new ListChangedEventHandler(mMangas_ListChanged);
				}
				return mMangas;
			}
		}

		/// <summary>
		/// Rows added through the bound list get a run already linked to this race.
		/// </summary>
		void mMangas_AddingNew(object sender, AddingNewEventArgs e) {
			EManga man = new EManga();
			man.Subida = this;
			e.NewObject = man;
		}

		/// <summary>
		/// Keeps a property error on Mangas in step with the collection's validity, then signals
		/// that the collection changed.
		/// </summary>
		void mMangas_ListChanged(object sender, ListChangedEventArgs e) {
			if (!Mangas.EsValido) AddError(new PropertyException(NPMangas, this, Mangas.AlgunError.Message, Mangas.AlgunError));
			else RemoveError(NPMangas);
			OnPropertyCollectionChanged(NPMangas);
		}
		#endregion

		#region Métodos públicos
		/// <summary>
		/// Loads active races, limited to the current season unless todasLasTemporadas is true.
		/// </summary>
		public static EColeccion<ESubida> GetCollection(bool todasLasTemporadas) {
			return GetCollection(false, false, todasLasTemporadas);
		}
		public static EColeccion<ESubida> GetCollection(bool vacio, bool asincronamente, bool todasLasTemporadas) {
			EColeccion<ESubida> subida = new EColeccion<ESubida>("SUBIDAS");
			subida.Filtros.Add(ESubida.NPTipo,TipoCarrera.Subida);
			subida.Filtros.Add(ESubida.NPActivo, true);
			if (!todasLasTemporadas) {
				subida.Filtros.Add(ESubida.NPTemporada, ETemporada.Actual);
			}
			subida.ColumnaMostrarRango(NPNombre,NPAlias,NPFechaComienzo,NPFechaFin,NPCoeficiente,NPLocalidad,NPProvincia);
			if (!vacio)
				subida.Cargar(asincronamente);
			return subida;
		}

		/// <summary>
		/// Filters by the given active flag and always loads synchronously.
		/// </summary>
		public static EColeccion<ESubida> GetCollection(bool activo, bool todasLasTemporadas) {
			EColeccion<ESubida> subida = new EColeccion<ESubida>("SUBIDAS");
			subida.Filtros.Add(ESubida.NPTipo, TipoCarrera.Subida);
			subida.Filtros.Add(ESubida.NPActivo, activo);
			if (!todasLasTemporadas) {
				subida.Filtros.Add(ESubida.NPTemporada, ETemporada.Actual);
			}
			subida.ColumnaMostrarRango(NPNombre, NPAlias, NPFechaComienzo, NPFechaFin, NPCoeficiente, NPLocalidad, NPProvincia);
			
			subida.Cargar();
			return subida;
		}

		#region FaseManga
		public override bool NecesitaCopiloto() {
			return false;
		}
		/// <summary>
		/// Phases are lettered by position in the string. With 1 actual and 3 desired phases, B and
		/// C are created. With 3 actual and 1 desired, C and then B are removed. The cache is then
		/// set to the desired count before free-practice runs are reconciled.
		/// </summary>
		private void ActualizarFases() {
			int act = NumeroFasesActual;
			string letras = "ABCDEFGHIJK";
			if (mNumeroFasesDeseado != 0 && act < mNumeroFasesDeseado) {
				for (int i = act; i < mNumeroFasesDeseado; i++) {
					CrearMangas(letras[i].ToString());
				}
			} else {
				if (mNumeroFasesDeseado != 0 && act > mNumeroFasesDeseado) {
					for (int i = act; i > mNumeroFasesDeseado ; i--) {
						EliminarFase(letras[i-1].ToString());
					}
				}
			}
			mNumeroFasesActual = mNumeroFasesDeseado;
			ActualizarMangas();
		}

		/// <summary>
		/// Adds the two official runs for the phase. A free run is added only when the flag is on
		/// and free runs already exist; otherwise ActualizarMangas adds them afterwards for every
		/// phase.
		/// </summary>
		private void CrearMangas(string nombreFase) {
			Mangas.Add(new EManga(TipoManga.EOficiales, nombreFase, this));
			Mangas.Add(new EManga(TipoManga.MOfcial, nombreFase, this));
			if (HayEntrenosLibres && TieneEntrenosLibres()) Mangas.Add(new EManga(TipoManga.ELibres, nombreFase, this));
		}
		private void ActualizarMangas() {
			bool tieneEntrenosLibres = TieneEntrenosLibres();
			if (!HayEntrenosLibres && tieneEntrenosLibres) {
				// Iterates a clone so that removals from Mangas do not disturb the loop.
				EColeccion<EManga> clon = Mangas.Clone() as EColeccion<EManga>;
				foreach (EManga m in clon) {
					if (m.TipoManga == TipoManga.ELibres) {
						Mangas.Remove(m);
					}
				}
			} else {
				// Free practice was just switched on, so one free run is added per phase, lettered
				// from A onward.
				if (HayEntrenosLibres && !tieneEntrenosLibres) {
					string letras = "ABCDEFGHIJK";
					int act = NumeroFasesActual;
					for (int i = 0; i < act; i++) {
						Mangas.Add(new EManga(TipoManga.ELibres, letras[i].ToString(), this));
					}
				}
			}
		}
		private bool TieneEntrenosLibres() {
			foreach (EManga m in Mangas) {
				if (m.TipoManga == TipoManga.ELibres) {
					return true;
				}
			}
			return false;
		}
		public void EliminarFase(string nombreFase) {
			// The index advances only when nothing was removed, since a removal shifts the next
			// run into slot i.
			for (int i = 0; i < Mangas.Count; ) {
				EManga m = Mangas[i];
				if (m.NombreFase.Equals(nombreFase)) {
					Mangas.Remove(m);
				} else {
					i++;
				}
			}
		}
		#endregion
		#endregion
		#region Propiedades Heredadas
		/// <summary>
		/// Also dirty while the desired phase count differs from the actual one, since that
		/// difference is only applied on save.
		/// </summary>
		public override bool EstaSucio {
			get {
				return base.EstaSucio || (mMangas != null && mMangas.EstaSucio) || (mNumeroFasesDeseado != 0 && NumeroFasesActual != mNumeroFasesDeseado);
			}
		}
		#endregion
		
		/// <summary>
		/// Deletes the race's participants and runs before the race itself, all in one transaction.
		/// </summary>
		public override void Eliminar() {
			using (AmbitoTransa ambito = CrearAmbitoTransa("Eliminar Subida")) {
				int i;
				for (i = 0; i < PilotosCarrera.Count; i++) {
					PilotosCarrera[i].Eliminar();
				}
				for (i = 0; i < Mangas.Count; i++) {
					Mangas[i].Eliminar();
				}
				base.Eliminar();
				ambito.Commit();
			}
		}
	}
}
