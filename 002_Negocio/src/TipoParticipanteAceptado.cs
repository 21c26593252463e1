/*
 * Accepted participant kinds numbered 1 to 3; a zero value matches no member.
 */
namespace Negocio {
    public enum TipoParticipanteAceptado {
        Piloto = 1,
        Copiloto = 2,
        Pareja = 3
    }
}
