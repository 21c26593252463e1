/*
 * Models a racing team with its contact data, an optional address, a logo kept in an image store,
 * and three lazily loaded related lists: licences, participants and the races it organises. The
 * lists and the logo are fetched on first access and cached in fields that Deshacer clears, and
 * EstaSucio inspects only those already loaded. Saving and deleting each run inside one
 * transaction scope and cascade to the address, licences, logo, participants and races, while the
 * static GetCollection overloads build lists filtered by the active flag.
 */
using Aldatix.Negocio;
using Aldatix.Dal;
using System.Drawing;
using System.ComponentModel;

namespace Negocio {
	[Tabla("Escuderias")]
	public class EEscuderia : EIdBase, IAltaBaja {
		public const string NPNombre = "Nombre";
		public const string NPTipo = "Tipo";
		public const string NPNombreContacto = "NombreContacto";
		public const string NPEmail = "Email";
		public const string NPDireccion = "Direccion";
		public const string NPLogo = "Logo";
		public const string NPActivo = "Activo";
		public const string NPLicenciaEscuderia = "LicenciaEscuderia";
		public const string NPParticipantes = "Participantes";
		public const string NPCarreras = "Carreras";

		public EEscuderia() { }

		public EEscuderia(int vId)
			: base(vId) {
		}

		public EEscuderia(string nombre) {
			Cargar(NPNombre, nombre);
		}

		/// <summary>
		/// Defaults for a new team: no name, contact or address, type Otras and active, so a new
		/// team falls within the default active-only lists.
		/// </summary>
		protected override void InicializarObjetoNuevo() {
			this.Nombre = null;
			this.Tipo = TipoEscuderia.Otras;
			this.NombreContacto = null;
			this.Direccion = null;
			this.Activo = true;
		}

		/// <summary>
		/// Set once the logo has been read or assigned; it gates both the lazy fetch in Logo and
		/// the image store write in GuardarCore, so merely reading Logo also makes the next save
		/// write it back.
		/// </summary>
		bool mLogoCargada = false;
		protected override void GuardarCore() {
			bool eliminarDireccion = false;
			int idDir = 0;
			using (AmbitoTransa traza = base.CrearAmbitoTransa("Guardar Escuderia")) {
				// An address left empty is detached from the team instead of saved; it is marked
				// for deletion only when no person uses it and this team is its only team, so an
				// address shared with another team is kept.
				if (Direccion != null && Direccion.EstaVacio()) {
					eliminarDireccion = (Direccion.Personas.Count == 0 && Direccion.Escuderias.Count == 1);
					idDir = Direccion.Id;
					Direccion = null; 
				} else if (mDireccion != null) {
					Direccion.Guardar();
				}
				base.GuardarCore();
				if (mLicenciaEscuderia != null) mLicenciaEscuderia.Guardar();
				if (mLogoCargada) CentroImagenesE.Actual.AddImagen(this, this.Logo);
				traza.Commit();
			}
			// The empty address is removed only after the scope has committed and closed, using
			// the recorded id, since the team's reference was already cleared.
			if (eliminarDireccion) {
				EDireccion.EliminarDireccionVacia(idDir);
			}
		}

		/// <summary>
		/// Drops the cached lists and the logo flag so the next access reloads them, and undoes
		/// pending address changes before the base undo runs.
		/// </summary>
		public override void Deshacer() {
			mCarreras = null;
			mParticipantes = null;
			mLicenciaEscuderia = null;
			mLogoCargada = false;
			if (Direccion != null) {
				Direccion.Deshacer();
			}
			base.Deshacer();
		}

		public override bool EsMasculino {
			get { return false; }
		}

		public override string NombreDeLaEntidad {
			get { return "Escuderia"; }
		}

		public override bool Modificable(string nombreProp) {
			if (!EstaCargado) return true;
			return true;
		}

		[Browsable(false)]
		public override string NPToString {
			get { return this.ToString(); }
		}

		private string mNombre;
		[Unico]
		[Campo(Tamanyo = 80)]
		[Requerido]
		public string Nombre {
			get {
				PrePropertyRead(NPNombre);
				return mNombre;
			}
			set {
				PrePropertyChanged(NPNombre);
				mNombre = value;
				OnPropertyChanged(NPNombre);
			}
		}

		private TipoEscuderia mTipo;
		[Campo("Tipo")]
		public TipoEscuderia Tipo {
			get {
				PrePropertyRead(NPTipo);
				return mTipo;
			}
			set {
				PrePropertyChanged(NPTipo);
				mTipo = value;
				OnPropertyChanged(NPTipo);
			}
		}

