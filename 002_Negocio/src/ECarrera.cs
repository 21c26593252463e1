using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters;
using System.Security.Permissions;
using System.Runtime.Serialization.Formatters.Binary;
using Aldatix.Dal;
using Aldatix.Negocio;
using System.Drawing;

namespace Negocio
{
	/// <summary>
	/// Implementación de la clase que maneja la lógica de negocio de 
	/// los objetos de tipo ECarrera.
	/// </summary>
	[Tabla("Carreras")]
	public class ECarrera : EIdBase, IQuitar, IAltaBaja
	{
		/// <summary>
		/// Nombre de la propiedad Tipo.
		/// </summary>
		public const string NPTipo = "Tipo";
		/// <summary>
		/// Nombre de la propiedad Nombre.
		/// </summary>
		public const string NPNombre = "Nombre";
		/// <summary>
		/// Nombre de la propiedad Alias.
		/// </summary>
		public const string NPAlias = "Alias";
		/// <summary>
		/// Nombre de la propiedad Organizador.
		/// </summary>
		public const string NPOrganizador = "Organizador";
		/// <summary>
		/// Nombre de la propiedad EscuderiaOrganiza.
		/// </summary>
		public const string NPEscuderiaOrganiza = "EscuderiaOrganiza";
		/// <summary>
		/// Nombre de la propiedad Localidad.
		/// </summary>
		public const string NPLocalidad = "Localidad";
		/// <summary>
		/// Nombre de la propiedad Provincia.
		/// </summary>
		public const string NPProvincia = "Provincia";
		/// <summary>
		/// Nombre de la propiedad FechaComienzo.
		/// </summary>
		public const string NPFechaComienzo = "FechaComienzo";
		/// <summary>
		/// Nombre de la propiedad FechaFin.
		/// </summary>
		public const string NPFechaFin = "FechaFin";
		/// <summary>
		/// Nombre de la propiedad Coeficiente.
		/// </summary>
		public const string NPCoeficiente = "Coeficiente";
		/// <summary>
		/// Nombre de la propiedad EstaCerrada.
		/// </summary>
		public const string NPEstaCerrada = "EstaCerrada";
		/// <summary>
		/// Nombre de la propiedad Logo.
		/// </summary>
		public const string NPLogo = "Logo";
		/// <summary>
		/// Nombre de la propiedad Activo.
		/// </summary>
		public const string NPActivo = "Activo";
		/// <summary>
		/// Nombre de la propiedad Temporada.
		/// </summary>
		public const string NPTemporada = "Temporada";
		/// <summary>
		/// Nombre de la propiedad PilotosCarrera.
		/// </summary>
		public const string NPPilotosCarrera = "PilotosCarrera";
		/// <summary>
		/// Nombre de la propiedad OficialesCarrera.
		/// </summary>
		public const string NPOficialesCarrera = "OficialesCarrera";
		/// <summary>
		/// Nombre de la propiedad Cronometrables.
		/// </summary>
		public const string NPCronometrables = "Cronometrables";
		/// <summary>
		/// Nombre de la propiedad CampeonatosPuntuables.
		/// </summary>
		public const string NPCampeonatosPuntuables = "CampeonatosPuntuables";
		/// <summary>
		/// Nombre de la propiedad Documentos.
		/// </summary>
		public const string NPDocumentos = "Documentos";
		/// <summary>
		/// Nombre de la propiedad Imagenes.
		/// </summary>
		public const string NPImagenes = "Imagenes";

		#region Atributos
		TipoCarrera mTipo;
		string mNombre;
		string mAlias;
		string mOrganizador;
		EEscuderia mEscuderiaOrganiza;
		string mLocalidad;
		string mProvincia;
		DateTime mFechaComienzo;
		DateTime mFechaFin;
		int mCoeficiente;
		bool mEstaCerrada;
		Image mLogo;
		bool mLogoCargada = false;
		bool mActivo;
		ETemporada mTemporada;
		EColeccion<EPilotoCarrera> mPilotosCarrera = null;
		EColeccion<ECargo> mOficialesCarrera = null;
		EColeccion<ECronometrable> mCronometrables = null;
		EColeccion<ECampeonatoPuntuable> mCampeonatosPuntuables = null;
		EColeccion<EDocumento> mDocumentos = null;
		EColeccion<EImagen> mImagenes = null;
		#endregion //Atributos

