using System;

using System.Collections.ObjectModel;
using Aldatix.Negocio;
using Aldatix.Dal;
using System.ComponentModel;
namespace Negocio
{
	/// <summary>
	/// Clase que representa un sector de una prueba
	/// </summary>
	[Tabla("Sectores")]
	public class ESector : ECronometrable
	{
		#region Nombres de las propiedades
		public const string NPNumero = "Numero";
		public const string NPNumeroSeccion = "NumeroSeccion";
		public const string NPCHIni = "CHIni";
		public const string NPHoraIni = "HoraIni";
		public const string NPLocalizacionIni = "LocalizacionIni";

		public const string NPCHFin = "CHFin";
		public const string NPHoraFin = "HoraFin";
		public const string NPLocalizacionFin = "LocalizacionFin";

		public const string NPRally = "Rally";
		public const string NPTramo = "Tramo";
		#endregion


		#region Atributos

		private int mNumero;
		private int mNumeroSeccion;
		private string mCHIni;
		private DateTime mHoraIni;
		private string mLocalizacionIni;

		private string mCHFin;
		private DateTime mHoraFin;
		private string mLocalizacionFin;

		private ERally mRally;
		private ETramo mTramo;
		#endregion


		#region Constructores
		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public ESector()
			: base()
		{
		}

		/// <summary>
		/// Constructor por parámetros
		/// </summary>
		/// <param name="vId">Identificador del objeto</param>
		public ESector(Int32 vId)
			: base(vId)
		{
		}
		public ESector(ERally rally,int numSeccion, int numeroSector)
			: this()
		{
			Rally = rally;
			NumeroSeccion = numSeccion;
			Numero = numeroSector;
			
		}
		#endregion
		
		#region Metodos Sobrecargados

		/// <summary>
		/// Inicializa un objeto nuevo 
		/// </summary>
		protected override void InicializarObjetoNuevo()
		{
			base.InicializarObjetoNuevo();
			Numero = 0;
			NumeroSeccion = 0;
			mTramo = null;

			CHIni = null;
			mCHFin = null;
			mHoraFin = DateTime.Now;
			HoraIni = DateTime.Now;
			LocalizacionIni = null;
			mLocalizacionFin = null;
			Tipo = TipoCronometrable.Sector;
			
		}

		/// <summary>
		/// Guarda el estado del objeto
		/// </summary>
		protected override void GuardarCore()
		{
			// Creating the per-driver times, setting Carrera and the base save share one
			// transaction, so a failure in any step rolls back the rest.
			using (AmbitoTransa atransa = CrearAmbitoTransa("Guardar Sector"))
			{
				// This runs before base.GuardarCore because CrearTiemposSector only acts while
				// EsNuevo is still true.
				CrearTiemposSector();
				// Carrera is taken from Rally on every save, so the inherited race always matches
				// the sector's rally.
				Carrera=mRally;
				
				base.GuardarCore();
				atransa.Commit();
			}
		}

		/// <summary>
		/// Restaura a los valores iniciales del objeto
		/// </summary>
		public override void Deshacer()
		{
			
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
				return "Sector";
			}
		}

		public override bool Modificable(string nombreProp)
		{
			if (!EstaCargado)
				return true;

			
			return true;
		}

		[Browsable(false)]
		public override string NPToString
		{
			get { return ToString(); }
		}
		#endregion  Metodos Sobrecargados


		/// <summary>
		/// Npumero del sector
		/// </summary>
		[Requerido()]
		[Campo()]
		public Int32 Numero
		{
			get
			{
				PrePropertyRead(NPNumero);
				return mNumero;
			}
			set
			{
				PrePropertyChanged(NPNumero);
				mNumero = value;
				if (mNumero == 0)
				{
					
					AddError(new PropertyException(NPNumero, this, "El número de sector debe ser mayor que cero"));
				}
				else
				{

					RemoveError(NPNumero);
				}
				
				OnPropertyChanged(NPNumero);
			}
		}

