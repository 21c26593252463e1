/*
 * Ties a race to a championship it scores for, and owns the points calculator for that pairing.
 * TipoCalculoPuntos picks the calculator: Coeficiente yields a CalculadorCoeficiente and any other
 * value a CalculadorTablaFija. The calculator is rebuilt lazily whenever the chosen type and the
 * cached calculator disagree. Save, undo, the dirty check and delete all reach into a cached
 * fixed-table calculator, so its table rows are stored, reverted or removed along with the entry.
 * Save and delete each run under one transaction scope.
 */
using System;
using Aldatix.Dal;
using Aldatix.Negocio;
using System.ComponentModel;


namespace Negocio {
    [Tabla("CampeonatosPuntuables")]
    public class ECampeonatoPuntuable : EIdBase {
        #region Propiedades
        public const string NPTipoCalculoPuntos = "TipoCalculoPuntos";
        public const string NPCarrera = "Carrera";
        public const string NPCampeonato = "Campeonato";
        public const string NPCalculadorPuntos = "CalculadorPuntos";
        
        private TipoCalculoPuntos mTipoCalculoPuntos;
        private ECarrera mCarrera;
        private ECampeonato mCampeonato;
        #endregion 

        #region Campos
        /// <summary>
        /// Cached calculator. It is kept in a field so EstaSucio and Deshacer can inspect it
        /// without creating one.
        /// </summary>
        private CalculadorPuntos mCalculadorPuntos = null;
        #endregion

        #region Constructores
        public ECampeonatoPuntuable() {
        }

        public ECampeonatoPuntuable(int vId)
            : base(vId) {
        }
			
        /// <summary>
        /// Passes the race and championship to Cargar as property name/value pairs.
        /// </summary>
        public ECampeonatoPuntuable(ECampeonato campeonato, ECarrera carrera) {
           Cargar(NPCarrera, carrera, NPCampeonato, campeonato);
        }
        #endregion 

        #region EIdBase
        /// <summary>
        /// New entries start with no race or championship and with coefficient scoring.
        /// </summary>
        protected override void InicializarObjetoNuevo() {
            Carrera = null;
            Campeonato = null;
            TipoCalculoPuntos = Negocio.TipoCalculoPuntos.Coeficiente;
        }
        protected override void GuardarCore() {
            // The base save and the table work share one scope, and a validation exception leaves
            // the scope before Commit is reached.
            using (AmbitoTransa ambito = CrearAmbitoTransa("Guardar CampeonatoPuntuable")) {
                base.GuardarCore();
                // With fixed-table scoring, the table must have rows and no repeated place. For
                // example, two rows both for place 3 fail with the duplicate message. Only after
                // both checks pass are the rows saved.
                if (mTipoCalculoPuntos == Negocio.TipoCalculoPuntos.TFija) {
                    CalculadorTablaFija calculadorTabla =
                        this.CalculadorPuntos as CalculadorTablaFija;
                    if (calculadorTabla == null ||
                        calculadorTabla.Tabla.Count == 0) {
                        throw new Exception("Tiene que rellenar la tabla con puestos y puntos.");
                    }
                    if (calculadorTabla.TablaConPuestosDuplicados()) {
                        throw new Exception("La tabla tiene puestos duplicados.\n"
                            + "Elimine los que sean innecesarios.");
                    }
                    calculadorTabla.Tabla.Guardar();
                } else {
                    // For any other scoring type, a new fixed-table calculator is built for this
                    // entry and every row its table holds is deleted, so fixed-table rows do not
                    // remain once coefficients are used.
                    CalculadorTablaFija calculadorTabla =
                        new CalculadorTablaFija(this);
                    foreach (ETablaFija tf in calculadorTabla.Tabla) {
                        tf.Eliminar();
                    }
                }
                ambito.Commit();
            }
        }
        public override void Deshacer() {
            // Reverts the fixed table's rows before the entity itself. Nothing extra is done if no
            // table calculator was ever created.
            CalculadorTablaFija calculadorTabla =
                this.mCalculadorPuntos as CalculadorTablaFija;
            if (calculadorTabla != null) {
                calculadorTabla.Deshacer();
            }
            base.Deshacer();
        }
        public override bool EsMasculino { get { return true; } }
        public override string NombreDeLaEntidad { get { return "CampeonatoPuntuable"; } }
        public override bool Modificable(string nombreProp) {
			if (!EstaCargado)
				return true;
			return true;
		}

        
        [Browsable(false)]
        public override string NPToString { get { return NPCampeonato; } }
        #endregion


