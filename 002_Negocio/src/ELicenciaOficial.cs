using System;
using Aldatix.Dal;
using Aldatix.Negocio;

namespace Negocio
{
	#region Licencia Numerada
	/// <summary>
	/// Descripción breve de Licencia.
	/// </summary>
	[Tabla("LicenciasNumeradas")]
	public class ELicenciaOficial
		: ELicenciaNumerada
	{
		#region Constructores
		/// <summary>
		/// Nombre de nuevo objeto
		/// </summary>
		public ELicenciaOficial()
		{
		}

		/// <summary>
		/// Nombre de cargar objeto
		/// </summary>
		/// <param name="vId">Id a cargar</param>
		public ELicenciaOficial(int vId) 
			:base(vId)
		{
		}

		/// <summary>
		/// String para cargar el objeto
		/// </summary>
		/// <param name="num">Número de la licencia</param>
		public ELicenciaOficial(string num)
			:base(num)
		{
		}

		/// <summary>
		/// Constructor para  cargar el objeto
		/// </summary>
		/// <param name="of">Oficial asociado a la licencia</param>
		/// <param name="tco">Tipo de cargo oficial de la licencia</param>
		public ELicenciaOficial(EOficial of, TipoCargoOficial tco)
		{
			// Loads the licence matching both the official and the role, so one official can hold
			// separate licences for different roles.
			string[] props = {NPOficial, NPCargo};
			object[] obj = {of, tco};
			Cargar(props, obj);
		}
		#endregion

		#region Constantes
		public const string NPOficial = "Oficial";
		public const string NPCargo = "Cargo";
		#endregion

		#region Reglas de negocio
		/// <summary>
		/// The base initialisation runs first so the numbered-licence fields are set before the
		/// official and role are cleared.
		/// </summary>
		protected override void InicializarObjetoNuevo()
		{
			base.InicializarObjetoNuevo();
			Oficial = null;
			Cargo = TipoCargoOficial.Ninguno;
		}
		#endregion
		
		#region Propiedades
		public override bool EsMasculino
		{
			get { return false; }
		}
		/// <summary>
		/// Nombre de la entidad de la que hereda el objeto. Nombre utilizado en los mensajes
		/// </summary>
		public override string NombreDeLaEntidad
		{
			get { return "Licencia Oficial";}
		}
		/// <summary>
		/// Both branches return true, so every property stays editable.
		/// </summary>
		public override bool	Modificable(string nombreProp)
		{
			if(!this.EstaCargado)
				return true;
			else
				return true;
		}
		[System.ComponentModel.Browsable(false)]
		public override string NPToString
		{
			get	{return base.NPToString;}
		}
		private EOficial mOficial;
		/// <summary>
		/// Oficial asociado a la licencia
		/// </summary>
		[Campo("PersonaId"), Requerido]
		public EOficial Oficial
		{
			get
			{
				PrePropertyRead(NPOficial);
				return mOficial;
			}
			set 
			{
				PrePropertyChanged(NPOficial);
				mOficial = value;
				OnPropertyChanged(NPOficial);
			}
		}
		private TipoCargoOficial mCargo;
		/// <summary>
		/// Tipo de cargo oficial de la licencia.
		/// Referencia a TipoCargoOficial
		/// </summary>
		[Requerido, Campo]
		public TipoCargoOficial Cargo
		{
			get
			{
				PrePropertyRead(NPCargo);
				return mCargo;
			}
			set 
			{
				PrePropertyChanged(NPCargo);
				mCargo = value;
				OnPropertyChanged(NPCargo);
			}
		}
		#endregion
	}
	#endregion
}
