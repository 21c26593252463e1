/*
 * Pairs each entity type from the Negocio namespace with a form type by passing both to the
 * inherited AgregarMapeo. All the calls run in the constructor, so every pair is added as soon as
 * an instance exists.
 */
using System.Windows.Forms;

namespace Forms
{
    class FabrFAutomovilismo : Aldatix.Negocio.FabrFBase
    {
        /// <summary>
        /// The base constructor runs first, then 23 pairs are added, each with the entity type
        /// first and the form type second.
        /// </summary>
        public FabrFAutomovilismo()
            : base()
        {
            base.AgregarMapeo(typeof(Negocio.EPiloto), typeof(FPiloto));
            base.AgregarMapeo(typeof(Negocio.ECopiloto), typeof(FCopiloto));
            base.AgregarMapeo(typeof(Negocio.EOficial), typeof(FOficial));
            base.AgregarMapeo(typeof(Negocio.EEscuderia), typeof(FEscuderia));
            base.AgregarMapeo(typeof(Negocio.ESubida), typeof(FSubida));
            base.AgregarMapeo(typeof(Negocio.ERally), typeof(FRally));
            // ELicencia and the four ELicencia-prefixed types each get a form type of their own.
            base.AgregarMapeo(typeof(Negocio.ELicencia), typeof(FLicencia));
            base.AgregarMapeo(typeof(Negocio.ELicenciaPiloto), typeof(FLicPiloto));
            base.AgregarMapeo(typeof(Negocio.ELicenciaCopiloto), typeof(FLicCopiloto));
            base.AgregarMapeo(typeof(Negocio.ELicenciaOficial), typeof(FLicOficial));
            base.AgregarMapeo(typeof(Negocio.ELicenciaEscuderia), typeof(FLicEscuderia));
            base.AgregarMapeo(typeof(Negocio.EVehiculo), typeof(FVehiculo));
            base.AgregarMapeo(typeof(Negocio.ECampeonato), typeof(FCampeonato));
            base.AgregarMapeo(typeof(Negocio.ECampeonatoPuntuable), typeof(FCampeonatoPuntuable));
            base.AgregarMapeo(typeof(Negocio.ESector), typeof(FSector));
            // The form names do not always follow the entity names: EPilotoCarrera is paired with
            // FInscrito.
            base.AgregarMapeo(typeof(Negocio.EPilotoCarrera), typeof(FInscrito));
            base.AgregarMapeo(typeof(Negocio.ESancion), typeof(FSancion));
            // These four document entity types all share FDocumento, so one form type serves
            // several entity types.
            base.AgregarMapeo(typeof(Negocio.EDocInformeFinal), typeof(FDocumento));
            base.AgregarMapeo(typeof(Negocio.EDocListaAutorizados), typeof(FDocumento));
            base.AgregarMapeo(typeof(Negocio.EDocListaBriefing), typeof(FDocumento));
            base.AgregarMapeo(typeof(Negocio.EDocVerificacionTecnica), typeof(FDocumento));
            base.AgregarMapeo(typeof(Negocio.EUsuario), typeof(FUsuario));
            base.AgregarMapeo(typeof(Negocio.EPermiso), typeof(FPermiso));
        }
    }
}
