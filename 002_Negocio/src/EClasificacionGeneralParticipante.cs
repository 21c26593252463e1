/*
 * Narrows overall standings to rows whose competitor is an EParticipante, which concrete
 * subclasses supply. The displayed competitor name is taken from that participant, and everything
 * else is inherited from the base standings row.
 */
using System.ComponentModel;
using Aldatix.Negocio;
using Aldatix.Dal;

namespace Negocio
{
    [TablaAttribute("ClasificacionesGenerales")]
    public abstract class EClasificacionGeneralParticipante : EClasificacionGeneralBase
    {
        public const string NPParticipante = "Participante";

        public abstract EParticipante Participante { get; }


        public EClasificacionGeneralParticipante()
        {
        }

        public EClasificacionGeneralParticipante(int vId)
            : base(vId)
        {
        }

        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
        }


        public override bool EsMasculino
        {
            get { return false; }
        }

        public override string NombreDeLaEntidad
        {
            get { return "ClasifGeneralParticipante"; }
        }

        public override bool Modificable(string nombreProp)
        {
            if (!EstaCargado)
                return true;

            return true;
        }

        [Browsable(false)]
        public override string NPToString
        {
            get { return NPPuesto; }
        }
      
        /// <summary>
        /// Calls ToString on Participante directly, so a subclass must return a non-null
        /// participant.
        /// </summary>
        public override string NombreConcursante
        {
            get { return Participante.ToString(); }
        }
    }
}
