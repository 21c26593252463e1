/*
 * Manga kinds with fixed values; ELibres, EOficiales and MOfcial carry DescriptionAttribute
 * labels, while Ninguno has none and is the zero default.
 */
using System.ComponentModel;

namespace Negocio {
    public enum TipoManga {
        Ninguno = 0,
        [Description("Entrenamientos libres")]
        ELibres = 1,
        [Description("Entrenamientos oficiales")]
        EOficiales = 2,
        [Description("Manga oficial")]
        MOfcial = 3
    }
}
