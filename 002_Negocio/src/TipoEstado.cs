/*
 * Approval states with fixed values; Ninguno, at zero, is what default initialization yields.
 */
namespace Negocio {
    public enum TipoEstado {
        Ninguno = 0,
        Pendiente = 1,
        Autorizado = 2,
        Excluido = 3
    }
}