		/// <summary>
		/// Np Número de la sección a la que pertenece
		/// </summary>
		[Requerido()]
		[Campo()]
		public Int32 NumeroSeccion
		{
			get
			{
				PrePropertyRead(NPNumeroSeccion);
				return mNumeroSeccion;
			}
			set
			{
				PrePropertyChanged(NPNumeroSeccion);
				mNumeroSeccion = value;
				if (mNumeroSeccion == 0)
				{

					AddError(new PropertyException(NPNumeroSeccion, this, "El número de sección debe ser mayor que cero"));
				}
				else
				{

					RemoveError(NPNumeroSeccion);
				}
				
				OnPropertyChanged(NPNumeroSeccion);
			}
		}

		/// <summary>
		/// NP CH inicial del sector
		/// </summary>
		[Requerido()]
		[Campo(Tamanyo = 30)]
		public string CHIni
		{
			get
			{
				PrePropertyRead(NPCHIni);
				return mCHIni;
			}
			set
			{
				PrePropertyChanged(NPCHIni);
				mCHIni = value;
				// While a Tramo is attached, CHIni is pinned to the tramo's name and any other
				// value passed in is replaced.
				if (mTramo != null && mCHIni != mTramo.Nombre)
				{
					mCHIni = mTramo.Nombre;
				}
				OnPropertyChanged(NPCHIni);
			}
		}

		/// <summary>
		/// NP Horaprevista de inicio del sector
		/// </summary>
		[Requerido()]
		[Campo()]
		public DateTime HoraIni
		{
			get
			{
				PrePropertyRead(NPHoraIni);
				return mHoraIni;
			}
			set
			{
				PrePropertyChanged(NPHoraIni);
				mHoraIni = value;
				OnPropertyChanged(NPHoraIni);
			}
		}

		/// <summary>
		/// Localizacion del sector
		/// </summary>
		[Campo(Tamanyo = 100)]
		public string LocalizacionIni
		{
			get
			{
				PrePropertyRead(NPLocalizacionIni);
				return mLocalizacionIni;
			}
			set
			{
				PrePropertyChanged(NPLocalizacionIni);
				mLocalizacionIni = value;
				// While a Tramo is attached, LocalizacionIni is pinned to the tramo's location in
				// the same way as CHIni.
				if (mTramo != null && mLocalizacionIni != mTramo.Localizacion)
				{
					mLocalizacionIni = mTramo.Localizacion;
				}
				OnPropertyChanged(NPLocalizacionIni);
			}
		}


		/// <summary>
		/// NP CH fin del sector
		/// </summary>
		[Campo(Tamanyo = 30)]
		public  string CHFin
		{
			get
			{
				PrePropertyRead(NPCHFin);
				return mCHFin;
			}
			set
			{
				PrePropertyChanged(NPCHFin);
				mCHFin = value;
				OnPropertyChanged(NPCHFin);
			}
		}

		/// <summary>
		/// NP Hora fin del sector
		/// </summary>
		[Campo()]
		[Requerido()]
		public DateTime HoraFin
		{
			get
			{
				PrePropertyRead(NPHoraFin);
				return mHoraFin;
			}
			set
			{
				PrePropertyChanged(NPHoraFin);
				mHoraFin = value;
				OnPropertyChanged(NPHoraFin);
			}
		}

		/// <summary>
		/// NP Localizacion de l afin de sector
		/// </summary>
		[Campo(Tamanyo = 100)]
		public string LocalizacionFin
		{
			get
			{
				PrePropertyRead(NPLocalizacionFin);
				return mLocalizacionFin;
			}
			set
			{
				PrePropertyChanged(NPLocalizacionFin);
				mLocalizacionFin = value;
				OnPropertyChanged(NPLocalizacionFin);
			}
		}

