using System.Configuration;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa un objeto que expone la configuración principal.
	/// </summary>
	public interface ISettingsPrincipal
	{
		/// <summary>
		/// Configuración principal.
		/// </summary>
		SettingsBase SettingsPrincipal { get; set; }
	}
}