		#region Constructores
		/// <summary>
		/// Inicializa una nueva instancia de la clase ECarrera.
		/// </summary>
		public ECarrera() : base()
		{
			
		}

		/// <summary>
		/// Inicializa una nueva instancia de la clase ECarrera.
		/// </summary>
		/// <param name="vId">Identificador del objeto a cargar.</param>
		public ECarrera(int vId): base (vId)
		{
		}

		/// <summary>
		/// Inicializa una nueva instancia de la clase ECarrera.
		/// </summary>
		/// <param name="alias">Alias identificador del objeto a cargar.</param>
		public ECarrera(string alias)
			: this()
		{
			this.Cargar(NPAlias, alias);
		}

		#endregion //Constructores

		#region Métodos Públicos
		/// <summary>
		/// Inicializa este objeto cuando es creado en la aplicación.
		/// </summary>
		protected override void InicializarObjetoNuevo()
		{
			mTipo = TipoCarrera.Ninguno;
			this.Nombre = null;
			this.Alias = null;
			mOrganizador = null;
			mLocalidad = null;
			mProvincia = null;
			mCoeficiente = 0;
			mEstaCerrada = false;
			mEscuderiaOrganiza = null;
			mTemporada = ETemporada.Actual;

			this.Activo = true;
		}

		/// <summary>
		/// Implementa la lógica de guardado del objeto.
		/// </summary>
		protected override void GuardarCore()
		{
			// Saves the race row and its child collections in one transaction. The base save runs
			// first, so a new race has its identity before children that reference it are stored.
			// Collections that were never read stay null and are not touched.
			using (AmbitoTransa ambitoTransa = CrearAmbitoTransa("Guardar diferentes colecciones (Carrera)"))
			{
				base.GuardarCore();

				if (mOficialesCarrera != null)
					mOficialesCarrera.Guardar();

				if (mCampeonatosPuntuables != null)
					mCampeonatosPuntuables.Guardar();

				// The logo is written only when it was read or assigned in this session. A logo
				// that was never loaded is left as stored.
				if (mLogoCargada)
					CentroImagenesE.Actual.AddImagen(this, this.Logo);

				if (mPilotosCarrera != null)
				{
					mPilotosCarrera.Guardar();
				}

				if (mDocumentos != null)
				{
					mDocumentos.Guardar();
				}

				ambitoTransa.Commit();
			}
		}

		/// <summary>
		/// Deshace los cambios de un objeto.
		/// </summary>
		public override void Deshacer()
		{
			// Dropping the cached collections forces them to reload from storage on next access.
			// Pending child edits in them are discarded.
			mCronometrables = null;
			mOficialesCarrera = null;
			mPilotosCarrera = null;
			mCampeonatosPuntuables = null;
			mLogoCargada = false;
			mDocumentos = null;
			base.Deshacer();
		}

		/// <summary>
		/// Obtiene un valor indicando si el objeto deberia ser llamado
		/// de manera masculina.
		/// </summary>
		/// <value>True si debe ser llamado de manera masculina o false si debe ser llamado de manera femenina.</value>
		public override bool EsMasculino
		{
			get { return false; }
		}

		/// <summary>
		/// Obtiene el nombre del objeto.
		/// </summary>
		/// <value>El nombre de la entidad como <see cref="System.String"/>.</value>
		public override string NombreDeLaEntidad
		{
			get { return "Carrera"; }
		}

		/// <summary>
		/// Dice si una propiedad determinada puede ser modificada.
		/// </summary>
		/// <param name="nombreProp">Nombre de la propiedad.</param>
		/// <returns>Un valor booleano indicando si una propiedad es modificable.</returns>
		public override bool Modificable(string nombreProp)
		{
			if (!EstaCargado)
				return true;

			return true;
		}

		[Browsable(false)]
		public override string NPToString
		{
			get { return NPNombre; }
		}
		#endregion //Métodos Públicos

		#region Propiedades

		/// <summary>
		/// Tipo de carrera
		/// </summary>
		[Campo("Tipo")]
		public TipoCarrera Tipo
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

