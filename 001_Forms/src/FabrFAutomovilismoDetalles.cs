/*
 * Registers, through the base class's AgregarMapeo, which display form is used for each motorsport
 * entity type.
 */
using Aldatix.Negocio;
using Negocio;

namespace Forms
{
    internal class FabrFAutomovilismoDetalles: FabrFBase
    {
        public FabrFAutomovilismoDetalles(): base()
        {

            // Pilots and co-pilots share one form, and so do ESubida and ERally.
            AgregarMapeo(typeof(EPiloto), typeof(FMuestraParticipante));
            AgregarMapeo(typeof(ECopiloto), typeof(FMuestraParticipante));
            AgregarMapeo(typeof(EPilotoCarrera), typeof(FMuestraInscrito));
            AgregarMapeo(typeof(ESubida), typeof(FMuestraCarrera));
            AgregarMapeo(typeof(ERally), typeof(FMuestraCarrera));
            AgregarMapeo(typeof(ECampeonato), typeof(FMuestraCampeonato));
        }
    }
}
