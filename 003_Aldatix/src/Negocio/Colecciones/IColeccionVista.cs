using System;
using System.Collections;
using System.ComponentModel;

namespace Aldatix.Negocio.Colecciones
{
	/// <summary>
	/// Representa una interfaz genérica de colección para ser utilizada con enlace de datos.
	/// </summary>
	/// <remarks>
	/// No debe exponer los métodos Buscar. Búscalo a través de EColeccion&lt;T&gt; en su lugar.
	/// </remarks>
	public interface IColeccionVista : IList
	{
		/// <summary>
		/// Título de la colección.
		/// </summary>
		string Titulo { get; set; }


		/// <summary>
		/// Subtítulo de la lista.
		/// </summary>
		string Subtitulo { get; set; }


		/// <summary>
		/// Devuelve los filtros aplicados en esta colección.
		/// </summary>
		FiltrosColeccion Filtros { get; }

		/// <summary>
		/// Indica si se ha cargado ya la lista.
		/// </summary>
		bool EstaCargado { get; }

		/// <summary>
		/// Carga la lista en memoria, en caso de ser diferida, de forma sincrona.
		/// </summary>
		void Cargar();

		/// <summary>
		/// Carga la lista
		/// </summary>
		/// <param name="asincronamente">Indica si la carga debe realizarse de manera asíncrona.</param>
		void Cargar(bool asincronamente);
		
		/// <summary>
		/// Evento disparado cuando se completa la carga de manera asíncrona.
		/// </summary>
		event EventHandler CargaCompletada;

		/// <summary>
		/// Evento disparado cuando falla la carga.
		/// </summary>
		event EventHandler<ExceptionEventArgs> CargaFallida;

		/// <summary>
		/// Devuelve si la carga se ha realizado de manera asíncrona y no se ha completado aún.
		/// </summary>
		bool EstaCargandoAsincronamente { get; }
	
		/// <summary>
		/// Cancela la carga asíncrona actual.
		/// </summary>
		/// <returns>False si no había ninguna carga pendiente, true si ha confirmado la cancelación.</returns>
		bool CancelarCargaAsincrona();

		/// <summary>
		/// Completa la carga asíncrona actual.
		/// </summary>
		/// <returns>False si no había ninguna carga pendiente, true en caso contrario.</returns>
		bool CompletarCargaAsincrona();
		
		/// <summary>
		/// Devuelve el tipo de componentes de la lista. En el caso de una lista de tipo <see cref="Colecciones.EColeccion&lt;T&gt;"/>,
		/// es typeof(T).
		/// </summary>
		Type TipoComponentes
		{
			// For EColeccion<T> this is typeof(T) even when the list is empty, so callers can read
			// column descriptors without any items.
			get;
		}

		/// <summary>
		/// Ordena la lista según la columna y el sentido de ordenación indicados.
		/// </summary>
		/// <param name="propertyName">Nombre de la propiedad.</param>
		/// <param name="direction">Sentido de la ordenación de la columna.</param>
		void ApplySort(string propertyName, ListSortDirection direction);

		/// <summary>
		/// Busca un objeto en la colección utilizando como criterios el nombre de una columna y un valor.
		/// </summary>
		/// <param name="propertyName">Nombre de la propiedad.</param>
		/// <param name="key">Valor de la propiedad.</param>
		/// <returns>Devuelve el índice del objeto que pertenece al criterio de búsqueda o -1 si no se encuentra el objeto.</returns>
		int Find(string propertyName, object key);

		/// <summary>
		/// Se devuelven las propiedades que son totalizables
		/// </summary>
		PropertyDescriptorCollection ColumnasTotalizables { get; }

		/// <summary>
		/// Se devuelve el PropertyDescriptor de la columna a totalizar
		/// </summary>
		PropertyDescriptor ColumnaTotalizar { get; set; }

		/// <summary>
		/// Se devuelve el nombre de la columna a totalizar
		/// </summary>
		string ColumnaTotalizarNombre { get; set; }

		/// <summary>
		/// Calcula el total de una columna
		/// </summary>
		/// <returns>el total según la columna y el tipo de datos</returns>
		object CalcularTotalDeColumna();

		/// <summary>
		/// Calcula el total de la columna con el nombre
		/// </summary>
		/// <param name="nombre">nombre de la columna a calcular</param>
		/// <returns>el total según la columna y el tipo de datos</returns>
		object CalcularTotalDeColumna(string nombre);

		/// <summary>
		/// Calcula el total de la columna dada
		/// </summary>
		/// <param name="pd">PropertyDescriptor de la columna a calcular</param>
		/// <returns>el total según la columna y el tipo de datos</returns>
		object CalcularTotalDeColumna(PropertyDescriptor pd);

		#region Totales con tipos de datos

		/// <summary>
		/// Calcula el total de una columna dada
		/// </summary>
		/// <param name="nombre">nombre de la columna</param>
		/// <returns>el valor del total del tipo especificado</returns>
		byte CalcularTotalDeColumnaByte(string nombre);

		/// <summary>
		/// Calcula el total de una columna dada
		/// </summary>
		/// <param name="pd">PropertyDescriptor de la columna</param>
		/// <returns>el valor del total del tipo especificado</returns>
		byte CalcularTotalDeColumnaByte(PropertyDescriptor pd);

		/// <summary>
		/// Calcula el total de una columna dada
		/// </summary>
		/// <param name="nombre">nombre de la columna</param>
		/// <returns>el valor del total del tipo especificado</returns>
		int CalcularTotalDeColumnaInt(string nombre);

