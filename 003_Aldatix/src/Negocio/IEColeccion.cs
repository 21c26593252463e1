using System;
using System.Collections.Generic;
using System.ComponentModel;
using Aldatix.Negocio.Colecciones;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa una colección de entidades.
	/// </summary>
	public interface IEColeccion : IColeccionVista, IBindingList, ICloneable
	{
		/// <summary>
		/// Filtro SQL adicional que se aplica al cargar la colección.
		/// </summary>
		string FiltroAdicionalSql { get; set; }

		/// <summary>
		/// Tipos de entidad especiales con el criterio que los selecciona.
		/// </summary>
		List<KeyValuePair<Type, IFiltro>> TiposEspeciales { get; }

		/// <summary>
		/// Indica que se use un tipo de entidad para las instancias que cumplen un criterio.
		/// </summary>
		/// <param name="tipo">Tipo de entidad.</param>
		/// <param name="criterio">Criterio que deben cumplir las instancias.</param>
		void UsarTipoEntidad(Type tipo, IFiltro criterio);

		/// <summary>
		/// Agrega una nueva entidad a la colección.
		/// </summary>
		/// <param name="reader">Origen de los datos.</param>
		/// <param name="asignaciones">Asignaciones de los campos.</param>
		/// <returns>La entidad agregada.</returns>
		ESinClaveBase AgregarNuevo(object reader, object asignaciones);

		/// <summary>
		/// Evento disparado al agregar un nuevo elemento.
		/// </summary>
		event AddingNewEventHandler AddingNew;

		/// <summary>
		/// Borra una entidad de la colección.
		/// </summary>
		/// <param name="e">Entidad a borrar.</param>
		void Borrar(ESinClaveBase e);

		/// <summary>
		/// Borra la entidad en la posición indicada.
		/// </summary>
		/// <param name="index">Posición de la entidad.</param>
		void Borrar(int index);

		/// <summary>
		/// Indica si se deben borrar las entidades al quitarlas de la colección.
		/// </summary>
		bool BorrarAlQuitar { get; set; }

		/// <summary>
		/// Indica si hay cambios sin guardar.
		/// </summary>
		bool EstaSucio { get; }

		/// <summary>
		/// Guarda los cambios de la colección.
		/// </summary>
		void Guardar();

		/// <summary>
		/// Indica si todas las entidades son válidas.
		/// </summary>
		bool EsValido { get; }

		/// <summary>
		/// Devuelve algún error de validación de las entidades.
		/// </summary>
		PropertyException AlgunError { get; }
	}
}
