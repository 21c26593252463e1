using Negocio;
using Aldatix.Negocio;

namespace Forms
{
	/// <summary>
	/// Fábrica de formularios (Patrón: FACTORY METHOD) para los grupos de un campeonato.
	/// </summary>
	internal class FabrFGrupo : Aldatix.Negocio.FabrFBase
	{
		public FabrFGrupo()
		{
			// ECampeonato entities (level 1) are opened with the FGrupo form.
			this.AgregarMapeo(typeof(ECampeonato), typeof(FGrupo));
		}
	}
}
