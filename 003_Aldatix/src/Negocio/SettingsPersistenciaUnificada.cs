using System.Configuration;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Proporciona métodos auxiliares para unificar la persistencia de los datos de los settings.
	/// </summary>
	public class SettingsPersistenciaUnificada
	{
		/// <summary>
		/// Unifica el origen de los datos.
		/// </summary>
		/// <param name="uno">
		/// Settings cuyo origen de datos será reemplazado.
		/// </param>
		/// <param name="otro">
		/// Settings que se tomarán como referencia del origen de datos.
		/// </param>
		public static void UnificarPersistencia(SettingsBase uno, SettingsBase otro)
		{
			// With no source or no providers, uno keeps its own providers untouched.
			if (otro != null && otro.Providers.Count > 0)
			{
				uno.Providers.Clear();
				foreach (SettingsProvider provider in otro.Providers)
				{
					// Lets the provider know which settings set it reads and writes.
					ISettingsPrincipal psp = provider as ISettingsPrincipal;
					if (psp != null)
						psp.SettingsPrincipal = otro;
					uno.Providers.Add(provider);
					// Every property of uno is pointed at the shared provider, replacing any
					// per-property provider.
					foreach (SettingsProperty property in uno.Properties)
						property.Provider = provider;
					// Only the first provider of otro is shared; the rest are ignored.
					break;
				}
			}
		}
	}
}
