using System;
using Aldatix.Dal;

namespace Aldatix.Negocio {
    /// <summary>
    /// Base para entidades de negocio con campo TimeStamp y campo identificador.
    /// </summary>
    public abstract class ETimeStampIdBase : EIdBase {
        /// <summary>
        /// Nombre de propiedad Fecha y hora del último cambio.
        /// </summary>
        public const string NPTimeStamp = "TimeStamp";

        private DateTime mTimeStamp;

        #region Constructores        
        /// <summary>
        /// Constructor básico con identificador autoasignado.
        /// </summary>
        protected ETimeStampIdBase():base(){
        }
        /// <summary>
        /// Constructor básico con identificador.
        /// Carga el obj de la BD.
        /// </summary>
        /// <param name="vId">Identificador a utilizar para cargar el objeto.</param>
        protected ETimeStampIdBase(int vId):this(){
            // The object is read from the database on first access; if the id is not stored,
            // Existe is false.
            Cargar(vId);
        }

        /// <summary>
        /// Constructor básico con identificador.
        /// </summary>
        /// <remarks>En principio sólo se usa para asignar la fabrica del padre</remarks>
        /// <param name="nombreProp">Nombre de la propiedad que usaremos como identificador.</param>
        /// <param name="valor">El valor de la propiedad.</param>
        protected ETimeStampIdBase(string nombreProp, object valor) : base(nombreProp, valor) {
        }
        #endregion

        /// <summary>
        /// Método virtual que se llama luego de asignar un Fábrica nueva.
        /// </summary>
        protected override void InicializarObjetoNuevo() {
            // New objects start with the current local time, so TimeStamp is never left at
            // DateTime.MinValue before the first save.
            this.TimeStamp = DateTime.Now;
        }
        /// <summary>
        /// Fecha y hora del último cambio.
        /// </summary>
        [CampoControlConcurrencia(NPTimeStamp)]
        [System.ComponentModel.DisplayName("Último cambio")]
        public DateTime TimeStamp {
            get {
                PrePropertyRead(NPTimeStamp);
                return mTimeStamp;
            }
            // The setter is internal so only the data layer can move the stamp. Changing it raises
            // the usual property-change notifications.
            internal set {
                PrePropertyChanged(NPTimeStamp);
                mTimeStamp = value;
                OnPropertyChanged(NPTimeStamp);
            }
        }

        /// <summary>
        /// Obtiene el valor actual de la columna TimeStamp en la BD.
        /// </summary>
        /// <returns></returns>
        public DateTime ObtenerTimeStampActual() {
            // The current stamp can only be read back through the assigned factory. Without one,
            // the method throws instead of returning a default value.
            if (FabricaD == null)
                throw new EntidadException(this, "No puede consultarse el valor de TimeStamp " +
                    "porque no se ha asignado una fábrica de la que consultar.");
            else
                return (DateTime) FabricaD.ConsultarValor(this, NPTimeStamp);
        }

        /// <summary>
        /// Indica si el TimeStamp cambiado por alguien distinto desde que se instanció el objeto.
        /// </summary>
        /// <returns>true si el TimeStamp ha cambiado.</returns>
        public bool ComprobarSiHaCambiado() {
            // This does a round-trip to the database. The result is true whenever the stored stamp
            // differs from the one held in memory.
            DateTime ts = ObtenerTimeStampActual();
            return (TimeStamp != ts);
        }
    }
}
