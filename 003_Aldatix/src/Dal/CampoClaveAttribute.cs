using System;

namespace Aldatix.Dal
{
	/// <summary>
	/// Indica que la propiedad que modifica este atributo es la clave primaria de la tabla, agregado para
	/// que en el futuro se haga más control y automatización de esto.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public sealed class CampoClaveAttribute : CampoAttribute
	{
		/// <summary>
		/// Inicializa una nueva instancia del atributo.
		/// </summary>
		public CampoClaveAttribute() : base(null)
		{
		}

		/// <summary>
		/// Inicializa una nueva instancia del atributo.
		/// en el nombre de campo determinado.
		/// </summary>
		/// <param name="nombreCampo">Nombre de campo referenciado.</param>
		public CampoClaveAttribute(string nombreCampo)
			: base(nombreCampo)
		{
		}
	}
}
