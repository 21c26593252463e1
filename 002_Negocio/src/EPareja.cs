/*
 * Pairs one pilot with one copilot as a stored entity, with both references required. Equality
 * compares the two members rather than identity, and the text form joins their string forms with a
 * dash.
 */
using System;
using Aldatix.Negocio;
using Aldatix.Dal;
using System.ComponentModel;

namespace Negocio {
	[Tabla("Parejas")]
	public class EPareja : EIdBase {
		public const string NPPiloto = "Piloto";
		public const string NPCopiloto = "Copiloto";

		public EPareja() { }

		public EPareja(int vId)
			: base(vId) {
		}

		/// <summary>
		/// Chains to the parameterless constructor, then hands both members to Cargar as name and
		/// value pairs.
		/// </summary>
		public EPareja(EPiloto piloto, ECopiloto copiloto)
			: this() {
			base.Cargar(NPPiloto, piloto, NPCopiloto, copiloto);
		}

		protected override void InicializarObjetoNuevo() {

		}

		public override bool EsMasculino {
			get { return false; }
		}

		public override string NombreDeLaEntidad {
			get { return "Pareja"; }
		}

		public override bool Modificable(string nombreProp) {
			if (!EstaCargado) return true;
			return true;
		}

		[Browsable(false)]
		public override string NPToString {
			get { return this.ToString(); }
		}

		private EPiloto mPiloto;
		[Requerido]
		[Campo("PilotoId")]
		public EPiloto Piloto {
			get {
				PrePropertyRead(NPPiloto);
				return mPiloto;
			}
			set {
				PrePropertyChanged(NPPiloto);
				mPiloto = value;
				OnPropertyChanged(NPPiloto);
			}
		}

		private ECopiloto mCopiloto;
		[Requerido]
		[Campo("CopilotoId")]
		public ECopiloto Copiloto {
			get {
				PrePropertyRead(NPCopiloto);
				return mCopiloto;
			}
			set {
				PrePropertyChanged(NPCopiloto);
				mCopiloto = value;
				OnPropertyChanged(NPCopiloto);
			}
		}

		public static EColeccion<EPareja> GetCollection() {
			return GetCollection(false, false);
		}

		public static EColeccion<EPareja> GetCollection(bool vacio, bool asincronamente) {
			EColeccion<EPareja> cPareja = new EColeccion<EPareja>();
			cPareja.ColumnaMostrarRango(NPPiloto, NPCopiloto);
			if (!vacio) cPareja.Cargar(asincronamente);
			return cPareja;
		}

		/// <summary>
		/// A null member concatenates as empty text, so a pair with no copilot gives the pilot text
		/// followed by a trailing dash.
		/// </summary>
		public override string ToString() {
			return Piloto + " - " + Copiloto;
		}

		/// <summary>
		/// Two pairs match only when this one's Piloto and Copiloto are both non-null and equal to
		/// the other's; a null member here gives false for any EPareja argument, and arguments that
		/// are not EPareja fall back to the base comparison.
		/// </summary>
		public override bool Equals(object obj) {
			EPareja otra = obj as EPareja;
			if (otra != null) {
				return Piloto != null && Piloto.Equals(otra.Piloto) && Copiloto != null && Copiloto.Equals(otra.Copiloto);
			} else
				return base.Equals(obj);
		}
	}
}
