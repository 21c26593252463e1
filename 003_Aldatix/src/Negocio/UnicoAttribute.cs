using System;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Marca una propiedad como valor único.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class UnicoAttribute : Attribute
	{
		/// <summary>
		/// False when the attribute is applied with false; then PropiedadesDiscriminadoras is null
		/// rather than empty.
		/// </summary>
		public readonly bool EsUnico;

		/// <summary>
		/// Empty means the value must be unique across all entities; otherwise unique only among
		/// entities sharing these property values.
		/// </summary>
		public readonly string[] PropiedadesDiscriminadoras;

		/// <summary>
		/// El valor es único.
		/// </summary>
		public UnicoAttribute()
			: this(true)
		{
		}

		/// <summary>
		/// Valor único sin discriminación.
		/// </summary>
		/// <param name="esUnico">
		/// El valor es único.
		/// </param>
		public UnicoAttribute(bool esUnico)
		{
			EsUnico = esUnico;
			// An empty array keeps "unique with no groups" distinct from null, which marks "not
			// unique".
			if (esUnico)
				PropiedadesDiscriminadoras = new string[0];
			else
				PropiedadesDiscriminadoras = null;
		}

		/// <summary>
		/// Indica la única propiedad de discriminación.
		/// </summary>
		/// <param name="propiedadDiscriminadora">
		/// Propiedad discriminadora.
		/// </param>
		public UnicoAttribute(string propiedadDiscriminadora)
			: this(new string[] { propiedadDiscriminadora })
		{
		}

		/// <summary>
		/// Indica las propiedades de discriminación.
		/// </summary>
		/// <param name="propiedadesDiscriminadoras">
		/// Propiedades discriminadoras.
		/// </param>
		public UnicoAttribute(params string[] propiedadesDiscriminadoras)
		{
			EsUnico = true;
			// A null array passed explicitly still yields global uniqueness, not null.
			if (propiedadesDiscriminadoras == null)
				PropiedadesDiscriminadoras = new string[0];
			else
				PropiedadesDiscriminadoras = propiedadesDiscriminadoras;
		}
	}
}
