/*
 * Enumerates timeable units with fixed values; default(TipoCronometrable) is Ninguno.
 */
namespace Negocio {
    public enum TipoCronometrable {
        Ninguno = 0,
        Manga = 1,
        Sector = 2,
        Tramo = 3
    }
}
