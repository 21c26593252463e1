/*
 * Points calculation modes; Description gives TFija's display label.
 */
using System.ComponentModel;


namespace Negocio
{
	public enum TipoCalculoPuntos
	{
		Coeficiente = 1,
		[Description("Tabla Fija")]
		TFija = 2
	}
}
