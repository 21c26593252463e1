/*
 * Season entity, unique by year, with a state and the races held in it. The static Actual holds
 * the season the application treats as current. GetTemporadaActual loads the in-progress season
 * from storage without setting Actual. NuevaTemporada closes out Actual and makes the following
 * year's season the new Actual.
 */
using Aldatix.Dal;
using Aldatix.Negocio;
using System.ComponentModel;
using System.Drawing.Printing;

namespace Negocio {
	[Tabla("Temporadas")]
	public class ETemporada : EIdBase {
		#region Propiedades
		public const string NPAnho = "Anho";
		public const string NPEstadoTemporada = "EstadoTemporada";
		public const string NPActual = "Actual";
		public const string NPCarreras = "Carreras";

		private int mAnho;
		private TipoEstadoTemporada mEstadoTemporada;
		/// <summary>
		/// Shared by all instances; it is set by callers, not loaded automatically.
		/// </summary>
		private static ETemporada mActual;
		#endregion

		#region campos
		private EColeccion<ECarrera> mCarreras = null;
		#endregion

		#region Constructores
		public ETemporada() {
		}

		public ETemporada(int vId)
			: base(vId) {
		}
		#endregion

		#region EIdBase
		protected override void InicializarObjetoNuevo() {
			Anho = 0;
		}
		public override bool EsMasculino { get { return false; } }
		public override string NombreDeLaEntidad { get { return "Temporada"; } }
		
		public override bool Modificable(string nombreProp) {
			if (!EstaCargado)
				return true;
			return true;
		}
		[Browsable(false)]
		public override string NPToString { get { return NPAnho; } }
		#endregion

		#region Propiedades públicas
		[Campo]
		[Unico]
		public int Anho {
			get {
				PrePropertyRead(NPAnho);
				return mAnho;
			}
			set {
				PrePropertyChanged(NPAnho);
				mAnho = value;
				OnPropertyChanged(NPAnho);
			}
		}

		[Campo("Estado")]
		public TipoEstadoTemporada EstadoTemporada {
			get {
				PrePropertyRead(NPEstadoTemporada);
				return mEstadoTemporada;
			}
			set {
				PrePropertyChanged(NPEstadoTemporada);
				mEstadoTemporada = value;
				OnPropertyChanged(NPEstadoTemporada);
			}
		}

		public static ETemporada Actual {
			get {
				return mActual;
			}
			set {

				mActual = value;
			}
		}

		/// <summary>
		/// Built once per instance from two queries, Subida races first and then Rally races of
		/// this season, merged into one list. Later changes in storage are not seen by the same
		/// instance.
		/// </summary>
		public EColeccion<ECarrera> Carreras {
			get {
				if (mCarreras == null) {
					mCarreras = new EColeccion<ECarrera>();
					EColeccion<ESubida> subidas = new EColeccion<ESubida>();
					subidas.Filtros.Add(ESubida.NPTemporada, this);
					subidas.Filtros.Add(ESubida.NPTipo, TipoCarrera.Subida);
					subidas.Cargar();
					foreach (ESubida nL in subidas) {
						mCarreras.Add(nL);
					}
					EColeccion<ERally> rallys= new EColeccion<ERally>();
					rallys.Filtros.Add(ERally.NPTemporada, this);
					rallys.Filtros.Add(ERally.NPTipo, TipoCarrera.Rally);
					rallys.Cargar();
					foreach (ERally nL in rallys) {
						mCarreras.Add(nL);
					}
				}
				return mCarreras;
			}
		}
	
		#endregion
		#region Métodos públicos
		public static EColeccion<ETemporada> GetCollection() {
			return GetCollection(false, false);
		}

		/// <summary>
		/// With vacio set, the list is configured but not loaded.
		/// </summary>
		public static EColeccion<ETemporada> GetCollection(bool vacio, bool asincronamente) {
			EColeccion<ETemporada> temporada = new EColeccion<ETemporada>();
			temporada.ColumnaMostrarRango(NPAnho,NPEstadoTemporada);
			if (!vacio)
				temporada.Cargar(asincronamente);
			return temporada;
		}

		/// <summary>
		/// Loads the season whose state is EnCurso into a new instance and leaves Actual unchanged.
		/// </summary>
		public static ETemporada GetTemporadaActual() {
			ETemporada temporada = new ETemporada();
			temporada.Cargar(NPEstadoTemporada, TipoEstadoTemporada.EnCurso);
			return temporada;
		}

		/// <summary>
		/// Requires Actual to be set. It closes each of that season's races not yet closed, marks
		/// the season Finalizada and saves it. It then creates, stores and publishes a season for
		/// Anho + 1 in state EnCurso.
		/// </summary>
		public static void NuevaTemporada() {
			ETemporada temporada = ETemporada.Actual;
			temporada.EstadoTemporada = TipoEstadoTemporada.Finalizada;
			EColeccion<ECarrera> carreras = temporada.Carreras;
			foreach (ECarrera carrera in carreras) {
				if (!carrera.EstaCerrada) {
					carrera.Cerrar();
				}
			}
			temporada.Guardar();
			ETemporada.Actual = new ETemporada();
			ETemporada.Actual.Anho = temporada.Anho + 1;
			ETemporada.Actual.EstadoTemporada = TipoEstadoTemporada.EnCurso;
			ETemporada.Actual.Guardar();
		}
		#endregion

	}
}
