using Negocio;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;

namespace Forms
{
	/// <summary>
	/// Fábrica de formularios (Patrón: FACTORY METHOD).
	/// </summary>
	internal class FabrFClase : Aldatix.Negocio.FabrFBase
	{
		public FabrFClase()
		{
			// ECampeonato entities are opened with the FClase form.
			this.AgregarMapeo(typeof (ECampeonato), typeof(FClase));
		}
	
	}
}
