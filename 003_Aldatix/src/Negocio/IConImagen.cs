using System.Drawing;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa un objeto que tiene una imagen asociada.
	/// </summary>
	public interface IConImagen
	{
		/// <summary>
		/// Imagen del objeto.
		/// </summary>
		Image Imagen { get; }

		/// <summary>
		/// Clave de la imagen del objeto.
		/// </summary>
		string ImagenClave { get; }
	}
}
