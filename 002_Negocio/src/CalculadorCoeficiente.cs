/*
 * Awards points by finishing position: the race coefficient times the number of vehicles, divided
 * by the position.
 */
using Aldatix.Dal;



namespace Negocio
{
    /// <summary>
    /// Puntos en función del puesto.
    /// </summary>
    public class CalculadorCoeficiente:CalculadorPuntos
    {
        public CalculadorCoeficiente(ECampeonatoPuntuable campeonatoPuntuable) 
            : base(campeonatoPuntuable)
        {
        }

        public override TipoCalculoPuntos TipoCalculador
        {
            get { return TipoCalculoPuntos.Coeficiente; }
        }

        public override int DevolverPuntos(int puesto, int numVehiculos)
        {
            if (puesto > 0)
            {
                // Integer division truncates: coefficient 10, 7 vehicles, position 3 gives 70 / 3
                // = 23. A position of 0 or less gives 0.
                return (CampeonatoPuntuable.Carrera.Coeficiente * numVehiculos) / puesto;
            }
            else
                return 0;
        }
    }
}