		private string mNombreContacto;
		[Campo(Tamanyo = 80)]
		public string NombreContacto {
			get {
				PrePropertyRead(NPNombreContacto);
				return mNombreContacto;
			}
			set {
				PrePropertyChanged(NPNombreContacto);
				mNombreContacto = value;
				OnPropertyChanged(NPNombreContacto);
			}
		}

		private string mEmail;
		[Campo(Tamanyo = 100)]
		public string Email {
			get {
				PrePropertyRead(NPEmail);
				return mEmail;
			}
			set {
				PrePropertyChanged(NPEmail);
				mEmail = value;
				OnPropertyChanged(NPEmail);
			}
		}

		private EDireccion mDireccion;
		[Campo("DireccionId")]
		public EDireccion Direccion {
			get {
				PrePropertyRead(NPDireccion);
				return mDireccion;
			}
			set {
				PrePropertyChanged(NPDireccion);
				mDireccion = value;
				OnPropertyChanged(NPDireccion);
			}
		}

		Image mLogo;
		/// <summary>
		/// Not a [Campo] property and not routed through PrePropertyRead or PrePropertyChanged; the
		/// first read fetches this team's image from CentroImagenesE.Actual and later reads return
		/// the cached one.
		/// </summary>
		public Image Logo {
			get {
				if (!mLogoCargada) {
					mLogo = CentroImagenesE.Actual.GetImagen(this);
					mLogoCargada = true;
				}
				return mLogo;
			}
			set { 
				mLogo = value;
				mLogoCargada = true;
				OnPropertyChanged(NPLogo);
			}
		}

		private bool mActivo;
		[Campo]
		public bool Activo {
			get {
				PrePropertyRead(NPActivo);
				return mActivo;
			}
			set {
				PrePropertyChanged(NPActivo);
				mActivo = value;
				OnPropertyChanged(NPActivo);
			}
		}


		private EColeccion<ELicenciaEscuderia> mLicenciaEscuderia = null;
		/// <summary>
		/// Built on first read; an existing team gets its licences from two queries filtered
		/// through Licencia.TipoDirigido, EMC first and then Otros, so that order holds in the list
		/// and only those two values are included. A new team starts with an empty list.
		/// </summary>
		public EColeccion<ELicenciaEscuderia> LicenciaEscuderia {
			get {
				if (mLicenciaEscuderia == null) {
					mLicenciaEscuderia = new EColeccion<ELicenciaEscuderia>();
					if (!this.EsNuevo) {
						EColeccion<ELicenciaEscuderia> cLicEsc = new EColeccion<ELicenciaEscuderia>();
						cLicEsc.Filtros.Add("Escuderia", this);
						cLicEsc.Filtros.Add(ESinClaveBase.Profundizar(typeof(ELicenciaEscuderia), "Licencia", "TipoDirigido", null), TipoDirigido.EMC);
						cLicEsc.Cargar();
						EColeccion<ELicenciaEscuderia> cLicEscOtros = new EColeccion<ELicenciaEscuderia>();
						cLicEscOtros.Filtros.Add("Escuderia", this);
						cLicEscOtros.Filtros.Add(ESinClaveBase.Profundizar(typeof(ELicenciaEscuderia), "Licencia", "TipoDirigido", null), TipoDirigido.Otros);
						cLicEscOtros.Cargar();
						foreach (ELicenciaEscuderia licEsc in cLicEsc) mLicenciaEscuderia.Add(licEsc);
						foreach (ELicenciaEscuderia licEsc in cLicEscOtros) mLicenciaEscuderia.Add(licEsc);
					}
					// Hooked each time the list is built so rows added through it come out already
					// bound to this team.
					mLicenciaEscuderia.AddingNew += new AddingNewEventHandler(mLicenciaEscuderia_AddingNew);
					mLicenciaEscuderia.ColumnaMostrarRango("Licencia", "Numero");
				}
				return mLicenciaEscuderia;
			}
		}

		void mLicenciaEscuderia_AddingNew(object sender, AddingNewEventArgs e) {
			ELicenciaEscuderia lic = new ELicenciaEscuderia();
			lic.Escuderia = this;
			e.NewObject = lic;
		}

