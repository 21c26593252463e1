using System;

namespace Aldatix.Dal
{
	/// <summary>
	/// Atributo para definir la propiedad de nulidad de otra propiedad.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public sealed class CampoNulidadAttribute : CampoAttribute
	{
		/// <summary>
		/// Crea una instancia del atributo.
		/// </summary>
		/// <param name="nombreCampo">Campo al que referencia.</param>
		public CampoNulidadAttribute(string nombreCampo) : base(nombreCampo)
		{
		}


		/// <summary>
		/// Obtiene o modifica la propiedad <see cref="CampoAttribute.ValorSiNulo"/> de forma invertida, es
		/// decir, si definimos una propiedad booleana que devuelve <code>true</code> cuando un campo es nulo,
		/// este valor es <code>false</code> y viceversa (<code>ValorSiNulo = !Invertido</code> y 
		/// <code>Invertido = !ValorSiNulo</code>).
		/// </summary>
		public bool Invertido
		{
			get
			{
				// An unset ValorSiNulo reads as false. A ValorSiNulo that is not a bool throws
				// InvalidCastException.
				return ValorSiNulo != null && !(bool)ValorSiNulo;
			}
			set
			{
				// Writing Invertido stores the negated bool in ValorSiNulo, so setting true stores
				// false.
				ValorSiNulo = !value;
			}
		}
	}
}