		/// <summary>
		/// NP carrera a la que pertenece el sector
		/// </summary>
		[Requerido()]
		[Campo("CarreraId")]
		public ERally Rally
		{
			get
			{
				PrePropertyRead(NPRally);
				return mRally;
			}
			set
			{
				PrePropertyChanged(NPRally);
				mRally = value;
				OnPropertyChanged(NPRally);
			}
		}

		/// <summary>
		/// Tramo al que pertenece el sector
		/// </summary>
		public ETramo Tramo
		{
			get
			{
				// Every read reloads the tramo through ETramo.DevolverTramo, so a value set
				// earlier through the setter is replaced on the next read.
				mTramo = ETramo.DevolverTramo(this);
				return mTramo;
			}
			set
			{
				mTramo = value;
				OnPropertyChanged(NPTramo);
			}
		}


		/// <summary>
		/// Intervalo de tiempo predeterminado para el sector
		/// </summary>
		public TimeSpan? Intervalo
		{
			get
			{
				return GetTiempoPredeterminado();
			}
		}

		/// <summary>
		/// Obtiene una colección de Sectores
		/// </summary>
		/// <returns>Una colección de Sectores</returns>
		public static EColeccion<ESector> GetCollection()
		{
			return GetCollection(false, false);
		}

		/// <summary>
		/// Obtiene una colección de Sectores
		/// </summary>
		/// <param name="vacio">Indica si sólo se quiere una coleccion vacia</param>
		/// <param name="asincronamente">Indica si la carga es asincrona</param>
		/// <returns>Una colección de Sectores</returns>
		public static EColeccion<ESector> GetCollection(bool vacio, bool asincronamente)
		{
			EColeccion<ESector> col = new EColeccion<ESector>();
			col.ColumnaMostrarRango();

			if (!vacio) col.Cargar(asincronamente);
			return col;
		}


		public TimeSpan GetTiempoPredeterminado()
		{
			// The result is negative when HoraFin is earlier than HoraIni, for example 10:00 to
			// 09:30 gives -30 minutes.
			return HoraFin.Subtract(HoraIni);
		}


		/// <summary>
		/// Obtiene una colección de enteros con las posibles secciones numericas
		/// donde se puede encuadrar el sector
		/// </summary>
		/// <returns>Colección de enteros</returns>
		public Collection<int> SeccionesPosibles()
		{
			Collection<int> lista = new Collection<int>();
			int seccionMax = ObtenerSeccionMax();
			if (this.EsNuevo)
			{
				if (seccionMax > 0)
				{
					lista.Add(seccionMax);
				}
				lista.Add(seccionMax + 1);
			}
			else
			{
				int posSector = PosicionSector();
				// Sector number 1, or a sector in the middle of its section, cannot change
				// section.
				if (((mNumero == 1) || (posSector == 0)) )
				{
					lista.Add(mNumeroSeccion);
				}
				else if (posSector == 3)
				{
					lista.Add(mNumeroSeccion);
					lista.Add(mNumeroSeccion + 1);
				}
				else if (posSector == 2)
				{
					lista.Add(mNumeroSeccion - 1);
					lista.Add(mNumeroSeccion);
				}
				else
				{
					if (posSector == 1 && mNumeroSeccion != 1)
					{
						lista.Add(mNumeroSeccion - 1);
					}
					lista.Add(mNumeroSeccion);
					if (posSector == 1 && mNumeroSeccion != seccionMax)
					{
						lista.Add(mNumeroSeccion + 1);
					}
				}
				
			}

			return lista;
		}


		/// <summary>
		/// Indica la posición del sector
		/// Si es el primer sector de su sección devuelve 2
		/// Si es el último, 3, si esta en medio 0
		/// 1 Indica que es el único sector de su sección
		/// -1 En caso de error
		/// </summary>
		/// <returns>Entero que indica la posición</returns>
		private int PosicionSector()
		{
			// Rally must be non-null here, and Sectores must hold this same instance for IndexOf
			// to find it.
			EColeccion<ESector> col = SectoresDeUnaSeccion(Rally.Sectores, mNumeroSeccion);
			if (col.Count == 1)
			{
				return 1;
			}
			else
			{
				int index = col.IndexOf(this);
				if (index == 0)
				{
					return 2;
				}
				else if (index == col.Count - 1)
				{
					return 3;
				}
				else if (index > 0)
				{
					return 0;
				}
			}
			// This is reached only when IndexOf returns -1, which happens when this sector is not
			// in its rally's list, including when that section has no sectors.
			return -1;
		}


