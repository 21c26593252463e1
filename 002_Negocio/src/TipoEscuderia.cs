/*
 * Escudería kinds numbered 1 to 4; a zero value matches no member.
 */
namespace Negocio {
    public enum TipoEscuderia {
        Marca = 1,
        Club = 2,
        Escuderia = 3,
        Otras = 4
    }
}
