/*
 * Manga progress states numbered 1 to 3 after Ninguno, the zero default.
 */
namespace Negocio {
    public enum TipoEstadoManga {
        Ninguno = 0,
        NoComenzado = 1,
        EnCurso = 2,
        Finalizado = 3    
    }
}
