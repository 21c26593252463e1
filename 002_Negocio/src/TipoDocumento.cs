/*
 * Document kinds numbered from 1, each with a DescriptionAttribute label; a default value of zero
 * matches no member.
 */
using System.ComponentModel;

namespace Negocio {
    public enum TipoDocumento {
        [Description("Asistencia al Briefing")]
        AsistenciaBriefing = 1,
        [Description("Informe final del desarrollo de la prueba")]
        InformeFinal = 2
    }
}