        #region Propiedades públicas
        [Campo]
        public TipoCalculoPuntos TipoCalculoPuntos {
            get {
                PrePropertyRead(NPTipoCalculoPuntos);
                return mTipoCalculoPuntos;
            }
            set {
                PrePropertyChanged(NPTipoCalculoPuntos);
                mTipoCalculoPuntos = value;
                OnPropertyChanged(NPTipoCalculoPuntos);
            }
        }

        [Campo("CarreraId")]
        [Requerido]
        public ECarrera Carrera {
            get {
                PrePropertyRead(NPCarrera);
                return mCarrera;
            }
            set {
                PrePropertyChanged(NPCarrera);
                mCarrera = value;
                OnPropertyChanged(NPCarrera);
            }
        }

        [Campo("CampeonatoId")]
        [Requerido]
        public ECampeonato Campeonato {
            get {
                PrePropertyRead(NPCampeonato);
                return mCampeonato;
            }
            set {
                PrePropertyChanged(NPCampeonato);
                mCampeonato = value;
                OnPropertyChanged(NPCampeonato);
            }
		}

		/// <summary>
		/// Creates the calculator matching TipoCalculoPuntos on first read. For example, after the
		/// type changes from TFija to Coeficiente, the next read replaces the cached table
		/// calculator with a new CalculadorCoeficiente.
		/// </summary>
		public CalculadorPuntos CalculadorPuntos {
			get {
				if (mCalculadorPuntos != null) {
					//Si el tipo de calculadorPuntos no coincide
					//con la propiedad tipoCalculoPuntos
					//se crea el calculador que corresponde.
					if (mCalculadorPuntos.TipoCalculador != mTipoCalculoPuntos) {
						if (mTipoCalculoPuntos == Negocio.TipoCalculoPuntos.Coeficiente) {
							mCalculadorPuntos = new CalculadorCoeficiente(this);
						} else {
							mCalculadorPuntos = new CalculadorTablaFija(this);
						}
					}
				} else {
					if (mTipoCalculoPuntos == Negocio.TipoCalculoPuntos.Coeficiente) {
						mCalculadorPuntos = new CalculadorCoeficiente(this);
					} else {
						mCalculadorPuntos = new CalculadorTablaFija(this);
					}
				}
            
				return mCalculadorPuntos;
			}
		}
       
        /// <summary>
        /// Dirty when the entity is dirty or when an existing fixed-table calculator's table has
        /// pending changes. It reads the field, so checking never creates a calculator.
        /// </summary>
        public override bool EstaSucio {
            get {
                bool sucio = false;
                CalculadorTablaFija calculadorTabla =
                    this.mCalculadorPuntos as CalculadorTablaFija;
                if (calculadorTabla != null) {
                    sucio = calculadorTabla.Tabla.EstaSucio;
                }
                return base.EstaSucio ? true : sucio;
            }
        }
        #endregion
        #region Métodos
        /// <summary>
        /// Refuses deletion while any participant of this race has an inscription whose
        /// championship chain leads to this entry's championship. Otherwise it deletes this entry's
        /// fixed-table rows and then the entry, all inside one transaction.
        /// </summary>
        public override void Eliminar() {
            using (AmbitoTransa ambito = CrearAmbitoTransa("Eliminar CampeonatoPuntuable")) {

                // Scans every participant of the race and every inscription of each participant.
                EColeccion<EPilotoCarrera> col = Carrera.PilotosCarrera;
                foreach (EPilotoCarrera pilCarrera in col) {
                    EColeccion<ECampeonatoInscrito> colCI = pilCarrera.CampeonatosInscrito;
                    foreach (ECampeonatoInscrito campInsc in colCI) {
                        if (campInsc.Campeonato.Campeonato.Campeonato.Equals(Campeonato)) {
                            throw new Exception("No se puede eliminar el campeonato puntuable."
                                + "\nTiene inscripciones de otros participantes a este campeonato."
                                + "\n\n(Elímine las inscripciones a este campeonato antes)."                                
                            );
                        }
                    }
                }
                // The table rows are removed before base.Eliminar, so the rows go before the entry
                // they belong to.
                CalculadorTablaFija calculadorTabla =
                       new CalculadorTablaFija(this);
                foreach (ETablaFija tf in calculadorTabla.Tabla) {
                    tf.Eliminar();
                }
                base.Eliminar();
                    ambito.Commit();
                
            }
        }
        #endregion
    }
}
