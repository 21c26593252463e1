/*
 * Holds the final report of a race as a document: a stored set of counts, times and free-text
 * remarks, plus a registrant count read live from the race. Each stored property reads through
 * PrePropertyRead and writes between PrePropertyChanged and OnPropertyChanged, keyed by its
 * matching NP name constant, so the constant and the property must stay in step. The race-bound
 * constructor seeds the registrant count, and the four time ToString properties render the stored
 * times as hour and minute only.
 */
using System;
using Aldatix.Negocio;
using Aldatix.Dal;
using System.ComponentModel;

namespace Negocio {
	[Tabla("DocumentosInformesFinales")]
	public class EDocInformeFinal : EDocumento {
		/// <summary>
		/// Each NP constant is the exact string passed to the read and change hooks for its
		/// property; renaming a property without its constant would keep reporting it under the old
		/// name.
		/// </summary>
		public const string NPNumeroEquiposAutorizados = "NumeroEquiposAutorizados";
		public const string NPNumeroEquiposSalidos = "NumeroEquiposSalidos";
		public const string NPHoraSalidaVehiculo1 = "HoraSalidaVehiculo1";
		public const string NPHoraEntradaParqueParticipante1 = "HoraEntradaParqueParticipante1";
		public const string NPNumParticipante1EntraParque = "NumParticipante1EntraParque";
		public const string NPHoraEntradaParticipanteUltimo = "HoraEntradaParticipanteUltimo";
		public const string NPNumParticipanteUltimoEntraParque = "NumParticipanteUltimoEntraParque";
		public const string NPNumEquiposParqueCerrado = "NumEquiposParqueCerrado";
		public const string NPNumEquiposClasificados = "NumEquiposClasificados";
		public const string NPHoraPublicacionClasificacion = "HoraPublicacionClasificacion";
		public const string NPObservaciones = "Observaciones";

		/// <summary>
		/// Backing value for NumeroInscritos; returned as it stands only when there is no race or
		/// the race's pilot list is null, otherwise overwritten on each read.
		/// </summary>
		private int mNumeroInscritos;
		private int mNumeroEquiposAutorizados;
		private int mNumeroEquiposSalidos;
		private DateTime mHoraSalidaVehiculo1;
		private DateTime mHoraEntradaParqueParticipante1;
		private int mNumParticipante1EntraParque;
		private DateTime mHoraEntradaParticipanteUltimo;
		private int mNumParticipanteUltimoEntraParque;
		private int mNumEquiposParqueCerrado;
		private int mNumEquiposClasificados;
		private DateTime mHoraPublicacionClasificacion;
		private string mObservaciones;

		public EDocInformeFinal() { }

		public EDocInformeFinal(int vId) : base(vId) { }

		/// <summary>
		/// Seeds the registrant count from the race's pilot list at creation; the getter recomputes
		/// it from the same list whenever Carrera and its pilot list are available, so this stored
		/// value is what remains when they are not.
		/// </summary>
		public EDocInformeFinal(ECarrera carrera)
			: base(carrera) {
			NumeroInscritos = carrera.PilotosCarrera.Count;
		}

		/// <summary>
		/// The document type is assigned after the base initialization has run, so InformeFinal is
		/// the value in place once this returns.
		/// </summary>
		protected override void InicializarObjetoNuevo() {
			base.InicializarObjetoNuevo();
			this.TipoDocumento = TipoDocumento.InformeFinal;
		}

		public override bool EsMasculino {
			get { return true; }
		}

		public override string NombreDeLaEntidad {
			get { return "DocInformeFinal"; }
		}

		/// <summary>
		/// Every property is reported as modifiable, whether or not the entity has been loaded.
		/// </summary>
		public override bool Modificable(string nombreProp) {
			if (!EstaCargado) return true;
			return true;
		}

		/// <summary>
		/// Hidden from property browsing and yields an empty string for this document type.
		/// </summary>
		[Browsable(false)]
		public override string NPToString {
			get { return ""; }
		}


		/// <summary>
		/// Not marked [Campo] and not routed through the read or change hooks; each read takes the
		/// current count of Carrera.PilotosCarrera when both are non-null, stores it and returns
		/// it, e.g. a race now holding 24 pilots yields 24 even if 20 was seeded earlier.
		/// </summary>
		public int NumeroInscritos {
			get {
				if (Carrera != null && Carrera.PilotosCarrera != null) {
					mNumeroInscritos = Carrera.PilotosCarrera.Count;
				}
				return mNumeroInscritos;
			}
			private set { mNumeroInscritos = value; }
		}

		/// <summary>
		/// Until assigned, stored fields hold their type defaults: 0 for counts, null for
		/// Observaciones and default(DateTime), midnight of 1 January 0001, for the times.
		/// </summary>
		[Campo]
		public int NumeroEquiposAutorizados {
			get {
				PrePropertyRead(NPNumeroEquiposAutorizados);
				return mNumeroEquiposAutorizados;
			}
			set {
				PrePropertyChanged(NPNumeroEquiposAutorizados);
				mNumeroEquiposAutorizados = value; 
				OnPropertyChanged(NPNumeroEquiposAutorizados);
			}
		}