		/// <summary>
		/// Método qeu devuelve una colección de sectores con el mismo numeroSeccion
		/// </summary>
		/// <param name="col">A partir de esta colección</param>
		/// <param name="numeroSeccion">Número de sección a buscar</param>
		/// <returns>Colección con los sectores de la sección buscada</returns>
		public static EColeccion<ESector> SectoresDeUnaSeccion(EColeccion<ESector> col, int numeroSeccion)
		{
			// The order of the source collection is kept, and PosicionSector relies on it to find
			// the first and last sector.
			EColeccion<ESector> cole = new EColeccion<ESector>();
			foreach (ESector sector in col)
			{
				if (sector.mNumeroSeccion == numeroSeccion)
				{
					cole.Add(sector);
				}
			}
			return cole;
		}

		/// <summary>
		/// Método que obtiene el número máximo de los números de 
		/// sección de los sectores del rally
		/// </summary>
		/// <returns>Número de sección máxima</returns>
		private int ObtenerSeccionMax()
		{
			
			if (Rally != null)
			{
				EColeccion<ESector> sectores = Rally.Sectores;
				if (sectores != null && sectores.Count > 0)
				{
					// This assumes Rally.Sectores is ordered by section, so the last item carries
					// the highest section number.
					return sectores[sectores.Count - 1].mNumeroSeccion;
				}
			}
			// The default is 1 when there is no rally or no sectors, so a new sector is offered
			// sections 1 and 2.
			return 1;
		}

		/// <summary>
		/// Sobrecargas del metodo ToString
		/// </summary>
		/// <returns>Texto que representa el sector</returns>
		public override string ToString()
		{
			return "Sector: " + Numero + ". " + LocalizacionIni + "(" + CHIni + ") a" + LocalizacionFin + "(" + CHFin + ")";
		}


		/// <summary>
		/// Crea los tiempos que tiene que hacer todo piloto en este sector
		/// </summary>
		private void CrearTiemposSector()
		{
			// Times are created only on the first save, one for each driver already entered at
			// that moment. Drivers entered later get no time from here.
			if (EsNuevo)
			{
				EColeccion<EPilotoCarrera> col = Rally.PilotosCarrera;
				foreach (EPilotoCarrera pil in col)
				{
					ETiempoPilotoSector tps = TiemposPilotoSector.AddNew();
					tps.PilotoCarrera = pil;
				}
			}
		}

		/// <summary>
		/// Método para eliminar un sector
		/// </summary>
		public override void Eliminar()
		{
			// Penalties, the tramo, the driver times and the sector itself are removed in one
			// outer transaction, so they are deleted together or not at all.
			using (AmbitoTransa agrTr = CrearAmbitoTransa("Guardar Sector"))
			{
				using (AmbitoTransa atr = CrearAmbitoTransa("Eliminar cronometrable."))
				{
					for (int i = 0; i < Sanciones.Count; i++)
					{
						Sanciones[i].Eliminar();
					}
					atr.Commit();
				}
				// The Tramo getter reloads the tramo at this point, so the one deleted is the one
				// currently linked in storage.
				ETramo tramo = Tramo;
				if ((tramo != null))
				{
					tramo.Eliminar();
				}
				for (int i = 0; i < TiemposPilotoSector.Count; i++)
				{
					ETiempoPilotoSector tps = TiemposPilotoSector[i];
					tps.Eliminar();
				}

				// The base deletion comes last, after every dependent record has been removed.
				base.Eliminar();
				agrTr.Commit();
			}
		}
	}
}
