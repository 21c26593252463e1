namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa una entidad que tiene un orden entre sus hermanas.
	/// </summary>
	public interface IEntidadConOrden
	{
		/// <summary>
		/// Orden de la entidad.
		/// </summary>
		int Orden { get; set; }

		/// <summary>
		/// Colección de entidades hermanas.
		/// </summary>
		IEColeccion Hermanas { get; }

		/// <summary>
		/// Intercambia la posición con otra entidad.
		/// </summary>
		/// <param name="otro">Entidad con la que intercambiar.</param>
		void IntercambiarCon(IEntidadConOrden otro);

		/// <summary>
		/// Cambia la posición de la entidad.
		/// </summary>
		/// <param name="nuevaPosicion">Nueva posición.</param>
		void CambiarPosicion(int nuevaPosicion);

		/// <summary>
		/// Sube una posición.
		/// </summary>
		void Subir();

		/// <summary>
		/// Baja una posición.
		/// </summary>
		void Bajar();
	}
}