		[Campo]
		public int NumeroEquiposSalidos {
			get {
				PrePropertyRead(NPNumeroEquiposSalidos);
				return mNumeroEquiposSalidos;
			}
			set {
				PrePropertyChanged(NPNumeroEquiposSalidos);
				mNumeroEquiposSalidos = value; 
				OnPropertyChanged(NPNumeroEquiposSalidos);
			}
		}

		[Campo]
		public DateTime HoraSalidaVehiculo1 {
			get {
				PrePropertyRead(NPHoraSalidaVehiculo1);
				return mHoraSalidaVehiculo1;
			}
			set {
				PrePropertyChanged(NPHoraSalidaVehiculo1);
				mHoraSalidaVehiculo1 = value; 
				OnPropertyChanged(NPHoraSalidaVehiculo1);
			}
		}

		[Campo]
		public DateTime HoraEntradaParqueParticipante1 {
			get {
				PrePropertyRead(NPHoraEntradaParqueParticipante1);
				return mHoraEntradaParqueParticipante1;
			}
			set {
				PrePropertyChanged(NPHoraEntradaParqueParticipante1);
				mHoraEntradaParqueParticipante1 = value; 
				OnPropertyChanged(NPHoraEntradaParqueParticipante1);
			}
		}

		[Campo]
		public int NumParticipante1EntraParque {
			get { 
				PrePropertyRead(NPNumParticipante1EntraParque);
				return mNumParticipante1EntraParque;
			}
			set { 
				PrePropertyChanged(NPNumParticipante1EntraParque);
				mNumParticipante1EntraParque = value; 
				OnPropertyChanged(NPNumParticipante1EntraParque);
			}
		}

		[Campo]
		public DateTime HoraEntradaParticipanteUltimo {
			get {
				PrePropertyRead(NPHoraEntradaParticipanteUltimo);
				return mHoraEntradaParticipanteUltimo;
			}
			set {
				PrePropertyChanged(NPHoraEntradaParticipanteUltimo);
				mHoraEntradaParticipanteUltimo = value; 
				OnPropertyChanged(NPHoraEntradaParticipanteUltimo);
			}
		}

		[Campo]
		public int NumParticipanteUltimoEntraParque {
			get {
				PrePropertyRead(NPNumParticipanteUltimoEntraParque);
				return mNumParticipanteUltimoEntraParque;
			}
			set {
				PrePropertyChanged(NPNumParticipanteUltimoEntraParque);
				mNumParticipanteUltimoEntraParque = value; 
				OnPropertyChanged(NPNumParticipanteUltimoEntraParque);
			}
		}

		[Campo]
		public int NumEquiposParqueCerrado {
			get { 
				PrePropertyRead(NPNumEquiposParqueCerrado);
				return mNumEquiposParqueCerrado;
			}
			set {
				PrePropertyChanged(NPNumEquiposParqueCerrado);
				mNumEquiposParqueCerrado = value; 
				OnPropertyChanged(NPNumEquiposParqueCerrado);
			}
		}

		[Campo]
		public int NumEquiposClasificados {
			get { 
				PrePropertyRead(NPNumEquiposClasificados);
				return mNumEquiposClasificados;
			}
			set {
				PrePropertyChanged(NPNumEquiposClasificados);
				mNumEquiposClasificados = value; 
				OnPropertyChanged(NPNumEquiposClasificados);
			}
		}

		[Campo]
		public DateTime HoraPublicacionClasificacion {
			get {
				PrePropertyRead(NPHoraPublicacionClasificacion);
				return mHoraPublicacionClasificacion;
			}
			set {
				PrePropertyChanged(NPHoraPublicacionClasificacion);
				mHoraPublicacionClasificacion = value; 
				OnPropertyChanged(NPHoraPublicacionClasificacion);
			}
		}

		[Campo]
		public String Observaciones {
			get {
				PrePropertyRead(NPObservaciones);
				return mObservaciones;
			}
			set {
				PrePropertyChanged(NPObservaciones);
				mObservaciones = value; 
				OnPropertyChanged(NPObservaciones);
			}
		}

		/// <summary>
		/// Passes only Hour and Minute to CToString.ToString, so the date and seconds are dropped:
		/// 10:05:30 is passed as 10 and 5, and an unset time as 0 and 0.
		/// </summary>
		public string NPHoraSalidaVehiculo1ToString {
			get { return CToString.ToString(HoraSalidaVehiculo1.Hour, HoraSalidaVehiculo1.Minute); }
		}

		public string NPHoraEntradaParqueParticipante1ToString {
			get { return CToString.ToString(HoraEntradaParqueParticipante1.Hour, HoraEntradaParqueParticipante1.Minute); }
		}

		public string NPHoraEntradaParticipanteUltimoToString {
			get { return CToString.ToString(HoraEntradaParticipanteUltimo.Hour, HoraEntradaParticipanteUltimo.Minute); }
		}

		public string NPHoraPublicacionClasificacionToString {
			get { return CToString.ToString(HoraPublicacionClasificacion.Hour, HoraPublicacionClasificacion.Minute); }
		}

	}
}
