/*
 * Sanction kinds numbered 1 to 3; a zero value matches no member.
 */
namespace Negocio {
    public enum TipoSancion {
        Descalificacion = 1,
        Economica = 2,
        Temporal = 3
    }
}