		private EColeccion<EParticipante> mParticipantes = null;
		/// <summary>
		/// Pilots are added first; a copilot is then skipped when its Id equals that of any pilot
		/// already added, e.g. pilot ids 3 and 7 with copilot ids 7 and 9 give 3, 7, 9. Copilots
		/// are not compared with each other.
		/// </summary>
		public EColeccion<EParticipante> Participantes {
			get {
				if (mParticipantes == null) {
					mParticipantes = new EColeccion<EParticipante>();
					if (!this.EsNuevo) {
						EColeccion<EPiloto> cPil = EPiloto.GetCollection();
						EColeccion<ECopiloto> cCop = ECopiloto.GetCollection();
						cPil.Filtros.Add("Escuderia", this);
						cCop.Filtros.Add("Escuderia", this);
						cPil.Cargar();
						cCop.Cargar();
						foreach (EPiloto pil in cPil) mParticipantes.Add(pil);
						int cantPil = mParticipantes.Count;
						//Se asegura de que no hayan copilotos duplicados
						foreach (ECopiloto cop in cCop) {
							int i = 0;
							bool existe = false;
							while (!existe && i < cantPil) {
								existe = cop.Id == mParticipantes[i].Id;
								i++;
							}
							if (!existe) {
								mParticipantes.Add(cop);
							}
						}
					}
					mParticipantes.ColumnaMostrarRango("EsPiloto", "EsCopiloto", "Nif", NPNombre, "Apellidos");
				}
				return mParticipantes;
			}
		}

		private EColeccion<ECarrera> mCarreras = null;
		public EColeccion<ECarrera> Carreras {
			get {
				if (mCarreras == null) {
					mCarreras = new EColeccion<ECarrera>();
					if (!this.EsNuevo) {
						mCarreras.Filtros.Add("EscuderiaOrganiza", this);
						mCarreras.Cargar();
					}
					mCarreras.ColumnaMostrarRango(NPTipo, NPNombre, "Coeficiente", "FechaComienzo");
				}
				return mCarreras;
			}
		}

		public static EColeccion<EEscuderia> GetCollection() {
			return GetCollection(false, false);
		}

		/// <summary>
		/// With vacio set the list comes back filtered to active teams and configured but not
		/// loaded; otherwise it is loaded, passing asincronamente on to Cargar.
		/// </summary>
		public static EColeccion<EEscuderia> GetCollection(bool vacio, bool asincronamente) {
			EColeccion<EEscuderia> cEscuderias = new EColeccion<EEscuderia>("ESCUDERÍAS");
			cEscuderias.Filtros.Add(NPActivo, true);
			cEscuderias.ColumnaMostrarRango(NPTipo, NPNombre, NPNombreContacto, NPEmail, NPDireccion);
			if (!vacio) cEscuderias.Cargar(asincronamente);
			return cEscuderias;
		}

		/// <summary>
		/// Unlike the other overloads, filters by the given activo value, so false lists only
		/// inactive teams, and it always loads by calling Cargar without arguments.
		/// </summary>
		public static EColeccion<EEscuderia> GetCollection(bool activo) {
			EColeccion<EEscuderia> cEscuderias = new EColeccion<EEscuderia>("ESCUDERÍAS");
			cEscuderias.Filtros.Add(NPActivo, activo);
			cEscuderias.ColumnaMostrarRango(NPTipo, NPNombre, NPNombreContacto, NPEmail, NPDireccion);
			cEscuderias.Cargar();
			return cEscuderias;
		}

		#region IAltaBaja Members
		public void DarAltaBaja(bool alta) {
			this.Activo = alta;
		}
		#endregion
		
		/// <summary>
		/// &amp;&amp; binds tighter than ||, so each cached list or the address counts only when
		/// non-null; lists never loaded are not inspected.
		/// </summary>
		public override bool EstaSucio {
			get {
				return base.EstaSucio
					|| mLicenciaEscuderia != null && mLicenciaEscuderia.EstaSucio
					|| mParticipantes != null && mParticipantes.EstaSucio
					|| mCarreras != null && mCarreras.EstaSucio
					|| (mDireccion != null && mDireccion.EstaSucio);
			}
		}

		/// <summary>
		/// Touching the three lists here loads any not yet cached; licences are deleted,
		/// participants and races are unlinked and saved, and only then is the team row deleted,
		/// all committed in one scope.
		/// </summary>
		public override void Eliminar() {
			using (AmbitoTransa traza = base.CrearAmbitoTransa("Eliminar Escuderia")) {
				for (int i = 0; i < LicenciaEscuderia.Count; i++) {
					LicenciaEscuderia[i].Eliminar();
				}
				foreach (EParticipante item in Participantes) {
					item.Escuderia = null;
					item.Guardar();
				}
				foreach (ECarrera item in Carreras) {
					item.EscuderiaOrganiza = null;
					item.Guardar();
				}
				base.Eliminar();
				traza.Commit();
			}
		}

		public override string ToString() {
			return this.Nombre;
		}
	}
}
