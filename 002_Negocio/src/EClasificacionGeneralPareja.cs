using Aldatix.Negocio;
using Aldatix.Dal;

namespace Negocio
{
    /// <summary>
    /// Shares the ClasificacionesGenerales table with the co-driver standings.
    /// TipoClasificaciongeneral tells the rows apart.
    /// </summary>
    [Tabla("ClasificacionesGenerales")]
    public class EClasificacionGeneralPareja : EClasificacionGeneralBase
    {
        #region PROPIEDADES
        /// <summary>
        /// Nombre de la propiedad Pareja.
        /// </summary>
        public const string NPPareja = "Pareja";

        private EPareja mPareja = null;

        #endregion //PROPIEDADES

        #region CONSTRUCTORES
        /// <summary>
        /// Constructor en estado nuevo.
        /// </summary>
        public EClasificacionGeneralPareja()
            : base() { }

        /// <summary>
        /// Constructor dado un id.
        /// </summary>
        /// <param name="vId">Id del objeto.</param>
        public EClasificacionGeneralPareja(int vId)
            : base(vId) { }


        /// <summary>
        /// Chains to this(), so the new object is initialised first. The pair is then set through
        /// the property, so change tracking sees it.
        /// </summary>
        public EClasificacionGeneralPareja(EPareja pareja)
            : this()
        {
            this.Pareja = pareja;
        }

        #endregion

        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
            // Set after the base initialisation so that the base defaults cannot overwrite the
            // standing type.
            this.TipoClasificaciongeneral = TipoClasificacionGeneral.Pareja;
        }

        #region Guardar

        /// <summary>
        /// Sobrecarga de GuardarCore para guardar dentro de una transacción.
        /// </summary>
        protected override void GuardarCore()
        {
            // Wraps the base save in its own transaction scope, so the row is only kept once
            // Commit is reached.
            using (AmbitoTransa ambT = this.CrearAmbitoTransa("Guardar ClasificacionGeneralPareja"))
            {
                base.GuardarCore();


                ambT.Commit();
            }
        }

        #endregion

        #region IRelacionable

        public override bool EsMasculino
        {
            get { return false; }
        }
        #endregion

        #region IConceptoEntidad

        override public string NombreDeLaEntidad
        {
            get { return "ClasificacionGeneralPareja"; }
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
        [System.ComponentModel.Browsable(false)]
        public override string NPToString
        {
            get
            {
                return NPPuesto;
            }
        }
        #endregion


        #region Propiedades de la Clase

        /// <summary>
        /// Obtiene o establece la Pareja.
        /// </summary>
        [Campo("ParticipacionId")]
        [Requerido]
        public EPareja Pareja
        {
            get
            {
                this.PrePropertyRead(NPPareja);
                return this.mPareja;
            }
            set
            {
                this.PrePropertyChanged(NPPareja);
                this.mPareja = value;
                OnPropertyChanged(NPPareja);
            }
        }

        public override string NombreConcursante
        {
            get
            {
                // Throws NullReferenceException while Pareja is null.
                return this.Pareja.ToString();
            }
        }
        #endregion //PROPIEDADES


        #region Colleciones de entidades
        public static EColeccion<EClasificacionGeneralPareja> GetCollection()
        {
            return GetCollection(false, false);
        }
        /// <summary>
        /// Obtiene una colección de objetos EClasificacionGeneralPareja.
        /// </summary>
        /// <param name="vacio">Indica si la colección tiene que estar cargada.</param>
        /// <param name="asincronamente">Indica si tiene que cargar los datos asincronamente</param>
        /// <returns>Devuelve una colección de objetos EClasificacionGeneralPareja.</returns>
        public static EColeccion<EClasificacionGeneralPareja> GetCollection(bool vacio, bool asincronamente)
        {
            EColeccion<EClasificacionGeneralPareja> col = new EColeccion<EClasificacionGeneralPareja>();
            // Display columns are pair, championship, position and points, in that order.
            col.ColumnaMostrarRango(NPPareja, NPCampeonato, NPPuesto, NPPuntos);
            if (!vacio)
                col.Cargar(asincronamente);

            return col;
        }
        #endregion
    }
}
