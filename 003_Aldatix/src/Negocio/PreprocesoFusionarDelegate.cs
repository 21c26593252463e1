namespace Aldatix.Negocio
{
	/// <summary>
	/// Delegado que se invoca antes de fusionar dos entidades.
	/// </summary>
	/// <param name="e1">Primera entidad.</param>
	/// <param name="e2">Segunda entidad.</param>
	public delegate void PreprocesoFusionarDelegate(ESinClaveBase e1, ESinClaveBase e2);
}
