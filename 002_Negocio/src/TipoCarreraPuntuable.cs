using System.ComponentModel;


namespace Negocio
{
	public enum TipoCarreraPuntuable
	{
		[Description("Montaña")]
		Montanha = 1,
		Rally = 2,
		Todos = 3
	}
}
