/*
 * Season states numbered from 1; a zero value matches neither member.
 */
namespace Negocio {
    public enum TipoEstadoTemporada {
        EnCurso = 1,
        Finalizada = 2
    }
}
