/*
 * Entity mapped to table "TABLA" that carries only the base identifier. Saving wraps the base save
 * in a transaction scope that commits only if that save returns normally.
 */
using System;
using System.ComponentModel;
using Aldatix.Negocio;
using Aldatix.Dal;
namespace Negocio
{
	[Tabla("TABLA")]
	public class EPrueba: EIdBase
	{
        public EPrueba() : base(){}
        public EPrueba(Int32 vId) : base(vId){}

        
        protected override void InicializarObjetoNuevo()
		{   
		}

		protected override void GuardarCore()
		{
			using (AmbitoTransa atransa = CrearAmbitoTransa("Guardar entidad"))
			{	
				base.GuardarCore();
				atransa.Commit();
			}
		}


        public override void Deshacer()
        {
            base.Deshacer();
        }

        public override bool EsMasculino
		{
			get { return true; }
		}

		public override string NombreDeLaEntidad
		{
			get
			{
				return "Prueba";
			}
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
			// Gives an empty display text, unlike the other entities, which build theirs from
			// their fields.
			get { return ""; }
		}
	}
}
