/*
 * General-classification entry for a pilot, stored in the ClasificacionesGenerales table. It
 * specializes EClasificacionGeneralParticipante by returning its Piloto as the Participante and
 * marking new objects with the Piloto classification type. GetCollection creates a collection that
 * shows the Puesto and Puntos columns and loads it unless asked for an empty one.
 */
using Aldatix.Negocio;
using Aldatix.Dal;

namespace Negocio
{
    [Tabla("ClasificacionesGenerales")]
    public class EClasificacionGeneralPiloto : EClasificacionGeneralParticipante
    {
        public const string NPPiloto = "Piloto";

        private EPiloto mPiloto;

        #region constructores
        public EClasificacionGeneralPiloto(): base() { }

        public EClasificacionGeneralPiloto(int vId) : base(vId) { }

        /// <summary>
        /// Assigns the field directly, so the change hooks of the Piloto setter do not run for this
        /// initial value.
        /// </summary>
        public EClasificacionGeneralPiloto(EPiloto participante) : base()
        {
            mPiloto = participante;
        }

        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
            // Every new entry created through this class is tagged as a pilot classification.
            TipoClasificaciongeneral = TipoClasificacionGeneral.Piloto;
        }
        #endregion constructores

        public override bool EsMasculino
        {
            get { return false; }
        }

        public override string NombreDeLaEntidad
        {
            get { return "ClasifGeneralPiloto"; }
        }

        public override bool Modificable(string nombreProp)
        {
            if (!EstaCargado) return true;
            else
                return true;
        }

        [System.ComponentModel.Browsable(false)]
        public override string NPToString
        {
            get { return NPPuesto; }
        }

        /// <summary>
        /// Goes through the Piloto getter, so the read hook runs.
        /// </summary>
        public override EParticipante Participante
        {
            get
            {
                return Piloto;
            }
        }

        [Requerido, Campo("ParticipacionId")]
        public EPiloto Piloto
        {
            get
            {
                PrePropertyRead(NPPiloto);
                return mPiloto;
            }
            set
            {
                PrePropertyChanged(NPPiloto);
                mPiloto = value;
                OnPropertyChanged(NPPiloto);
            }
        }

        public new static EColeccion<EClasificacionGeneralPiloto> GetCollection()
        {
            // Default: a loaded collection, loaded synchronously.
            return GetCollection(false, false);
        }

        public new static EColeccion<EClasificacionGeneralPiloto> GetCollection(bool vacio, bool asincronamente)
        {
            EColeccion<EClasificacionGeneralPiloto> tempo = new EColeccion<EClasificacionGeneralPiloto>();
            tempo.ColumnaMostrarRango(NPPuesto, NPPuntos);

            // With vacio true the collection comes back unloaded but already has its columns set.
            if (!vacio) tempo.Cargar(asincronamente);
            return tempo;
        }
    }
}
