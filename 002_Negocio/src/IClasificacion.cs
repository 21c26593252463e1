/*
 * Contract for result entries reporting abandonment and visibility.
 */
namespace Negocio
{
    public interface IClasificacion
    {
        bool HaAbandonado();
        bool EsMostrable();
    }
}
