/*
 * Enumerates classification scopes with fixed integer values; Ninguno, at zero, is what default
 * initialization yields.
 */
namespace Negocio {
    public enum TipoClasificacionCarrera {
        Ninguno = 0,
        Manga = 1,
        Rally = 2,
        Tramo = 3
    }
}
