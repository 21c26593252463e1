/*
 * Lets an entity be switched active or inactive.
 */
namespace Negocio
{
	public interface IAltaBaja
	{
		void DarAltaBaja(bool alta);
	}
}
