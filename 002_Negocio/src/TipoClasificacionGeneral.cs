/*
 * Lists general classification kinds; Piloto is zero, so a default-initialized value reads as
 * Piloto.
 */
namespace Negocio {
    public enum TipoClasificacionGeneral {
        Piloto = 0,
        Copiloto = 1,
        Pareja = 2
    }
}
