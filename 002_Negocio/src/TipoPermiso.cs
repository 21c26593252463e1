/*
 * Permission levels with fixed values; Administrador is zero, so a default-initialized value holds
 * that level.
 */
namespace Negocio {
    public enum TipoPermiso {
        Administrador = 0,
        Secretario = 1,
        Cronometrador = 2,
        Publico = 3
    }
}
