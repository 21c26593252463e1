using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Threading;

using Aldatix.Negocio.Colecciones;

namespace Aldatix.Negocio.Colecciones
{
	/// <summary>
	/// Colección que se comporta como vista (para guardar varios datos de un agregado)
	/// </summary>
	public class ColeccionVista<T> : SortableBindingList<T>, ITypedList, IColeccionVista
	{
		private ColeccionImpl<T> mImpl;
		
		#region Título y subtítulo
		#region Atributos
		private string mTitulo;
		private string mSubtitulo;
		#endregion Atributos

		#region Propiedades
		/// <summary>
		/// Título.
		/// </summary>
		public string Titulo
		{
			get { return mTitulo; }
			set { mTitulo = value; }
		}

		/// <summary>
		/// Subtítulo.
		/// </summary>
		public string Subtitulo
		{
			get { return mSubtitulo; }
			set { mSubtitulo = value; }
		}
		#endregion Propiedades
		#endregion Título y subtítulo

		#region Filtros
		private FiltrosColeccion mFiltros;

		/// <summary>
		/// Los filtros que deben usarse en la carga de objetos.
		/// </summary>
		public FiltrosColeccion Filtros
		{
			get { return mFiltros; }
		}
		#endregion Filtros

		#region Constructores
		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public ColeccionVista()
		{
			// The helper receives this list, so totals add up its elements and wait on its
			// background load.
			mImpl = new ColeccionImpl<T>(this);
			mFiltros = new FiltrosColeccion(typeof(T));
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public ColeccionVista(string titulo, string subtitulo) : this()
		{
			this.Titulo = titulo;
			this.Subtitulo = subtitulo;
		}
		#endregion Constructores

		#region Métodos de carga de elementos en la colección
		#region Atributos
		private bool mEstaCargado;
		#endregion Atributos

		#region Propiedades
		/// <summary>
		/// ¿Ya se cargaron los elementos de esta colección?.
		/// </summary>
		public bool EstaCargado
		{
			get
			{
				// Si tiene elementos es imposible que no esté cargado.
				if (!mEstaCargado && (this.Count > 0))
				{
					mEstaCargado = true;
				}
				return mEstaCargado;
			}
		}
		#endregion Propiedades

		#region Eventos
		public event EventHandler<CargaEventArgs> Carga;
        /// <devdoc>
        ///		Se está por cargar... 
		/// </devdoc>
		private void OnCarga(bool asincronamente)
		{
			mEstaCargandoAsincronamente = asincronamente;
			// A synchronous load is marked as loaded before the Carga handlers run. An
			// asynchronous one stays unloaded until OnCargaCompletada or OnCargaFallida.
			mEstaCargado = !asincronamente;
			if (null != this.Carga)
			{
				this.Carga(this, new CargaEventArgs(asincronamente));
			}
		}
		#endregion Eventos

		#region Métodos
		/// <summary>
		/// Cargar la colección.
		/// </summary>
		public void Cargar()
		{
			Cargar(false);
		}
		
		/// <summary>
		/// Cargar la colección, este método puede cargar la colección en forma asincrona para 
		/// aprovechar las restricciones impuestas al agregado y devolver el objeto lo antes posible.
		/// </summary>
		/// <param name="asincronamente">El método debe ejecutarse en forma asincrona.</param>
		public void Cargar(bool asincronamente)
		{
			// The class does no loading itself; subscribers to Carga fill the list.
			OnCarga(asincronamente);
		}
		#endregion Métodos
		#endregion Métodos de carga de elementos en la colección
		
		#region Métodos de fin de carga de elementos en forma asincrona
		#region Eventos
		/// <summary>
		/// Evento que indica que la colección terminó de cargarse en forma asincrona.
		/// </summary>
		public event EventHandler CargaCompletada;
		/// <devdoc>
		///		La carga asincrona terminó exitosamente... 
		/// </devdoc>
		private void OnCargaCompletada()
		{
			mEstaCargandoAsincronamente = false;
			mEstaCargado = true;
			if (null != CargaCompletada)
			{
				CargaCompletada(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Evento que indica que la colección encontró un error durante su carga asincrona.
		/// </summary>
		public event EventHandler<ExceptionEventArgs> CargaFallida;
		/// <devdoc>
		///		La carga asincrona no terminó por problemas...
		/// </devdoc>
		private void OnCargaFallida(Exception ex)
		{
			mEstaCargandoAsincronamente = false;
			// A failed load also counts as loaded, so EstaCargado then does not mean the data is
			// complete.
			mEstaCargado = true;
			if (null != CargaFallida)
			{
				CargaFallida(this, new ExceptionEventArgs(ex));
			}
		}
		#endregion Eventos

		#region Métodos de espera de finalización de carga
		#region Atributos
		private bool mEstaCargandoAsincronamente;
		#endregion Atributos

		#region Propiedades
		/// <summary>
		/// ¿La colección se está cargando asincronamente?.
		/// </summary>
		public bool EstaCargandoAsincronamente
		{
			get { return mEstaCargandoAsincronamente; }
		}
		#endregion Propiedades

		#region Métodos
		/// <summary>
		/// Este método cancelar la carga asincrona de una colección.
		/// </summary>
		/// <returns>Si se pudo o no por algún motivo detener la carga.</returns>
		public bool CancelarCargaAsincrona()
		{
			return OnCargaCancelada();
		}

		/// <summary>
		/// Este método espera que la colección termine de cargarse (de manera asincrona o no).
		/// </summary>
		/// <returns>True si la carga se completó exitosamente, False en caso de Timeout.</returns>
		public bool CompletarCargaAsincrona()
		{
			// This polls every 10 ms and gives up after 305 seconds. Because it waits on a flag
			// and not on any handle, another thread has to clear EstaCargandoAsincronamente. It
			// returns true at once if no background load is running.
			DateTime inicioTimeout = DateTime.Now;

			while (this.EstaCargandoAsincronamente)
			{
				Thread.Sleep(10);

				// Salir por Timeout
				if ((DateTime.Now - inicioTimeout).TotalSeconds > 305)
				{
					return false;
				}
			}
			return true;
		}
		#endregion Métodos

		#region Manejo de cancelaciones
		#region Eventos
		/// <summary>
		/// Evento que indica que la colección fue cancelada.
		/// </summary>
		public event CancelEventHandler CargaCancelada;
		/// <devdoc>
		///		La carga asincrona fue cancelada... 
		/// </devdoc>
		private bool OnCargaCancelada()
		{
			// The loading flag is cleared before the handlers run, so any waiter stops waiting
			// even when a handler refuses the cancel.
			mEstaCargandoAsincronamente = false;
			if (null != CargaCancelada)
			{
				CancelEventArgs ev = new CancelEventArgs();
				CargaCancelada(this, ev);
				// This returns true only if handlers exist and none of them set Cancel. With no
				// handlers it reports false, although the flag has already been cleared.
				return !ev.Cancel;
			}
			else
			{
				return false;
			}
		}
		#endregion Eventos
		#endregion Manejo de cancelaciones
		#endregion Métodos de espera de finalización de carga
		#endregion Métodos de fin de carga de elementos en forma asincrona

		#region ITypedList Members
		/// <summary>
		/// Tipo de todos los componentes de esta lista.
		/// </summary>
		public Type TipoComponentes
		{
			get { return typeof(T); }
		}
		#endregion ITypedList Members

		#region Manejo de visualización de columnas
		#region Columnas totalizables
		#region Propiedades
		/// <summary>
		/// Columnas que contienen valores que pueden ser totalizados.
		/// </summary>
		public System.ComponentModel.PropertyDescriptorCollection ColumnasTotalizables
		{
			get { return mImpl.ColumnasTotalizables; }
		}

		/// <summary>
		/// Columna totalizar.
		/// </summary>
		public System.ComponentModel.PropertyDescriptor ColumnaTotalizar
		{
			get { return mImpl.ColumnaTotalizar; }
			set { mImpl.ColumnaTotalizar = value; }
		}

		/// <summary>
		/// Nombre de la columna que debería usarse para totalizar.
		/// </summary>
		public string ColumnaTotalizarNombre
		{
			get { return mImpl.ColumnaTotalizarNombre; }
			set { mImpl.ColumnaTotalizarNombre = value; }
		}
		#endregion Propiedades

		#region Métodos
		/// <summary>
		/// Calcula el totalizador de la columna a totalizar (según los tipos de las columnas
		/// pasa por un método tipado). Si no hay ninguna columna para totalizar se lanza una
		/// excepción del tipo System.NullReferenceException.
		/// </summary>
		/// <returns>el palor totalizado</returns>
		public object CalcularTotalDeColumna()
		{
			return mImpl.CalcularTotalDeColumna();
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar (según los tipos de las columnas
		/// pasa por un método tipado).
		/// </summary>
		/// <param name="nombre">nombre de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public object CalcularTotalDeColumna(string nombre)
		{
			return mImpl.CalcularTotalDeColumna(nombre);
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar (según los tipos de las columnas
		/// pasa por un método tipado).
		/// </summary>
		/// <param name="pd">descriptor de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public object CalcularTotalDeColumna(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumna(pd);
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar.
		/// </summary>
		/// <param name="nombre">nombre de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public byte CalcularTotalDeColumnaByte(string nombre)
		{
			return mImpl.CalcularTotalDeColumnaByte(nombre);
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar.
		/// </summary>
		/// <param name="pd">descriptor de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public byte CalcularTotalDeColumnaByte(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumnaByte(pd);
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar.
		/// </summary>
		/// <param name="nombre">nombre de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public int CalcularTotalDeColumnaInt(string nombre)
		{
			return mImpl.CalcularTotalDeColumnaInt(nombre);
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar.
		/// </summary>
		/// <param name="pd">descriptor de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public int CalcularTotalDeColumnaInt(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumnaInt(pd);
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar.
		/// </summary>
		/// <param name="nombre">nombre de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public long CalcularTotalDeColumnaLong(string nombre)
		{
			return mImpl.CalcularTotalDeColumnaLong(nombre);
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar.
		/// </summary>
		/// <param name="pd">descriptor de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public long CalcularTotalDeColumnaLong(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumnaLong(pd);
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar.
		/// </summary>
		/// <param name="nombre">nombre de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public float CalcularTotalDeColumnaFloat(string nombre)
		{
			return mImpl.CalcularTotalDeColumnaFloat(nombre);
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar.
		/// </summary>
		/// <param name="pd">descriptor de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public float CalcularTotalDeColumnaFloat(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumnaFloat(pd);
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar.
		/// </summary>
		/// <param name="nombre">nombre de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public double CalcularTotalDeColumnaDouble(string nombre)
		{
			return mImpl.CalcularTotalDeColumnaDouble(nombre);
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar.
		/// </summary>
		/// <param name="pd">descriptor de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public double CalcularTotalDeColumnaDouble(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumnaDouble(pd);
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar.
		/// </summary>
		/// <param name="nombre">nombre de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public decimal CalcularTotalDeColumnaDecimal(string nombre)
		{
			return mImpl.CalcularTotalDeColumnaDecimal(nombre);
		}

		/// <summary>
		/// Calcula el totalizador de la columna a totalizar.
		/// </summary>
		/// <param name="pd">descriptor de la columna a totalizar</param>
		/// <returns>el palor totalizado</returns>
		public decimal CalcularTotalDeColumnaDecimal(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumnaDecimal(pd);
		}
		#endregion Métodos
		#endregion Columnas totalizables

		#region Columnas visibles
		#region Métodos
		/// <summary>
		/// Agregar la columna como visible a la lista de columnas visibles.
		/// </summary>
		/// <param name="nombreColumna">Nombre de la columna.</param>
		public void ColumnaMostrar(string nombreColumna)
		{
			mImpl.ColumnaMostrar(nombreColumna);
		}

		/// <summary>
		/// Agregar la columna como visible a la lista de columnas visibles.
		/// </summary>
		/// <param name="pdColumna">Column a mostrar.</param>
		public void ColumnaMostrar(PropertyDescriptor pdColumna)
		{
			mImpl.ColumnaMostrar(pdColumna);
		}

		/// <summary>
		/// Agregar las columnas como visibles.
		/// </summary>
		/// <param name="columns">Lista de nombres (string) o PropertyDescriptor.</param>
		public void ColumnaMostrarRango(params object[] columns)
		{
			mImpl.ColumnaMostrarRango(columns);
		}

		/// <summary>
		/// Ocultar columna de la lista de columnas visibles.
		/// </summary>
		/// <param name="nombreColumna">Nombre de la columna.</param>
		public void ColumnaOcultar(string nombreColumna)
		{
			mImpl.ColumnaOcultar(nombreColumna);
		}

		/// <summary>
		/// Ocultar columna de la lista de columnas visibles.
		/// </summary>
		/// <param name="pdColumna">Column a ocultar.</param>
		public void ColumnaOcultar(PropertyDescriptor pdColumna)
		{
			mImpl.ColumnaOcultar(pdColumna);
		}

		/// <summary>
		/// Indica si la columna es visible.
		/// </summary>
		/// <param name="nombreColumna">Nombre de la columna.</param>
		/// <returns>Si la columna es visible (true), o no (false)</returns>
		public bool ColumnaVisible(string nombreColumna)
		{
			return mImpl.ColumnaVisible(nombreColumna);
		}

		/// <summary>
		/// Indica si la columna es visible.
		/// </summary>
		/// <param name="pdColumna">Column.</param>
		/// <returns>Si la columna es visible (true), o no (false)</returns>
		public bool ColumnaVisible(PropertyDescriptor pdColumna)
		{
			return mImpl.ColumnaVisible(pdColumna);
		}

		/// <summary>
		/// Agregar todas las columnas definidas como visibles.
		/// </summary>
		public void ColumnaMostrarTodas()
		{
			mImpl.ColumnaMostrarTodas();
		}

		/// <summary>
		/// Ocultar todas las columnas definidas como visibles.
		/// </summary>
		public void ColumnaOcultarTodas()
		{
			mImpl.ColumnaOcultarTodas();
		}

		/// <summary>
		/// Este método permite agregar columnas a la colección que sean de agregados propiedades de
		/// una propiedad de T.
		/// </summary>
		/// <param name="propLocal">Propiedad de T que tiene la entidad cuyos datos deben profundizarse</param>
		/// <param name="propDestino">Propiedad objetivo de la entidad a la que se accede desde T y es
		/// directamente agregada.</param>
		/// <returns></returns>
		public PropertyDescriptorInterior Profundizar(string propLocal, string propDestino)
		{
			return Profundizar(propLocal, propDestino, null);
		}

		/// <summary>
		/// Este método permite agregar columnas a la colección que sean de agregados propiedades de
		/// una propiedad de T.
		/// </summary>
		/// <param name="propLocal">Propiedad de T que tiene la entidad cuyos datos deben profundizarse</param>
		/// <param name="propDestino">Propiedad objetivo de la entidad a la que se accede desde T y es
		/// directamente agregada.</param>
		/// <param name="tituloColumna">Titulo que debe mostrarse en la columna en vez de la propDestino.</param>
		/// <returns></returns>
		public PropertyDescriptorInterior Profundizar(string propLocal, string propDestino, string tituloColumna)
		{
			// Throws or returns according to ObtenerPropertyDescriptor when propLocal is not a
			// property of T.
			PropertyDescriptor pd = PropertyDescriptorInterior.ObtenerPropertyDescriptor(typeof(T), propLocal);

			// The returned descriptor is not added to the visible columns; the caller must pass it
			// to ColumnaMostrar.
			return new PropertyDescriptorInterior(pd, propDestino, null, tituloColumna);
		}
		#endregion Métodos
		#endregion Columnas visibles
		#endregion Manejo de visualización de columnas

		#region ITypedList Members
		/// <summary>
		/// Método ITypedList. Sirve a DataGrid para saber cuales columnas mostrar.
		/// </summary>
		/// <param name="listAccessors"></param>
		/// <returns></returns>
		public System.ComponentModel.PropertyDescriptorCollection GetItemProperties(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			return mImpl.GetItemProperties(listAccessors);
		}

		/// <summary>
		/// Método ITypedList. Sirve a DataGrid.
		/// </summary>
		/// <param name="listAccessors"></param>
		/// <returns></returns>
		public string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// The grid gets the title as the list name, whatever accessors it passes.
			return this.Titulo;
		}
		#endregion ITypedList Members
	}

	/// <summary>
	/// Argumentos de evento de colección cargada.
	/// </summary>
	public class CargaEventArgs : EventArgs 
	{
		/// <devdoc>
		///     Indica si la carga se realizará en forma asincrona.
		/// </devdoc>
		public readonly bool Asincronamente;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="asincronamente">La carga se producirá de manera asincrona.</param>
		public CargaEventArgs(bool asincronamente) : base()
		{
			Asincronamente = asincronamente;
		}
	}
}
