/*
 * Records one attendance at a briefing. Each record links a race participant (EPilotoCarrera) to
 * the briefing list document (EDocListaBriefing) it appears on, and is stored in the
 * AsistenciasBriefing table. Both links are required, and reads and writes of them pass through
 * the base class's read and change hooks. The string properties below turn data from the two
 * linked objects into display text, and each returns an empty string when the link it needs is not
 * set.
 */
using Aldatix.Dal;
using Aldatix.Negocio;
using System.ComponentModel;


namespace Negocio {
	[Tabla("AsistenciasBriefing")]
	public class EAsistenciaBriefing : EIdBase {
		#region Propiedades
		/// <summary>
		/// Name keys passed to the base read and change hooks for the two linked properties.
		/// </summary>
		public const string NPPilotoCarrera = "PilotoCarrera";
		public const string NPDocumentoAsistenciaBriefing = "DocumentoAsistenciaBriefing";
		
		private EPilotoCarrera mPilotoCarrera;
		private EDocListaBriefing mDocumentoAsistenciaBriefing;
		#endregion

		#region Constructores
		public EAsistenciaBriefing() {
		}

		public EAsistenciaBriefing(int vId)
			: base(vId) {
		}
		#endregion

		#region EIdBase
		protected override void InicializarObjetoNuevo() {
		}
		public override bool EsMasculino { get { return true; } }
		public override string NombreDeLaEntidad { get { return "AsistenciaBriefing"; } }
		
		/// <summary>
		/// Returns true in both branches, so every property stays editable whether or not the
		/// entity is loaded.
		/// </summary>
		public override bool Modificable(string nombreProp) {
			if (!EstaCargado)
				return true;
			return true;
		}
		[Browsable(false)]
		public override string NPToString { get { return ""; } }
		#endregion

		#region Propiedades públicas
		[Campo("PilotoCarreraId")]
		[Requerido]
		public EPilotoCarrera PilotoCarrera {
			get {
				PrePropertyRead(NPPilotoCarrera);
				return mPilotoCarrera;
			}
			set {
				PrePropertyChanged(NPPilotoCarrera);
				mPilotoCarrera = value;
				OnPropertyChanged(NPPilotoCarrera);
			}
		}

		[Campo("DocumentoId")]
		[Requerido]
		public EDocListaBriefing DocumentoAsistenciaBriefing {
			get {
				PrePropertyRead(NPDocumentoAsistenciaBriefing);
				return mDocumentoAsistenciaBriefing;
			}
			set {
				PrePropertyChanged(NPDocumentoAsistenciaBriefing);
				mDocumentoAsistenciaBriefing = value;
				OnPropertyChanged(NPDocumentoAsistenciaBriefing);
			}
		}
		
		public string CarreraToString {
			get {
				if (DocumentoAsistenciaBriefing != null)
					return DocumentoAsistenciaBriefing.CarreraToString;
				else
					return "";
			}
		}

		public string DorsalToString {
			get {
				if (PilotoCarrera != null)
					return PilotoCarrera.Dorsal.ToString();
				else
					return "";
			}
		}

		/// <summary>
		/// Gives the pilot's text, then a newline and the co-pilot's text when there is one, so an
		/// entry with a crew shows on two lines.
		/// </summary>
		public string ParticipanteToString {
			get {
				if (PilotoCarrera != null) {
					string result = PilotoCarrera.Piloto.ToString();
					if (PilotoCarrera.Copiloto != null) {
						result += "\n" + PilotoCarrera.Copiloto.ToString();
					}
					return result;
				}
				else
					return "";
			}
		}

		public string EscuderiaToString {
			get {
				// Checks both the participant link and the pilot's team before reading the team's
				// text.
				if (PilotoCarrera != null && PilotoCarrera.Piloto.Escuderia != null)
					return PilotoCarrera.Piloto.Escuderia.ToString();
				else
					return "";
			}
		}

		public string CodigoToString {
			get {
				if (DocumentoAsistenciaBriefing != null)
					return DocumentoAsistenciaBriefing.Codigo.ToString();
				else
					return "";
			}
		}

		public string FechaDocToString {
			get {
				if (DocumentoAsistenciaBriefing != null)
					return DocumentoAsistenciaBriefing.FechaToString;
				else
					return "";
			}
		}

		/// <summary>
		/// Also empty when the document's emitter is TipoCargoOficial.Ninguno, so an unset emitter
		/// shows blank.
		/// </summary>
		public string EmisorToString {
			get {
				if (DocumentoAsistenciaBriefing != null && DocumentoAsistenciaBriefing.Emisor != TipoCargoOficial.Ninguno)
					return DocumentoAsistenciaBriefing.EmisorToString;
				else
					return "";
			}
		}

		public string ReceptoresToString {
			get {
				if (DocumentoAsistenciaBriefing != null)
					return DocumentoAsistenciaBriefing.ReceptoresToString;
				else
					return "";
			}
		}
		#endregion

	}
}
