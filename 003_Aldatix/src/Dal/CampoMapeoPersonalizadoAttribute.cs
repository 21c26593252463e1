using System;

namespace Aldatix.Dal
{
	/// <summary>
	/// Atributo que indica que una clase quiere hacer su propio tratamiento
	/// del mapeo.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public sealed class CampoMapeoPersonalizadoAttribute : CampoAttribute
	{
		/// <summary>
		/// Create a nueva instancia del atributo.
		/// </summary>
		public CampoMapeoPersonalizadoAttribute()
			: base(null)
		{
		}

		/// <summary>
		/// Inicializa una nueva instancia del atributo, especificando el campo principal que referenciar.
		/// </summary>
		/// <param name="campo">Referencia principal.</param>
		public CampoMapeoPersonalizadoAttribute(Campo campo) : base(campo.Nombre)
		{
			// A single field is also stored in MultiplesCampos, and its name becomes NombreCampo.
			MultiplesCampos = new[] { campo };
		}

		/// <summary>
		/// Inicializa una nueva instancia del atributo, especificando el campo que referenciar.
		/// </summary>
		/// <param name="nombreCampo">Nombre del campo que referenciar.</param>
		public CampoMapeoPersonalizadoAttribute(string nombreCampo, Type tipo)
			: this(nombreCampo, tipo, 0)
		{
		}

		/// <summary>
		/// Inicializa una nueva instancia del atributo, especificando el campo que referenciar.
		/// </summary>
		/// <param name="nombreCampo">Nombre del campo que referenciar.</param>
		public CampoMapeoPersonalizadoAttribute(string nombreCampo, Type tipo, int tamanyo)
			: this(new Campo(nombreCampo, tipo, tamanyo))
		{
		}

		/// <summary>
		/// Create a nueva instancia del atributo.
		/// </summary>
		public CampoMapeoPersonalizadoAttribute(Campo[] multiplesCampos)
			: base(null)
		{
			// Here NombreCampo stays null; the fields are known only through MultiplesCampos, and
			// the array is stored as passed, even if null.
			MultiplesCampos = multiplesCampos;
		}

		/// <summary>
		/// Contiene la lista con los nombres de los campos a retornar personalizados.
		/// </summary>
		public Campo[] MultiplesCampos;
	}

	/// <summary>
	/// Estructura que representa la información de un campo en la base de datos.
	/// </summary>
	public struct Campo
	{
		/// <summary>
		/// Obtiene o modifica el nombre del campo.
		/// </summary>
		public string Nombre;

		/// <summary>
		/// Obtiene o modifica el tipo de campo en la base de datos.
		/// </summary>
		public Type Tipo;

		/// <summary>
		/// Obtiene o modifica el tamaño máximo para cadenas.
		/// </summary>
		public int Tamanyo;

		/// <summary>
		/// Inicializa una nueva instancia de esta estructura con los valores proporcionados.
		/// </summary>
		/// <param name="nombre">Nombre del campo.</param>
		/// <param name="tipo">Tipo del campo en la base de datos.</param>
		public Campo(string nombre, Type tipo)
			: this(nombre, tipo, 0)
		{
		}

		/// <summary>
		/// Inicializa una nueva instancia de esta estructura con los valores proporcionados.
		/// </summary>
		/// <param name="nombre">Nombre del campo.</param>
		/// <param name="tipo">Tipo del campo en la base de datos.</param>
		/// <param name="tamanyo">Tamaño si es cadena o campo de texto de tamaño fividos.</param>
		public Campo(string nombre, Type tipo, int tamanyo)
		{
			// A tamanyo of 0 is what the shorter constructors pass when no size is given.
			Nombre = nombre;
			Tipo = tipo;
			Tamanyo = tamanyo;
		}
	}
}
