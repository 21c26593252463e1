/*
 * Contract for objects exposing a parameterless Quitar operation.
 */
namespace Negocio
{
    public interface IQuitar
    {
        void Quitar();
    }
}