		/// <summary>
		/// Nombre de la carrera
		/// </summary>
		[Campo(Tamanyo = 70), Requerido]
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
				OnPropertyChanged(NPNombre);
			}
		}

		/// <summary>
		/// Alias de la carrera
		/// </summary>
		[Campo(Tamanyo = 10), Requerido, Unico]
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
				OnPropertyChanged(NPAlias);
			}
		}

		/// <summary>
		/// Organizador de la carrera
		/// </summary>
		[Campo(Tamanyo = 70)]
		public string Organizador
		{
			get
			{
				PrePropertyRead(NPOrganizador);
				return mOrganizador;
			}
			set
			{
				PrePropertyChanged(NPOrganizador);
				mOrganizador = value;
				// Organizer and organizing team exclude each other. Setting one to a non-null
				// value clears the other. Setting either to null leaves the other unchanged.
				if (mOrganizador != null)
				{
					EscuderiaOrganiza = null;
				}
				OnPropertyChanged(NPOrganizador);
			}
		}

		/// <summary>
		/// Escudería que organiza la carrera
		/// </summary>
		[Campo("EscuderiaId", Tamanyo = 50)]
		public EEscuderia EscuderiaOrganiza
		{
			get
			{
				PrePropertyRead(NPEscuderiaOrganiza);
				return mEscuderiaOrganiza;
			}
			set
			{
				PrePropertyChanged(NPEscuderiaOrganiza);
				mEscuderiaOrganiza = value;
				if (mEscuderiaOrganiza != null)
				{
					// This nested setter raises its own change notification before this property
					// raises its notification.
					Organizador = null;
				}

				OnPropertyChanged(NPEscuderiaOrganiza);
			}
		}

		/// <summary>
		/// Nombre de la localidad
		/// </summary>
		[Campo(Tamanyo = 50)]
		public string Localidad
		{
			get
			{
				PrePropertyRead(NPLocalidad);
				return mLocalidad;
			}
			set
			{
				PrePropertyChanged(NPLocalidad);
				mLocalidad = value;
				OnPropertyChanged(NPLocalidad);
			}
		}

		/// <summary>
		/// Nombre de la provincia
		/// </summary>
		[Campo( Tamanyo = 50)]
		public string Provincia
		{
			get
			{
				PrePropertyRead(NPProvincia);
				return mProvincia;
			}
			set
			{
				PrePropertyChanged(NPProvincia);
				mProvincia = value;
				OnPropertyChanged(NPProvincia);
			}
		}

		/// <summary>
		/// Fecha de comienzo de la carrera
		/// </summary>
		[Requerido, Campo]
		public DateTime FechaComienzo
		{
			get
			{
				PrePropertyRead(NPFechaComienzo);
				return mFechaComienzo;
			}
			set
			{
				PrePropertyChanged(NPFechaComienzo);
				mFechaComienzo = value;
				OnPropertyChanged(NPFechaComienzo);
			}
		}

		/// <summary>
		/// Fecha de fin de la carrera
		/// </summary>
		[Requerido, Campo]
		public DateTime FechaFin
		{
			get
			{
				PrePropertyRead(NPFechaFin);
				return mFechaFin;
			}
			set
			{
				PrePropertyChanged(NPFechaFin);
				mFechaFin = value;
				OnPropertyChanged(NPFechaFin);
			}
		}

		/// <summary>
		/// Coeficiente de la carrera
		/// </summary>
		[Campo]
		public int Coeficiente
		{
			get
			{
				PrePropertyRead(NPCoeficiente);
				return mCoeficiente;
			}
			set
			{
				PrePropertyChanged(NPCoeficiente);
				mCoeficiente = value;
				OnPropertyChanged(NPCoeficiente);
			}
		}

		/// <summary>
		/// Indica si la carrera ya está cerrada
		/// </summary>
		[Campo]
		public bool EstaCerrada
		{
			get
			{
				PrePropertyRead(NPEstaCerrada);
				return mEstaCerrada;
			}
			set
			{
				PrePropertyChanged(NPEstaCerrada);
				mEstaCerrada = value;
				OnPropertyChanged(NPEstaCerrada);
			}
		}

		/// <summary>
		/// Logo de la carrera
		/// </summary>
		public Image Logo
		{
			get
			{
				// Lazy load: the first read fetches the image from the image centre. A null result
				// is cached as well, so it is not fetched again until the flag is cleared.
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
				// Assigning marks the logo as loaded, which makes the next save write it through
				// the image centre.
				mLogoCargada = true;
				OnPropertyChanged(NPLogo);
			}
		}

		/// <summary>
		/// Indica si la carrera está activada
		/// </summary>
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
		/// Temporada de la carrera
		/// </summary>
		[Campo("TemporadaId")]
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
		/// Pilotos inscritos en la carrera
		/// </summary>
		public EColeccion<EPilotoCarrera> PilotosCarrera
		{
			get
			{
				if (mPilotosCarrera == null)
				{
					mPilotosCarrera = new EColeccion<EPilotoCarrera>();

					// A new race has no stored rows, so the collection starts empty and no filter
					// is added.
					if (!EsNuevo)
					{
						mPilotosCarrera.Filtros.Add("Carrera", this);
						mPilotosCarrera.Cargar();
					}

					// New rows created through the binding list get this race as their owner, so
					// they save with the correct foreign key.
					mPilotosCarrera.AddingNew += new System.ComponentModel.AddingNewEventHandler(mPilotosCarrera_AddingNew);
					mPilotosCarrera.ColumnaMostrarRango(
						"Dorsal",
						"Estado",
						"Piloto",
						"Vehiculo");
					// The co-driver column is shown only for rallies. The decision is taken once,
					// when the collection is first built, so a later change of type does not
					// update the columns.
					if (NecesitaCopiloto())
					{
						mPilotosCarrera.ColumnaMostrar("Copiloto");
					}
					mPilotosCarrera.Titulo = "INSCRITOS";
				}

				return mPilotosCarrera;
			}
		}

		void mPilotosCarrera_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
		{
			EPilotoCarrera piloto = new EPilotoCarrera();
			piloto.Carrera = this;
			e.NewObject = piloto;
		}


		/// <summary>
		/// Colección oficiales inscritos en la carrera
		/// </summary>
		public EColeccion<ECargo> OficialesCarrera
		{
			get
			{
				if (mOficialesCarrera == null)
				{
                    // The title uses the name at first access. Renaming the race afterwards does
                    // not change the title.
                    mOficialesCarrera = new EColeccion<ECargo>("OFICIALES DE " + Nombre);

					if (!EsNuevo)
					{
						mOficialesCarrera.Filtros.Add("Carrera", this);
						mOficialesCarrera.Cargar();
					}

					mOficialesCarrera.AddingNew += new System.ComponentModel.AddingNewEventHandler(mOficialesCarrera_AddingNew);
				}

				return mOficialesCarrera;
			}

		}

		void mOficialesCarrera_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
		{
			ECargo cargo = new ECargo();
			cargo.Carrera = this;
			e.NewObject = cargo;
		}

		/// <summary>
		/// Colección cronometrable de la carrera
		/// </summary>
		public EColeccion<ECronometrable> Cronometrables
		{
			get
			{
				if (mCronometrables == null)
				{
					mCronometrables = new EColeccion<ECronometrable>();

					if (!EsNuevo)
					{
						mCronometrables.Filtros.Add("Carrera", this);
						mCronometrables.Cargar();
					}
				}

				return mCronometrables;
			}
		}

		/// <summary>
		/// Colección campeonatos puntuables de la carrera
		/// </summary>
		public EColeccion<ECampeonatoPuntuable> CampeonatosPuntuables
		{
			get
			{
				if (mCampeonatosPuntuables == null)
				{
					mCampeonatosPuntuables = new EColeccion<ECampeonatoPuntuable>();

					if (!EsNuevo)
					{
						mCampeonatosPuntuables.Filtros.Add("Carrera", this);
						// The title is set only for stored races. A new race's collection has no
						// title.
						mCampeonatosPuntuables.Titulo = "Campeonatos Puntuables";
						mCampeonatosPuntuables.Cargar();
					}

					mCampeonatosPuntuables.AddingNew += new System.ComponentModel.AddingNewEventHandler(mCampeonatosPuntuables_AddingNew);
					mCampeonatosPuntuables.ColumnaMostrarRango("Campeonato", "TipoCalculoPuntos");
				}

				return mCampeonatosPuntuables;
			}
		}

		void mCampeonatosPuntuables_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
		{
			ECampeonatoPuntuable cp = new ECampeonatoPuntuable();
			cp.Carrera = this;
			e.NewObject = cp;
		}

		/// <summary>
		/// Coleccion documentos de esta carrera.
		/// </summary>
		public EColeccion<EDocumento> Documentos
		{
			get
			{
				if (mDocumentos == null)
				{
					mDocumentos = new EColeccion<EDocumento>();

					// Two document kinds are merged into one list, briefing attendance first and
					// then final reports.
					EColeccion<EDocListaBriefing> coleDocAsistenciaBriefing = new EColeccion<EDocListaBriefing>();
					coleDocAsistenciaBriefing.Filtros.Add("TipoDocumento", TipoDocumento.AsistenciaBriefing);
					coleDocAsistenciaBriefing.Filtros.Add("Carrera", this);
					coleDocAsistenciaBriefing.Cargar();
					foreach (EDocListaBriefing documento in coleDocAsistenciaBriefing)
					{
						mDocumentos.Add(documento);
					}

					EColeccion<EDocInformeFinal> coleDocInformeFinal = new EColeccion<EDocInformeFinal>();
					coleDocInformeFinal.Filtros.Add("TipoDocumento", TipoDocumento.InformeFinal);
					coleDocInformeFinal.Filtros.Add("Carrera", this);
					coleDocInformeFinal.Cargar();
					foreach (EDocInformeFinal documento in coleDocInformeFinal)
					{
						mDocumentos.Add(documento);
					}
				}

				// The visible columns are reapplied on every read, not only when the list is first
				// built.
				mDocumentos.ColumnaMostrarRango("TipoDocumento", "Codigo", "Fecha");

				return mDocumentos;
			}
		}

		/// <summary>
		/// Colección de imagenes de la carrera.
		/// </summary>
		public EColeccion<EImagen> Imagenes
		{
			get
			{
				if (mImagenes == null)
				{
					mImagenes = new EColeccion<EImagen>();

					if (!EsNuevo)
					{
						mImagenes.Filtros.Add("Carrera", this);
						mImagenes.Cargar();
					}

					mImagenes.AddingNew += new System.ComponentModel.AddingNewEventHandler(mImagenes_AddingNew);
				}

				return mImagenes;
			}
		}

		void mImagenes_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
		{
			EImagen img = new EImagen();
			img.Carrera = this;
			e.NewObject = img;
		}

		#endregion //Propiedades

		/// <summary>
		/// Recupera una colección de objetos de tipo ECarrera.
		/// </summary>
		/// <returns>Una colección de ECarrera.</returns>
		public static EColeccion<ECarrera> GetCollection(bool todasLasTemporadas)
		{
			return GetCollection(false, false, todasLasTemporadas);
		}

		/// <summary>
		/// Recupera una colección de objetos de tipo ECarrera.
		/// </summary>
		/// <param name="vacio">Establece si la colección se devuelve realmente cargada o no.</param>
		/// <param name="asincronamente">Establece si la carga se realiza de forma asincrona.</param>
		/// <returns>Una colección de ECarrera.</returns>
		public static EColeccion<ECarrera> GetCollection(bool vacio, bool asincronamente, bool todasLasTemporadas)
		{
			EColeccion<ECarrera> colecObj = new EColeccion<ECarrera>();
			colecObj.Titulo = "CARRERAS";

			colecObj.ColumnaMostrarRango(
				NPTipo,
				NPNombre,
				NPAlias,
				NPFechaComienzo,
				NPFechaFin,
				NPLocalidad,
				NPProvincia);

			if (!vacio)
			{
				// The list is built from hill climbs followed by rallies. An empty flag returns
				// only the configured, empty collection.
				var subidas = ESubida.GetCollection(todasLasTemporadas);
				var rallys = ERally.GetCollection(todasLasTemporadas);

				foreach (var subida in subidas)
				{
					colecObj.Add(subida);
				}

				foreach (var rally in rallys)
				{
					colecObj.Add(rally);
				}
			}

			return colecObj;
		}

		/// <summary>
		/// Recupera una colección de objetos de tipo ECarrera.
		/// </summary>
		/// <param name="activo">Filtra las carreras por su estado de activación.</param>
		/// <returns>Una colección de ECarrera.</returns>
		public static EColeccion<ECarrera> GetCollection(bool activo, bool todasLasTemporadas)
		{
			EColeccion<ECarrera> colecObj = new EColeccion<ECarrera>();
			colecObj.Titulo = "CARRERAS";

			colecObj.ColumnaMostrarRango(
				NPTipo,
				NPNombre,
				NPAlias,
				NPFechaComienzo,
				NPFechaFin,
				NPLocalidad,
				NPProvincia);

			var subidas = ESubida.GetCollection(activo, todasLasTemporadas);
			var rallys = ERally.GetCollection(activo, todasLasTemporadas);

			foreach (var subida in subidas)
			{
				colecObj.Add(subida);
			}

			foreach (var rally in rallys)
			{
				colecObj.Add(rally);
			}

			return colecObj;
		}

		/// <summary>
		/// Recupera una colección de objetos de tipo ECarrera excluyendo carreras secundarias.
		/// </summary>
		/// <param name="p">Establece si se recuperan las carreras de todas las temporadas.</param>
		/// <param name="eColeccion">Colleccion de carreras a excluir.</param>
		/// <returns>Una colección de ECarrera.</returns>
		public static EColeccion<ECarrera> GetCollection(bool p, EColeccion<ECarrera> eColeccion)
		{
			// Carreras to exclude are matched by Id, not by reference. Only the first match is
			// removed for each excluded race. A null exclusion list returns the full list.
			EColeccion<ECarrera> colecObj = GetCollection(p);
			colecObj.Titulo = "CARRERAS";

			if (eColeccion != null)
			{
				foreach (var carrera in eColeccion)
				{
					bool seEncontroALaCarreraASacarDeLaLista = false;

					int i = 0;
					ECarrera carr = null;

					while (!seEncontroALaCarreraASacarDeLaLista
							&& i < colecObj.Count)
					{
						carr = colecObj[i];
						seEncontroALaCarreraASacarDeLaLista = (carr.Id == carrera.Id);
						i++;
					}

					if (seEncontroALaCarreraASacarDeLaLista)
						colecObj.Remove(carr);
				}
			}
			return colecObj;
		}

		public virtual bool NecesitaCopiloto()
		{
			// Subclasses may override this. The base rule requires a co-driver only for rallies.
			return (Tipo == TipoCarrera.Rally);
		}

		public EColeccion<EOficial> ExtraerOficiales()
		{
			EColeccion<ECargo> coleCarg = OficialesCarrera;
			EColeccion<EOficial> retorno = new EColeccion<EOficial>();

			foreach (var item in coleCarg)
			{
				// Posts without an assigned official are skipped, and an official holding several
				// posts is added once per post.
				if (item.Oficial != null)
				{
					retorno.Add(item.Oficial);
				}
			}

			return retorno;
		}

		/// <summary>
		/// Indica si el piloto o el copiloto están inscritos en la carrera.
		/// </summary>
		/// <param name="o">Piloto o Copiloto</param>
		/// <param name="inscrito">Inscripción que se está editando, que no cuenta.</param>
		/// <returns>True si lo está</returns>
		public bool EstaInscrito(ESinClaveBase o, EPilotoCarrera inscrito = null)
		{
			EColeccion<EPilotoCarrera> coleccion = PilotosCarrera;

			foreach (EPilotoCarrera pilotoCarrera in coleccion)
			{
				EPiloto piloto = o as EPiloto;
				ECopiloto copiloto = o as ECopiloto;

				if (!pilotoCarrera.Equals(inscrito) && ((piloto != null && piloto.Equals(pilotoCarrera.Piloto))
					|| (copiloto != null && copiloto.Equals(pilotoCarrera.Copiloto))))
				{
					return true;
				}
			}

			return false;
		}

		public void Quitar()
		{
			this.EscuderiaOrganiza = null;
		}

		public void DarAltaBaja(bool alta)
		{
			this.Activo = alta;
		}

		public override bool EstaSucio
		{
			get
			{
				// The race counts as changed if any child collection that has been loaded holds
				// changes. Documents and images are not part of this check.
				return
					base.EstaSucio
					|| (mCampeonatosPuntuables != null && mCampeonatosPuntuables.EstaSucio)
					|| (mCronometrables != null && mCronometrables.EstaSucio)
					|| (mOficialesCarrera != null && mOficialesCarrera.EstaSucio)
					|| (mPilotosCarrera != null && mPilotosCarrera.EstaSucio)
					;
			}
		}

		public static EColeccion<ECarrera> GetCarreras(DateTime inicio, DateTime fin)
		{
			EColeccion<ECarrera> coleccion = new EColeccion<ECarrera>();
			EColeccion<ECarrera> todas = GetCollection(true);
			foreach (var item in todas)
			{
				// Both bounds are inclusive and compare full DateTime values including time. For
				// example, a fin at midnight excludes a race starting at 10:00 that same day. Only
				// the start date is compared, and every season is included.
				if (item.FechaComienzo.CompareTo(inicio) >= 0
					&& item.FechaComienzo.CompareTo(fin) <= 0)
				{
					coleccion.Add(item);
				}
			}

			return coleccion;
		}

		//METODO QUE SE EJECUTARA INMEDIATAMENTE DESPUES DE CERRAR LA CARRETA UNA CARRERA EL RALLY O LA SUBIDA
		public void Cerrar()
		{
			using (AmbitoTransa ambitoTransa = CrearAmbitoTransa("CERRAR CARRERA"))
			{
				// This check runs inside the transaction scope, so the exception disposes the
				// scope without a commit.
				if (EstaCerrada)
					throw new Exception("La carrera ya está cerrada, no se puede realizar esta acción.");

				// Groups authorized entrants by championship. A list of pairs with a linear search
				// is used, and matching relies on the championship's Equals. An entrant appears
				// once in each group for every championship it is registered in.
				Collection<KeyValuePair<ECampeonato, EColeccion<EPilotoCarrera>>> coleccion = new Collection<KeyValuePair<ECampeonato, EColeccion<EPilotoCarrera>>>();

				//INFORMACION QUE NECESITO
				EColeccion<EPilotoCarrera> coleCarrPil = PilotosCarrera;

				foreach (EPilotoCarrera pilCarr in coleCarrPil)
				{
					//OBTENGO AQUELLOS QUE HAN SIDO AUTORIZADOS
					if (pilCarr.Estado == TipoEstado.Autorizado)
					{
						EColeccion<ECampeonatoInscrito> coleCampInsc = pilCarr.CampeonatosInscrito;

						foreach (ECampeonatoInscrito campInsc in coleCampInsc)
						{
							//CREO LOS GRUPOS QUE SON NECESARIOS PARA AGRUPAR
							KeyValuePair<ECampeonato, EColeccion<EPilotoCarrera>> par = new KeyValuePair<ECampeonato, EColeccion<EPilotoCarrera>>();
							int i = 0;
							bool encontrado = false;
							while (!encontrado && i < coleccion.Count)
							{
								par = coleccion[i];
								// Stops at the first pair whose key equals the championship. After
								// the loop, par holds that pair when a match is found.
								encontrado = par.Key.Equals(campInsc.Campeonato);
								i++;
							}

							//SI ES LA PRIMERA VEZ QUE SE ENCUENTRA
							if (!encontrado)
							{
								par = new KeyValuePair<ECampeonato, EColeccion<EPilotoCarrera>>(campInsc.Campeonato, new EColeccion<EPilotoCarrera>());
								coleccion.Add(par);
							}

							// The pair is a struct, but Value is a reference to the shared
							// collection, so adding through the copy updates the stored group.
							par.Value.Add(pilCarr);
						}
					}
				}

				//TRASPASAR PUNTOS A INSCRITOS
				foreach (KeyValuePair<ECampeonato, EColeccion<EPilotoCarrera>> par in coleccion)
				{
					foreach (EPilotoCarrera pilCarr in par.Value)
					{
						//ESTABLEZCO LA NUEVA COLECCION CON LAS CLASIFICACIONES
						EColeccion<EClasificacionCarreraCampeonatoConPuntos> coleClasCampPilCarr = new EColeccion<EClasificacionCarreraCampeonatoConPuntos>();

						#region SEGUN TIPO COMPETICION
						// Rally results come from the entrant's first classification only, so
						// exactly one row per entrant per championship reaches the transfer. A
						// missing row aborts the whole close and rolls back every change made so
						// far.
						if (Tipo == TipoCarrera.Rally)
						{
							//DEBERIA COINCIDIR SOLAMENTE UNA
							EClasificacionCarreraCampeonatoConPuntos clasif = pilCarr.Clasificaciones[0].GetClasificacionCarreraCampeonatoConPuntos(par.Key);
							if (clasif == null) throw new Exception("FATAL ERROR");
							if (!clasif.HaAbandonado())//SI NO HA ABANDONADO
							{
								coleClasCampPilCarr.Add(clasif);
							}
						}
						else if (Tipo == TipoCarrera.Subida)
						{
							// Hill climbs reload the race as a subida to reach its heats. Every
							// official heat contributes one row. For example, three official heats
							// give up to three rows per entrant, minus the heats where the entrant
							// retired.
							ESubida subida = new ESubida(this.Id);
							EColeccion<EManga> coleMang = subida.Mangas;
							foreach (EManga mang in coleMang)
							{
								// Only official heats count toward points. Heats of any other type
								// are skipped without checking for a classification.
								if (mang.TipoManga == TipoManga.MOfcial)
								{
									EClasificacionCarrera clasiCarr = mang.GetClasificacion(pilCarr);
									if (clasiCarr == null) throw new Exception("FATAL ERROR");
									EClasificacionCarreraCampeonatoConPuntos clasif = clasiCarr.GetClasificacionCarreraCampeonatoConPuntos(par.Key);
									if (clasif == null) throw new Exception("FATAL ERROR");
									if (!clasif.HaAbandonado())
									{
										coleClasCampPilCarr.Add(clasif);
									}
								}
							}
						}
						else
						{
							// Any race type other than rally or hill climb cannot be closed. The
							// exception rolls back the transaction.
							throw new Exception("FATAL ERROR");
						}
						#endregion

						// Entrants whose every row was a retirement get nothing transferred. They
						// still stay in the group, so standings are still recomputed and saved for
						// that championship.
						if (coleClasCampPilCarr.Count > 0)
						{
							// The same result rows are credited at three nested levels: the
							// championship entry, its parent and that parent's parent. All three
							// must be non-null for any race that is being closed.
							par.Key.TraspasarPuntos(pilCarr, coleClasCampPilCarr);//TRASPASO PUNTOS
							par.Key.Campeonato.TraspasarPuntos(pilCarr, coleClasCampPilCarr);//TRASPASO PUNTOS
							par.Key.Campeonato.Campeonato.TraspasarPuntos(pilCarr, coleClasCampPilCarr);//TRASPASO PUNTOS
						}
					}
					//ORDENO CLASIFICACION
					par.Key.ActualizarClasificacion();
					par.Key.Campeonato.ActualizarClasificacion();
					par.Key.Campeonato.Campeonato.ActualizarClasificacion();

					//GUARDANDO TODOS
					par.Key.Guardar();
					par.Key.Campeonato.Guardar();
					par.Key.Campeonato.Campeonato.Guardar();
				}

				//CERRAR CARRERA
				this.EstaCerrada = true;
				this.Guardar();

				ambitoTransa.Commit();
			}
		}

		public override void Eliminar()
		{
			using (AmbitoTransa ambitoTransa = CrearAmbitoTransa("Eliminar carrera"))
			{
				if (EstaCerrada)
					throw new Exception("No se puede eliminar. La carrera ya está cerrada");

				// Officials and scoring championships are deleted inside one transaction. The race
				// row itself is removed only after that commit, outside the scope. Closed races
				// can never be deleted.
				for (int i = 0;i < OficialesCarrera.Count;i++)
					OficialesCarrera[i].Eliminar();

				for (int i = 0;i < CampeonatosPuntuables.Count;i++)
					CampeonatosPuntuables[i].Eliminar();

				ambitoTransa.Commit();
			}

			//en caso de que no haya un error, eliminar la carrera.
			base.Eliminar();
		}

		/// <summary>
		/// Recupera las competiciones campeonato inscritas de la carrera
		/// </summary>
		/// <returns>Coleccion campeonato inscritos</returns>
		public EColeccion<ECampeonatoInscrito> GetCampeonatosInscrito()
		{
			EColeccion<ECampeonatoInscrito> retorno = new EColeccion<ECampeonatoInscrito>();
			EColeccion<ECampeonato> campInscAux = new EColeccion<ECampeonato>();

			EColeccion<EPilotoCarrera> colePilCarr = PilotosCarrera;
			foreach (EPilotoCarrera pilCarr in colePilCarr)
			{
				EColeccion<ECampeonatoInscrito> coleCampInsc = pilCarr.CampeonatosInscrito;
				foreach (ECampeonatoInscrito campInsc in coleCampInsc)
				{
					// Keeps the first registration seen for each championship, so the result has
					// one entry per distinct championship in entrant order.
					if (!campInscAux.Contains(campInsc.Campeonato))
					{
						retorno.Add(campInsc);
						campInscAux.Add(campInsc.Campeonato);
					}
				}
			}

			return retorno;
		}
	}
}
