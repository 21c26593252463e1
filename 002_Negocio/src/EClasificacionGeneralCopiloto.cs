using Aldatix.Negocio;
using Aldatix.Dal;
using System.ComponentModel;

namespace Negocio
{
    /// <summary>
    /// Shares the ClasificacionesGenerales table with the crew standings. The
    /// TipoClasificaciongeneral value set on new objects is what tells the two kinds of row apart.
    /// </summary>
    [Tabla("ClasificacionesGenerales")]
    public class EClasificacionGeneralCopiloto : EClasificacionGeneralParticipante
    {
        #region PROPIEDADES
        /// <summary>
        /// Nombre de la propiedad Copiloto.
        /// </summary>
        public const string NPCopiloto = "Copiloto";

        private ECopiloto mCopiloto = null;
        #endregion


        #region CONSTRUCTORES
        /// <summary>
        /// Constructor en estado nuevo.
        /// </summary>
        public EClasificacionGeneralCopiloto() : base() { }

        /// <summary>
        /// Constructor dado un id.
        /// </summary>
        /// <param name="vId">Id del objeto.</param>
        public EClasificacionGeneralCopiloto(int vId) : base(vId) { }

        /// <summary>
        /// Constructor dado un copiloto
        /// </summary>
        /// <param name="participante">Copiloto participante.</param>
        public EClasificacionGeneralCopiloto(ECopiloto participante)
        {
            // Writes the field directly and does not chain to this(). No PrePropertyChanged or
            // OnPropertyChanged is raised for the starting co-driver.
            mCopiloto = participante;
        }
        #endregion


        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
            // Set after the base initialisation so that the base defaults cannot overwrite the
            // standing type.
            this.TipoClasificaciongeneral = TipoClasificacionGeneral.Copiloto;
        }


        #region IRelacionable

        public override bool EsMasculino
        {
            get { return false; }
        }
        #endregion

        #region IConceptoEntidad

        override public string NombreDeLaEntidad
        {
            get { return "ClasifGeneralCopiloto"; }
        }

        #endregion


        #region Modificable
        public override bool Modificable(string nombreProp)
        {
            if (!this.EstaCargado)
                return true;
            else
                return true;
        }
        #endregion


        #region ESinClaveBase
        /// <summary>
        /// Usa NPPuesto.
        /// </summary>
        [Browsable(false)]
        public override string NPToString
        {
            get {
                return NPPuesto;
            }
        }
        #endregion


        /// <summary>
        /// Returns the co-driver through the base participant property, so base code can work with
        /// it without knowing the concrete type.
        /// </summary>
        public override EParticipante Participante
        {
            get { return this.Copiloto; }
        }


        #region Propiedades de la Clase


        /// <summary>
        /// Obtiene o establece el Copiloto.
        /// </summary>
        [Requerido]
        [Campo("ParticipacionId")]
        public ECopiloto Copiloto
        {
            get
            {
                this.PrePropertyRead(NPCopiloto);
                return this.mCopiloto;
            }
            set
            {
                this.PrePropertyChanged(NPCopiloto);
                this.mCopiloto = value;
                OnPropertyChanged(NPCopiloto);
            }
        }
        #endregion
        #region Colleciones de entidades
        /// <summary>
        /// Loads every row synchronously. Same as GetCollection(false, false).
        /// </summary>
        public static EColeccion<EClasificacionGeneralCopiloto> GetCollection()
        {
            return GetCollection(false, false);
        }
        /// <summary>
        /// Obtiene una colección de objetos EClasificacionGeneralCopiloto.
        /// </summary>
        /// <param name="vacio">Indica si la colección tiene que estar cargada.</param>
        /// <param name="asincronamente">Indica si tiene que cargar los datos asincronamente</param>
        /// <returns>Devuelve una colección de objetos EClasificacionGeneralCopiloto.</returns>
        public static EColeccion<EClasificacionGeneralCopiloto> GetCollection(bool vacio, bool asincronamente)
        {
            EColeccion<EClasificacionGeneralCopiloto> col = new EColeccion<EClasificacionGeneralCopiloto>();
            // Only position and points are shown as display columns.
            col.ColumnaMostrarRango(NPPuesto, NPPuntos);
            if (!vacio)
                col.Cargar(asincronamente);

            return col;
        }
        #endregion

    }

}
