/*
 * Models rows of the "Campeonatos" table as a three-level tree: level 0 is a championship, its
 * children created through GetGrupos are level-1 groups, and a group's children created through
 * GetClases are classes, each pointing to its parent through Campeonato. Property setters wrap
 * each field write in PrePropertyChanged and OnPropertyChanged and record validation problems with
 * AddError and RemoveError instead of throwing. Child collections load lazily and are cached in
 * fields, and GuardarCore and Eliminar save or clear them inside one transaction scope. Race
 * points reach the general standings through TraspasarPuntos, and ActualizarClasificacion then
 * ranks them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Aldatix.Dal;
using Aldatix.Negocio;
using System.Drawing;


namespace Negocio
{
	[Tabla("Campeonatos")]
	public class ECampeonato : EIdBase, IAltaBaja
	{

		/// <summary>
		/// Property names used for change notification, error keys and collection filters;
		/// NPCampeonato is also the entity name and the filter key that links child rows to this
		/// one.
		/// </summary>
		public const string NPNombre = "Nombre";
		public const string NPAlias = "Alias";
		public const string NPCarreraPuntuable = "CarreraPuntuable";
		public const string NPParticipanteAceptado = "ParticipanteAceptado";
		public const string NPCilindradaMinima = "CilindradaMinima";
		public const string NPCilindradaMaxima = "CilindradaMaxima";
		public const string NPNivel = "Nivel";
		public const string NPCampeonato = "Campeonato";
		public const string NPActivo = "Activo";
		public const string NPLogo = "Logo";
		public const string NPTemporada = "Temporada";
		public const string NPClasificacionesGenerales = "ClasificacionesGenerales";
		private const string NPCampeonatosPuntuables = "CampeonatosPuntuables";
		private const string NPCampeonatosInscrito = "CampeonatosInscrito";

		private string mNombre, mAlias;
		private TipoCarreraPuntuable mCarreraPuntuable;
		/// <summary>
		/// Baseline values for CarreraPuntuable and ParticipanteAceptado, captured on the first
		/// assignment to each setter and compared against later assignments.
		/// </summary>
		private TipoCarreraPuntuable mAnterioPuntuable;
		private TipoParticipanteAceptado mParticipanteAceptado, mAnteriorParticipante;
		private double mCilindradaMinima, mCilindradaMaxima;
		private int mNivel;
		private ECampeonato mCampeonato;
		private bool mActivo;
		private Image mLogo;
		private ETemporada mTemporada;
		/// <summary>
		/// Set by the first assignment to the matching setter, so only that first assignment
		/// becomes the baseline.
		/// </summary>
		private bool mCarreraPuntuableCargada = false;
		private bool mParticipanteCargado = false;
		/// <summary>
		/// True once mLogo holds an image, either fetched by the Logo getter or assigned;
		/// GuardarCore sends the logo to CentroImagenesE only when this is true.
		/// </summary>
		private bool mLogoCargada = false;

		/// <summary>
		/// Lazily loaded collections, where null means not loaded yet; the group and class fields
		/// are set only by GetGrupos and GetClases, and being non-null is what makes GuardarCore
		/// save them and EstaSucio inspect them.
		/// </summary>
		private EColeccion<EClasificacionGeneralBase> mClasificacionesGenerales = null;
		private EColeccion<ECampeonatoPuntuable> mCampeonatosPuntuables = null;
		private EColeccion<ECampeonatoInscrito> mCampeonatosInscrito = null;
		private EColeccion<ECampeonato> mColeccionGrupos = null;
		private EColeccion<ECampeonato> mColeccionClases = null;


		public ECampeonato()
		{
		}

		public ECampeonato(int vId)
			: base(vId)
		{
		}

		/// <summary>
		/// Loads the row whose Alias equals the given value, a column marked [Unico].
		/// </summary>
		public ECampeonato(string alias) : this()
		{
			Cargar(NPAlias, alias);
		}

		/// <summary>
		/// Nombre and Alias go through their setters, so a new object carries empty-name and
		/// empty-alias errors until both are filled. The last two defaults are written to the
		/// fields directly, which leaves the baseline flags false, so the first later setter call
		/// becomes the baseline.
		/// </summary>
		protected override void InicializarObjetoNuevo()
		{
			Nombre = null;
			Alias = null;
			Nivel = 0;
			Campeonato = null;
			Activo = true;
			Temporada = ETemporada.Actual;
			mParticipanteAceptado = TipoParticipanteAceptado.Piloto;
			mCarreraPuntuable = TipoCarreraPuntuable.Todos;
		}


		protected override void GuardarCore()
		{
			// Existing level-0 rows without groups and level-1 rows without classes are rejected
			// before anything is written; the cached collection is used if loaded, otherwise
			// GetGrupos or GetClases loads it and caches it, so it is also saved below.
			using (AmbitoTransa tt = CrearAmbitoTransa("Guardar Campeonato"))
			{
				//Manejar excepciones
				if (!EsNuevo && Nivel == 0 && (mColeccionGrupos ?? GetGrupos()).Count == 0)
				{
					throw new Exception("Para guardar hace falta crear como mínimo un grupo.");
				}
				if (!EsNuevo && Nivel == 1 && (mColeccionClases ?? GetClases()).Count == 0)
				{
					throw new Exception("Para guardar hace falta crear como mínimo una clase.");
				}
				//Guardar campeonato.
				base.GuardarCore();
				// The logo is sent only if it was read or assigned during this session.
				if (mLogoCargada)
					CentroImagenesE.Actual.AddImagen(this,Logo);
				//Guardamos las clases
				if (mColeccionClases != null)
				{
					// Children are saved after base.GuardarCore, so the parent row is stored
					// before its groups, classes and standings.
					mColeccionClases.Guardar();
				}
				//Guardamos los grupos
				if(mColeccionGrupos != null)
				{
					mColeccionGrupos.Guardar();
				}
				//Guardamos las clasificaciones generales
				if (mClasificacionesGenerales != null)
				{
					mClasificacionesGenerales.Guardar();
				}
				// Commit is reached only if every save above finished without throwing.
				tt.Commit();
			}
		}


		public override void Deshacer()
		{
			// Clearing the flag makes the next Logo read fetch the stored image again, dropping an
			// unsaved assignment.
			mLogoCargada = false;
			base.Deshacer();
		}



		public override bool EsMasculino{get{return true;}}


		public override string NombreDeLaEntidad{get{return NPCampeonato;}}



		/// <summary>
		/// Both branches return true, so every property is editable, loaded or not.
		/// </summary>
		public override bool Modificable(string nombreProp)
		{
			if (!EstaCargado)
			{
				//Si es nuevo.
				return true;
			}
			else
			{
				return true;
			}
		}


		[Browsable(false)]
		public override string NPToString { get { return NPNombre; } }


		#region propiedades de la clase


		/// <summary>
		/// A null or empty name registers a PropertyException under NPNombre; a non-empty one
		/// removes it.
		/// </summary>
		[Campo(Tamanyo = 100)]
		[Requerido]
		public string Nombre
		{
			get
			{
				PrePropertyRead(NPNombre);
				return mNombre;
			}
			set
			{
				PrePropertyChanged(NPNombre);
				mNombre = value;
				if (string.IsNullOrEmpty(mNombre))
				{
					AddError(new PropertyException(NPNombre, this, "El nombre no puede ser vacío."));
				}
				else
				{
					RemoveError(NPNombre);
				}
				OnPropertyChanged(NPNombre);
			}
		}


		[Campo(Tamanyo = 10)]
		[Unico()]
		public string Alias
		{
			get
			{
				PrePropertyRead(NPAlias);
				return mAlias;
			}
			set
			{
				PrePropertyChanged(NPAlias);
				mAlias = value;
				if (string.IsNullOrEmpty(mAlias))
				{
					AddError(new PropertyException(NPAlias, this, "El Alias no puede estar vacío."));
				}
				else
				{
					RemoveError(NPAlias);
				}
				OnPropertyChanged(NPAlias);
			}
		}

		[Campo("CarreraPuntuable")]
		public TipoCarreraPuntuable CarreraPuntuable
		{
			get
			{
				PrePropertyRead(NPCarreraPuntuable);
				return mCarreraPuntuable;
			}
			set
			{
				PrePropertyChanged(NPCarreraPuntuable);
				mCarreraPuntuable = value;
				if (!mCarreraPuntuableCargada)
				{
					mCarreraPuntuableCargada = true;
					mAnterioPuntuable = mCarreraPuntuable;
				}
				if (mAnterioPuntuable != mCarreraPuntuable && CampeonatosPuntuables.Count > 0)
				{
					AddError(new PropertyException(NPCarreraPuntuable, this, "No se puede cambiar las carreras a las que puntúa por que este campeonato ya tiene asignada alguna carrera."));
				}
				else
				{
					RemoveError(NPCarreraPuntuable);
				}

				OnPropertyChanged(NPCarreraPuntuable);

			}
		}


		[Campo("ParticipanteAceptado")]
		public TipoParticipanteAceptado ParticipanteAceptado
		{
			get
			{
				PrePropertyRead(NPParticipanteAceptado);
				return mParticipanteAceptado;
			}
			// Same baseline rule as CarreraPuntuable, but the change is blocked when general
			// standings already exist, because their concrete type depends on this value.
			set
			{
				PrePropertyChanged(NPParticipanteAceptado);
				mParticipanteAceptado = value;
				if (!mParticipanteCargado)
				{
					mParticipanteCargado = true;
					mAnteriorParticipante = mParticipanteAceptado;
				}
				if (mAnteriorParticipante != mParticipanteAceptado && ClasificacionesGenerales.Count > 0)
				{
					AddError(new PropertyException(NPParticipanteAceptado, this, "No se puede modificar el tipo de participante que puntuará para este campeonato por que ya tiene creada clasificaciones a tal efecto."));
				}
				else
				{
					RemoveError(NPParticipanteAceptado);
				}

				OnPropertyChanged(NPParticipanteAceptado);
			}
		}


		[Campo]
		public double CilindradaMinima
		{
			get
			{
				PrePropertyRead(NPCilindradaMinima);
				return mCilindradaMinima;
			}
			set
			{
				PrePropertyChanged(NPCilindradaMinima);
				mCilindradaMinima = value;
				// Both cilindrada setters compare the pair, and a valid pair clears the errors on
				// both names. Example: with max 125, setting min 250 flags the minimum; setting
				// max 300 afterwards clears that error too.
				if (CilindradaMaxima < CilindradaMinima)
				{
					AddError(new PropertyException(NPCilindradaMinima, this, "La cilindrada máxima no puede ser menor que la cilindrada mínima."));
				}
				else
				{
					RemoveError(NPCilindradaMinima);
					RemoveError(NPCilindradaMaxima);
				}
				OnPropertyChanged(NPCilindradaMinima);
			}
		}


		[Campo]
		public double CilindradaMaxima
		{
			get
			{
				PrePropertyRead(NPCilindradaMaxima);
				return mCilindradaMaxima;
			}
			set
			{
				PrePropertyChanged(NPCilindradaMaxima);
				mCilindradaMaxima = value;
				if (CilindradaMaxima < CilindradaMinima)
				{
					AddError(new PropertyException(NPCilindradaMaxima, this, "La cilindrada máxima no puede ser menor que la cilindrada mínima."));
				}
				else
				{
					RemoveError(NPCilindradaMinima);
					RemoveError(NPCilindradaMaxima);
				}
				OnPropertyChanged(NPCilindradaMaxima);
			}
		}


		[Campo()]
		public int Nivel
		{
			get
			{
				PrePropertyRead(NPNivel);
				return mNivel;
			}
			set
			{
				PrePropertyChanged(NPNivel);
				mNivel = value;
				// Groups and classes (level above 0) drop the alias error, so only championships
				// need an alias.
				if(mNivel > 0)
				{
					RemoveError(NPAlias);
				}
				OnPropertyChanged(NPNivel);
			}
		}

		[Campo("CampeonatoId")]
		public ECampeonato Campeonato
		{
			get
			{
				PrePropertyRead(NPCampeonato);
				return mCampeonato;
			}
			set
			{
				PrePropertyChanged(NPCampeonato);
				mCampeonato = value;
				OnPropertyChanged(NPCampeonato);
			}
		}


		[Campo]
		public bool Activo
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

		/// <summary>
		/// The logo is not a mapped column; it is read from and written to CentroImagenesE, and the
		/// setter skips PrePropertyChanged.
		/// </summary>
		public Image Logo
		{
			get
			{
				if (!mLogoCargada)
				{
					mLogo = CentroImagenesE.Actual.GetImagen(this);
					mLogoCargada = true;
				}
				return mLogo;
			}
			set
			{
				mLogo = value;
				mLogoCargada = true;
				OnPropertyChanged(NPLogo);
			}
		}

		[Campo("TemporadaId",Tamanyo=50)]
		public ETemporada Temporada
		{
			get
			{
				PrePropertyRead(NPTemporada);
				return mTemporada;
			}
			set
			{
				PrePropertyChanged(NPTemporada);
				mTemporada = value;
				OnPropertyChanged(NPTemporada);
			}
		}



		/// <summary>
		/// On first access, the participant type of the level-0 ancestor selects which concrete
		/// standing type to query, filtered by this row and the matching TipoClasificacionGeneral.
		/// The results are copied into a base-typed collection that stays cached. A participant
		/// type outside the three handled values leaves the collection empty.
		/// </summary>
		public EColeccion<EClasificacionGeneralBase> ClasificacionesGenerales
		{
			get
			{
				if (mClasificacionesGenerales == null)
				{
					mClasificacionesGenerales = new EColeccion<EClasificacionGeneralBase>();
					if (GetParticipanteAceptado() == TipoParticipanteAceptado.Pareja)
					{
						EColeccion<EClasificacionGeneralPareja> colClasificacionPareja = new EColeccion<EClasificacionGeneralPareja>();
						colClasificacionPareja.Filtros.Add(NPCampeonato, this);
						colClasificacionPareja.Filtros.Add("TipoClasificaciongeneral", TipoClasificacionGeneral.Pareja);
						colClasificacionPareja.Cargar();
						foreach (EClasificacionGeneralPareja cgp in colClasificacionPareja)
						{
							mClasificacionesGenerales.Add(cgp);
						}
					}
					else
					{
						if (GetParticipanteAceptado() == TipoParticipanteAceptado.Piloto)
						{
							EColeccion<EClasificacionGeneralPiloto> colClasPil = new EColeccion<EClasificacionGeneralPiloto>();
							colClasPil.Filtros.Add(NPCampeonato, this);
							colClasPil.Filtros.Add("TipoClasificaciongeneral", TipoClasificacionGeneral.Piloto);
							colClasPil.Cargar();
							foreach (EClasificacionGeneralPiloto cgp in colClasPil)
							{
								mClasificacionesGenerales.Add(cgp);
							}
						}
						else
						{
							if (GetParticipanteAceptado() == TipoParticipanteAceptado.Copiloto)
							{
								EColeccion<EClasificacionGeneralCopiloto> colClasCop = new EColeccion<EClasificacionGeneralCopiloto>();
								colClasCop.Filtros.Add("TipoClasificaciongeneral", TipoClasificacionGeneral.Copiloto);
								colClasCop.Filtros.Add(NPCampeonato, this);
								colClasCop.Cargar();
								foreach (EClasificacionGeneralCopiloto cgp in colClasCop)
								{
									mClasificacionesGenerales.Add(cgp);
								}
							}
						}
					}
				}
				return mClasificacionesGenerales;
			}
		}

		/// <summary>
		/// New rows get an empty collection without a query.
		/// </summary>
		private EColeccion<ECampeonatoPuntuable> CampeonatosPuntuables
		{
			get
			{
				if (mCampeonatosPuntuables == null)
				{
					mCampeonatosPuntuables = new EColeccion<ECampeonatoPuntuable>();
					if (!EsNuevo)
					{
						mCampeonatosPuntuables.Filtros.Add(NPCampeonato, this);
						mCampeonatosPuntuables.Cargar();
					}
				}
				return mCampeonatosPuntuables;
			}
		}

		private EColeccion<ECampeonatoInscrito> CampeonatosInscrito
		{
			get
			{
				if (mCampeonatosInscrito == null)
				{
					mCampeonatosInscrito = new EColeccion<ECampeonatoInscrito>();
					if (!EsNuevo)
					{
						mCampeonatosInscrito.Filtros.Add(NPCampeonato, this);
						mCampeonatosInscrito.Cargar();
					}
				}
				return mCampeonatosInscrito;
			}
		}


		private static EColeccion<ECampeonato> GetCollection(int nivel, bool todasLasTemporadas)
		{
			return GetCollection(false, false, nivel, todasLasTemporadas);
		}
		/// <summary>
		/// Filters by level and active rows, and for level 0 also by the current season unless
		/// todasLasTemporadas is set; vacio returns the collection without loading it.
		/// </summary>
		private static EColeccion<ECampeonato> GetCollection(bool vacio, bool asincronamente, int nivel, bool todasLasTemporadas)
		{
			EColeccion<ECampeonato> col = new EColeccion<ECampeonato>();
			col.Filtros.Add(NPNivel, nivel);
			col.Filtros.Add(NPActivo, true);
			if (nivel == 0 && !todasLasTemporadas)
			{
				col.Filtros.Add(NPTemporada, ETemporada.Actual);
			}
			col.ColumnaMostrarRango(NPNombre, NPAlias, NPCarreraPuntuable, NPParticipanteAceptado);
			if (!vacio) col.Cargar(asincronamente);
			col.Titulo = "CAMPEONATOS";
			return col;
		}

		/// <summary>
		/// Same as the private overload, but lets the caller choose active or inactive rows and
		/// always loads synchronously.
		/// </summary>
		public static EColeccion<ECampeonato> GetCollection(bool activo, int nivel, bool todasLasTemporadas)
		{
			EColeccion<ECampeonato> col = new EColeccion<ECampeonato>();
			col.Filtros.Add(NPNivel, nivel);
			col.Filtros.Add(NPActivo, activo);
			if (nivel == 0 && !todasLasTemporadas)
			{
				col.Filtros.Add(NPTemporada, ETemporada.Actual);
			}
			col.ColumnaMostrarRango(NPNombre, NPAlias, NPCarreraPuntuable, NPParticipanteAceptado);
			col.Cargar();
			col.Titulo = "CAMPEONATOS";
			return col;
		}

		public static EColeccion<ECampeonato> GetCampeonatos(bool todasLasTemporadas)
		{
			return GetCollection(0, todasLasTemporadas);
		}

		/// <summary>
		/// Returns active current-season championships minus those referenced by col. Example: with
		/// A, B and C active and col linking to B, the result is A and C; a null col returns all
		/// three.
		/// </summary>
		public static EColeccion<ECampeonato> GetCampeonatos(EColeccion<ECampeonatoPuntuable> col)
		{
			EColeccion<ECampeonato> colRetorno = GetCollection(0, false);
			if (col != null)
			{
				foreach (ECampeonatoPuntuable ecp in col)
				{
					if (colRetorno.Contains(ecp.Campeonato))
					{
						colRetorno.Remove(ecp.Campeonato);
					}
				}
			}
			return colRetorno;
		}

		/// <summary>
		/// A wrong level only records an error and the query still runs. Each call builds a new
		/// collection, replaces the cached one and hooks AddingNew so new rows become level-1
		/// groups of this championship.
		/// </summary>
		public EColeccion<ECampeonato> GetGrupos()
		{
			if (Nivel != 0)
			{
				AddError(new PropertyException("La entidad debe ser un Campeonato"));
			}
			EColeccion<ECampeonato> col = new EColeccion<ECampeonato>();
			col.Filtros.Add(NPCampeonato, this);
			col.ColumnaMostrarRango(NPNombre);
			col.Cargar();
			col.Titulo = "Grupos";
			mColeccionGrupos = col;
			mColeccionGrupos.AddingNew += new AddingNewEventHandler(mColeccionGrupos_AddingNew);
			return col;
		}
		void mColeccionGrupos_AddingNew(object sender, AddingNewEventArgs e)
		{
			ECampeonato grupo = new ECampeonato();
			grupo.Nivel = 1;
			grupo.Campeonato = this;
			e.NewObject = grupo;
		}


		/// <summary>
		/// Like GetGrupos, but for classes of a group; new rows get level NivelCampeonato.Piloto
		/// and this group as parent.
		/// </summary>
		public EColeccion<ECampeonato> GetClases()
		{
			if (Nivel != 1)
			{
				AddError(new PropertyException("La entidad debe ser un Grupo"));
			}
			EColeccion<ECampeonato> col = new EColeccion<ECampeonato>();
			col.Filtros.Add(NPCampeonato, this);
			col.ColumnaMostrarRango(NPNombre, NPCilindradaMinima, NPCilindradaMaxima);
			col.Cargar();
			col.Titulo = "Clases";
			mColeccionClases = col;
			mColeccionClases.AddingNew += new AddingNewEventHandler(mColeccionClases_AddingNew);
			return col;
		}
		void mColeccionClases_AddingNew(object sender, AddingNewEventArgs e)
		{
			ECampeonato clase = new ECampeonato();
			clase.Nivel = NivelCampeonato.Piloto;
			clase.Campeonato = this;
			e.NewObject = clase;
		}



		#endregion

		#region Metodos de IAltaBaja

		/// <summary>
		/// Goes through Activo, so the change is tracked like any property edit.
		/// </summary>
		public void DarAltaBaja(bool alta)
		{
			Activo = alta;
		}

		#endregion


		/// <summary>
		/// Refuses while any enrolled link exists. Otherwise, inside one transaction, a group
		/// clears and saves its classes, and a championship clears and saves its groups and deletes
		/// its scoring links. The row itself is deleted last.
		/// </summary>
		public override void Eliminar()
		{
			using (AmbitoTransa tt = CrearAmbitoTransa("Eliminar Campeonato"))
			{
				if (CampeonatosInscrito.Count > 0)
				{
					throw new Exception("No se puede eliminar. Hay inscritos que puntúan en una o varias carreras.");
				}
				else
				{
					if (Nivel == 1)
					{
						//si es un grupo, obtenemos sus clases y las eliminamos.
						EColeccion<ECampeonato> colClases = GetClases();
						colClases.Clear();
						colClases.Guardar();

					}

					if (Nivel == 0)
					{
						//borramos sus grupos.
						EColeccion<ECampeonato> colGrupos = GetGrupos();
						colGrupos.Clear();
						colGrupos.Guardar();
						//Borramos los campeonatos puntuables.
						for (int i = 0; i < CampeonatosPuntuables.Count; i++)
						{
							CampeonatosPuntuables[i].Eliminar();
						}
					}
					//eliminamos el campeonato.
					base.Eliminar();
					tt.Commit();
				}
			}
		}


		public override bool EstaSucio
		{
			get
			{
				// Pending changes in loaded group or class collections also count as unsaved
				// changes.
				return base.EstaSucio || (mColeccionGrupos != null && mColeccionGrupos.EstaSucio) || (mColeccionClases != null && mColeccionClases.EstaSucio);
			}
		}


		/// <summary>
		/// Linear search of the standings for the given place, which ActualizarClasificacion
		/// assigns; returns null when no entry holds that place.
		/// </summary>
		internal int? GetPuntos(int puesto)
		{
			foreach (EClasificacionGeneralBase ecgb in ClasificacionesGenerales)
			{
				if (ecgb.Puesto == puesto)
				{
					return ecgb.Puntos;
				}
			}
			return null;
		}


		/// <summary>
		/// Sorts by points descending and numbers places 1..n in that order, so ties get
		/// consecutive places. Example: 50, 40, 40 gives places 1, 2, 3; the second gets
		/// PuntosAnterior 50 and PuntosPrimero 50, and the third gets PuntosAnterior 40. An empty
		/// list is left untouched.
		/// </summary>
		internal void ActualizarClasificacion()
		{

			EColeccion<EClasificacionGeneralBase> col = ClasificacionesGenerales;
			col.ApplySort("Puntos", ListSortDirection.Descending);
			if (col.Count > 0)
			{
				EClasificacionGeneralBase ecgb;
				ecgb = col[0];
				ecgb.PuntosPrimero = ecgb.Puntos;
				ecgb.Puesto = 1;
				ecgb.PuntosAnterior = null;
				for (int i = 1; i < col.Count; i++)
				{
					EClasificacionGeneralBase ecgb2 = col[i];
					ecgb2.Puesto = i + 1;
					ecgb2.PuntosAnterior = col[i - 1].Puntos;
					ecgb2.PuntosPrimero = ecgb.Puntos;
				}
			}
		}


		/// <summary>
		/// Finds the standing for the race entry by participant type: pairs are compared with
		/// Equals against an EPareja built from the entry's pilot and copilot, and other types
		/// compare Participante with the pilot or the copilot. An entry of the wrong concrete type
		/// throws. If none matches, a new standing is created (saving a new EPareja first for
		/// pairs) and added. All given race points are then added to its total.
		/// </summary>
		internal void TraspasarPuntos(EPilotoCarrera inscrito, EColeccion<EClasificacionCarreraCampeonatoConPuntos> colClasificacionesconpuntos)
		{
			EColeccion<EClasificacionGeneralBase> col = ClasificacionesGenerales;
			EClasificacionGeneralBase ecgb = null;
			bool encontrado = false;
			for (int i = 0; !encontrado && i < col.Count; i++)
			{
				EClasificacionGeneralBase col1 = col[i];
				if (GetParticipanteAceptado() == TipoParticipanteAceptado.Pareja)
				{
					EPareja ept = new EPareja(inscrito.Piloto,inscrito.Copiloto);
					EClasificacionGeneralPareja ecgp = col1 as EClasificacionGeneralPareja;
					if (ecgp == null)
					{
						throw new Exception("FATAL ERROR");
					}
					if (ecgp.Pareja.Equals(ept))
					{
						ecgb = ecgp;
						encontrado = true;
					}
				}
				else
				{
					EClasificacionGeneralParticipante ecgp = col1 as EClasificacionGeneralParticipante;
					if (ecgp == null)
					{
						throw new Exception("FATAL ERROR");
					}
					if (GetParticipanteAceptado() == TipoParticipanteAceptado.Piloto && ecgp.Participante.Equals(inscrito.Piloto))
					{
						encontrado = true;
						ecgb = ecgp;
					}
					else
						if (GetParticipanteAceptado() == TipoParticipanteAceptado.Copiloto && ecgp.Participante.Equals(inscrito.Copiloto))
						{
							encontrado = true;
							ecgb = ecgp;
						}
				}
			}
			if (!encontrado)
			{				
				if (GetParticipanteAceptado() == TipoParticipanteAceptado.Pareja)
				{
					EPareja pt = new EPareja();
					pt.Piloto = inscrito.Piloto;
					pt.Copiloto = inscrito.Copiloto;
					pt.Guardar();
					ecgb = new EClasificacionGeneralPareja(pt);
				}
				else
				{
					if (GetParticipanteAceptado() == TipoParticipanteAceptado.Piloto)
					{
						ecgb = new EClasificacionGeneralPiloto(inscrito.Piloto);
					}
					else
						if (GetParticipanteAceptado() == TipoParticipanteAceptado.Copiloto)
						{
							ecgb = new EClasificacionGeneralCopiloto(inscrito.Copiloto);
						}
				}
				ecgb.Campeonato = this;
				ClasificacionesGenerales.Add(ecgb);
			}
			foreach (EClasificacionCarreraCampeonatoConPuntos ecccp in colClasificacionesconpuntos)
			{
				ecgb.Puntos += ecccp.Puntos;
			}
		}

		/// <summary>
		/// Walks up the parent links: a class asks its group, and the group asks its level-0
		/// championship, whose own value is returned.
		/// </summary>
		private TipoParticipanteAceptado GetParticipanteAceptado()
		{
			if (Nivel == 0)
			{
				return ParticipanteAceptado;
			}
			return Campeonato.GetParticipanteAceptado();
		}
	}
}