		/// <summary>
		/// Calcula el total de una columna dada
		/// </summary>
		/// <param name="pd">PropertyDescriptor de la columna</param>
		/// <returns>el valor del total del tipo especificado</returns>
		int CalcularTotalDeColumnaInt(PropertyDescriptor pd);

		/// <summary>
		/// Calcula el total de una columna dada
		/// </summary>
		/// <param name="nombre">nombre de la columna</param>
		/// <returns>el valor del total del tipo especificado</returns>
		long CalcularTotalDeColumnaLong(string nombre);

		/// <summary>
		/// Calcula el total de una columna dada
		/// </summary>
		/// <param name="pd">PropertyDescriptor de la columna</param>
		/// <returns>el valor del total del tipo especificado</returns>
		long CalcularTotalDeColumnaLong(PropertyDescriptor pd);

		/// <summary>
		/// Calcula el total de una columna dada
		/// </summary>
		/// <param name="nombre">nombre de la columna</param>
		/// <returns>el valor del total del tipo especificado</returns>
		float CalcularTotalDeColumnaFloat(string nombre);

		/// <summary>
		/// Calcula el total de una columna dada
		/// </summary>
		/// <param name="pd">PropertyDescriptor de la columna</param>
		/// <returns>el valor del total del tipo especificado</returns>
		float CalcularTotalDeColumnaFloat(PropertyDescriptor pd);

		/// <summary>
		/// Calcula el total de una columna dada
		/// </summary>
		/// <param name="nombre">nombre de la columna</param>
		/// <returns>el valor del total del tipo especificado</returns>
		double CalcularTotalDeColumnaDouble(string nombre);

		/// <summary>
		/// Calcula el total de una columna dada
		/// </summary>
		/// <param name="pd">PropertyDescriptor de la columna</param>
		/// <returns>el valor del total del tipo especificado</returns>
		double CalcularTotalDeColumnaDouble(PropertyDescriptor pd);

		/// <summary>
		/// Calcula el total de una columna dada
		/// </summary>
		/// <param name="nombre">nombre de la columna</param>
		/// <returns>el valor del total del tipo especificado</returns>
		decimal CalcularTotalDeColumnaDecimal(string nombre);

		/// <summary>
		/// Calcula el total de una columna dada
		/// </summary>
		/// <param name="pd">PropertyDescriptor de la columna</param>
		/// <returns>el valor del total del tipo especificado</returns>
		decimal CalcularTotalDeColumnaDecimal(PropertyDescriptor pd);

		#endregion

		#region Métodos que dejan visibilidad de las propiedades propias de las columnas

		/// <summary>
		/// Muestra una determinada columna
		/// </summary>
		/// <param name="nombreColumna">nombre de la columna</param>
		void ColumnaMostrar(string nombreColumna);

		/// <summary>
		/// Muestra una determinada columna
		/// </summary>
		/// <param name="pdColumna">PropertyDescriptor de la columna</param>
		void ColumnaMostrar(PropertyDescriptor pdColumna);

		/// <summary>
		/// Muestra un rango de columnas
		/// </summary>
		/// <param name="columns">stringArray con los nombres de las columnas a mostrar</param>
		void ColumnaMostrarRango(params object[] columns);

		/// <summary>
		/// Oculta una determinada columna
		/// </summary>
		/// <param name="nombreColumna">nombre de la columna</param>
		void ColumnaOcultar(string nombreColumna);

		/// <summary>
		/// Oculta una determinada columna
		/// </summary>
		/// <param name="pdColumna">PropertyDescriptor de la columna</param>
		void ColumnaOcultar(PropertyDescriptor pdColumna);

		/// <summary>
		/// Muestra si una columna está visible o no
		/// </summary>
		/// <param name="nombreColumna">nombre de la columna</param>
		/// <returns>true si está visible, false si no lo está</returns>
		bool ColumnaVisible(string nombreColumna);

		/// <summary>
		/// Muestra si una columna está visible o no
		/// </summary>
		/// <param name="pdColumna">PropertyDescriptor de la columna</param>
		/// <returns>true si está visible, false si no lo está</returns>
		bool ColumnaVisible(PropertyDescriptor pdColumna);


		/// <summary>
		/// Muestra todas las columnas
		/// </summary>
		void ColumnaMostrarTodas();

		/// <summary>
		/// Oculta todas las columnas
		/// </summary>
		void ColumnaOcultarTodas();

		#endregion

		/// <summary>
		/// Profundiza en la ColeccionVista de este ColeccionVista, generando columnas que representan atributos de la entidad que 
		/// hace referencia
		/// </summary>
		/// <param name="propLocal">Nombre de la propiedad local</param>
		/// <param name="propDestino">Nombre de la propiedad de la ColeccionVista a la que hace referencia la propiedad local</param>
		/// <returns>Devuelve las nuevas columnas creadas</returns>
		PropertyDescriptorInterior Profundizar(string propLocal, string propDestino);

		/// <summary>
		/// Profundiza en la ColeccionVista de este ColeccionVista, generando columnas que representan atributos de la entidad que 
		/// hace referencia
		/// </summary>
		/// <param name="propLocal">Nombre de la propiedad local</param>
		/// <param name="propDestino">Nombre de la propiedad de la ColeccionVista a la que hace referencia la propiedad local</param>
		/// <param name="tituloColumna">Nombre del título de la columna</param>
		/// <returns>Devuelve las nuevas columnas creadas</returns>
		PropertyDescriptorInterior Profundizar(string propLocal, string propDestino, string tituloColumna);

	} // IColeccionVista

}
