namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa una entidad organizada en jerarquía.
	/// </summary>
	public interface IEntidadRecursiva
	{
		/// <summary>
		/// Entidad padre.
		/// </summary>
		ESinClaveBase Padre { get; set; }

		/// <summary>
		/// Entidades hijas.
		/// </summary>
		IEColeccion Hijos { get; }
	}
}
