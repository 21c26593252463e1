/*
 * Enumerates target groups with fixed values; only EMC, Participante and OPracticas carry a
 * DescriptionAttribute label, and Ninguno at zero is the default.
 */
using System.ComponentModel;

namespace Negocio {
    public enum TipoDirigido {
        Ninguno = 0,
        [Description("Escudería, Marca, Club")]
        EMC = 1,
        [Description("Pilotos y Copilotos")]
        Participante = 2,
        Pilotos = 3,
        Copilotos = 4,
        Oficial = 5,
        [Description("Oficial en Prácticas")]
        OPracticas = 6,
        Otros = 7
    }
}
