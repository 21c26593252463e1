/*
 * Official roles stored as integers 0 to 10, with Ninguno as 0; Description attributes give the
 * readable label where the member name is abbreviated.
 */
using System.ComponentModel;

namespace Negocio
{
    public enum TipoCargoOficial
    {
		Ninguno = 0,
		[Description("Comisario Deportivo")]
		CDeportivo = 1,
		[Description("Director de Carrera")]
		DCarrera = 2,
		[Description("Secretario de Carrera")]
		SCarrera = 3,
		[Description("Jefe de Área")]
		JArea = 4,
		[Description("Comisario Técnico")]
		CTecnico = 5,
		/// <summary>
		/// These two carry no Description attribute.
		/// </summary>
		Controlador = 6,
		Cronometrador = 7,
		[Description("Comisario de Ruta")]
		CRuta = 8,
		[Description("Cronometrador en Prácticas")]
		CronoPracticas = 9,
		[Description("Comisario de Ruta en Prácitcas")]
		CRutaPracticas = 10
    }
}
