/*
 * Abstract base for points calculators. Each subclass reports its calculation type and turns a
 * finishing position and a vehicle count into points, while the base only keeps the scoring
 * championship given at construction.
 */
using Aldatix.Negocio;

namespace Negocio
{
    public abstract class CalculadorPuntos
    {
        #region Nombres de propiedades

        public const string NPCampeonatoPuntuable = "CampeonatoPuntuable";

        #endregion

        private ECampeonatoPuntuable mCampeonatoPuntuable;
        

        public abstract TipoCalculoPuntos TipoCalculador { get; }

        /// <summary>
        /// Subclasses decide how position and vehicle count map to points; the fixed-table subclass
        /// ignores numVehiculos.
        /// </summary>
        public abstract int DevolverPuntos(int puesto,int numVehiculos);

        public CalculadorPuntos(ECampeonatoPuntuable campeonatoPuntuable)
        {
            mCampeonatoPuntuable = campeonatoPuntuable;
        }

        public ECampeonatoPuntuable CampeonatoPuntuable
        {
            get
            {
                return mCampeonatoPuntuable;
            }
        }
    }
}
