using System;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Aldatix.Negocio.Vistas
{
	/// <summary>
	/// Contiene una lista de objetos <see cref="Columna"/>.
	/// </summary>
	/// <seealso cref="Columna"/>
	public class ColumnasColeccion : Collection<Columna>
	{
		/// <summary>Clase base de los argumentos de los eventos de cambios en las columnas</summary>
		public class ColumnaEventArgs : EventArgs
		{
			/// <summary>Posición (basada en cero) de la columna que origina el evento</summary>
			public readonly int Index;
			/// <summary>Constructor interno</summary>
			/// <param name="index">Posición de la columna</param>
			public ColumnaEventArgs( int index )
			{
				Index = index;
			}
		}
		#region Campos
		/// <summary>
		/// Used to build a column from a property name in Insert and to list every property in
		/// MostrarTodas.
		/// </summary>
		private readonly Type TipoComponentes;
		#endregion

		/// <summary>Se crea la colección con la lista de propiedades del tipo indicado</summary>
		/// <param name="tipo">Tipo de los elementos de la lista</param>
		public ColumnasColeccion( Type tipo ) : base()
		{
			TipoComponentes = tipo;
		}

		#region Eventos (ColumnaAgregada, ColumnaMovida, ColumnaEliminada)
		/// <summary>Evento lanzado cuando se inserta una columna en la colección</summary>
		public event EventHandler<ColumnaEventArgs> ColumnaAgregada;
		private void OnColumnaAgregada( int index )
		{
			if ( ColumnaAgregada != null )
			{
				ColumnaAgregada( this, new ColumnaEventArgs( index ) );
			}
		}
		/// <summary>Evento lanzado cuando se mueve una columna dentro de la colección</summary>
		public event EventHandler<ColumnaEventArgs> ColumnaMovida;
		private void OnColumnaMovida( int index )
		{
			if ( ColumnaMovida != null )
			{
				ColumnaMovida( this, new ColumnaEventArgs( index ) );
			}
		}
		/// <summary>Evento lanzado cuando se elimina una columna de la colección</summary>
		public event EventHandler<ColumnaEventArgs> ColumnaEliminada;
		private void OnColumnaEliminada( int index )
		{
			if ( ColumnaEliminada != null )
			{
				ColumnaEliminada( this, new ColumnaEventArgs( index ) );
			}
		}
		#endregion
		#region Métodos modificadores de los elementos de la lista
		/// <summary>
		/// Añade una columna al final de la lista. Llama al método Insert con el 'count' de esta colección como
		/// parámetro "index".
		/// </summary>
		/// <param name="nombre">Nombre de la propiedad que muestra la columna</param>
		/// <returns>La nueva columna</returns>
		public Columna Add( string nombre )
		{
			return ( Insert( Count, nombre ) );
		}
		/// <summary>
		/// Añade una columna al final de la lista. Llama al método Insert con el 'count' de esta colección como
		/// parámetro "index".
		/// </summary>
		/// <param name="pd">Propiedad que muestra la columna</param>
		/// <returns>La nueva columna</returns>
		public Columna Add( PropertyDescriptor pd )
		{
			return ( Insert( Count, pd ) );
		}
		/// <summary>
		/// Añade una lista de columnas al final de la lista de parámetros indicado. Es la versión de nombres de propiedad.
		/// </summary>
		/// <param name="lista">Lista de parámetros con los nombres de las columnas</param>
		public void AddRange( string[] lista )
		{
			foreach ( string nombre in lista )
			{
				Add( nombre );
			}
		}
		/// <summary>
		/// Añade una lista de columnas al final de la lista de parámetros indicado. Es la versión de descriptores de propiedad.
		/// </summary>
		/// <param name="lista">Lista de parámetros con las propiedades de las columnas</param>
		public void AddRange( PropertyDescriptor[] lista )
		{
			foreach ( PropertyDescriptor pd in lista )
			{
				Add( pd );
			}
		}
		/// <summary>
		/// Añade una lista de columnas al final de la lista de parámetros indicado. Es la versión NO GENERICA.
		/// </summary>
		/// <param name="lista">Lista de parámetros de objetos indeterminados, que tendrán que ser cadenas, PropertyDescriptor o columnas.</param>
		public void AddRange( object[] lista )
		{
			foreach ( object o in lista )
			{
				PropertyDescriptor pd = o as PropertyDescriptor;
				if ( pd != null )
				{
					Add( pd );
					continue;
				}
				Columna col = o as Columna;
				if ( col != null )
				{
					// Existing Columna objects go in unchanged; InsertItem still rejects
					// duplicates.
					base.Add( col );
					continue;
				}
				// Anything that is neither a descriptor nor a column is cast to string, so other
				// types throw InvalidCastException.
				Add( (string)o );
			}
		}
		/// <summary>
		/// Añade una lista de columnas al final de la lista de parámetros indicado. Sólo acepta columnas configuradas.
		/// </summary>
		/// <param name="lista">Lista de columnas.</param>
		public void AddRange( Columna[] lista )
		{
			foreach ( Columna c in lista )
			{
				base.Add( c );
			}
		}
		/// <summary>
		/// Inserta en el lugar indicado una nueva columna. El método Add lo utiliza.
		/// </summary>
		/// <param name="index">Posición en la que insertar, basada en cero</param>
		/// <param name="nombre">Nombre de la propiedad que muestra la columna creada</param>
		/// <returns>La columna creada</returns>
		public Columna Insert( int index, string nombre )
		{
			Columna c = new Columna( TipoComponentes, nombre );
			base.Insert( index, c );
			return c;
		}
		/// <summary>
		/// Inserta en el lugar indicado una nueva columna. El método Add lo utiliza.
		/// </summary>
		/// <param name="index">Posición en la que insertar, basada en cero</param>
		/// <param name="pd">Propiedad que muestra la columna creada</param>
		/// <returns>La columna creada</returns>
		public Columna Insert( int index, PropertyDescriptor pd )
		{
			Columna c = new Columna( pd );
			base.Insert( index, c );
			return c;
		}
		protected override void InsertItem( int index, Columna item )
		{
			// Contains(Columna) is the Collection<T> overload, which compares with Equals, not
			// with the property name.
			if ( Contains( item ) )
			{
				// Duplicates are refused whichever Add, Insert or AddRange overload is used, since
				// they all go through here.
				throw new Exception( "Esa propiedad ya se está mostrando en esta vista." );
			}
			base.InsertItem( index, item );
			OnColumnaAgregada( index );
		}
		protected override void SetItem( int index, Columna item )
		{
			// Writing the same column back to its own slot is allowed; any other column that is
			// already present throws.
			if ( item != this[index] && Contains( item ) )
			{
				throw new Exception( "Esa propiedad ya se está mostrando en esta vista." );
			}
			base.SetItem( index, item );
			// A replacement raises ColumnaAgregada with the index, the same event that an
			// insertion raises.
			OnColumnaAgregada( index );
		}
		/// <summary>
		/// Intercambia las dos columas de las posiciones indicadas.
		/// </summary>
		/// <param name="index1">Posición de una columna.</param>
		/// <param name="index2">Posición de la otra columna.</param>
		public void Intercambiar( int index1, int index2 )
		{
			// Both indexes are checked before anything changes, so a bad index leaves the order
			// untouched.
			if ( index1 >= Count || index1 < 0 )
			{
				throw new ArgumentOutOfRangeException( "index1" );
			}
			if ( index2 >= Count || index2 < 0 )
			{
				throw new ArgumentOutOfRangeException( "index2" );
			}
			if ( index1 == index2 )
			{
				return;
			}
			Columna col1 = this[index1];
			// base.SetItem skips the duplicate check and the event of SetItem, which would fail
			// while one column briefly appears twice.
			base.SetItem( index1, this[index2] );
			base.SetItem( index2, col1 );
			// A single ColumnaMovida is raised, carrying only index1; listeners must work out the
			// other position themselves.
			OnColumnaMovida( index1 );
		}

		/// <summary>
		///  Elimina la primera aparición de la propiedad indicada de la colección de columnas.
		///  Es la versión que acepta el nombre de la propiedad.
		/// </summary>
		/// <param name="nombre">Nombre de la propiedad</param>
		public void Remove( string nombre )
		{
			// The loop returns straight after the removal, so the enumerator is never advanced
			// over a changed collection.
			foreach ( Columna col in this )
			{
				if ( col.Propiedad.Name == nombre )
				{
					base.Remove( col );
					return;
				}
			}
		}
		/// <summary>
		/// Elimina la propiedad indicada de la colección de columnas. Sólo elimina la primera aparición que encuentra.
		/// </summary>
		/// <param name="pd">Propiedad a eliminar</param>
		public void Remove( PropertyDescriptor pd )
		{
			foreach ( Columna col in this )
			{
				// Here the property descriptors are compared with Equals, while
				// Contains(PropertyDescriptor) compares by name.
				if ( col.Propiedad.Equals( pd ) )
				{
					base.Remove( col );
					return;
				}
			}
		}
		/// <summary>
		/// Elimina las propiedades de la lista indicada. Es la versión de nombres de propiedad.
		/// </summary>
		/// <param name="lista">Lista de propiedades a eliminar</param>
		public void RemoveRange( string[] lista )
		{
			foreach ( string nombre in lista )
			{
				// Names with no matching column are ignored without any error.
				Remove( nombre );
			}
		}
		/// <summary>
		/// Elimina las propiedades de la lista indicada. Es la versión de descriptores de propiedad.
		/// </summary>
		/// <param name="lista">Lista de propiedades a eliminar</param>
		public void RemoveRange( PropertyDescriptor[] lista )
		{
			foreach ( PropertyDescriptor pd in lista )
			{
				Remove( pd );
			}
		}
		/// <summary>
		/// Elimina las columnas de la lista indicada. Es la versión de columnas.
		/// </summary>
		/// <param name="lista">Lista de columnas a eliminar</param>
		public void RemoveRange( Columna[] lista )
		{
			foreach ( Columna col in lista )
			{
				base.Remove( col );
			}
		}
		/// <summary>
		/// Elimina las columnas de la lista indicada. Es la (indeseable) versión no genérica.
		/// </summary>
		/// <param name="lista">Lista de objetos a eliminar de cualquier rango</param>
		public void RemoveRange( object[] lista )
		{
			foreach ( object o in lista )
			{
				PropertyDescriptor pd = o as PropertyDescriptor;
				if ( pd != null )
				{
					Remove( pd );
					continue;
				}
				Columna col = o as Columna;
				if ( col != null )
				{
					base.Remove( col );
					continue;
				}
				// Any object that is neither a descriptor nor a column is cast to string, so other
				// types throw InvalidCastException.
				Remove( (string)o );
			}
		}
		protected override void RemoveItem( int index )
		{
			base.RemoveItem( index );
			// The event is raised after the removal, so the index now points at the column that
			// moved into that place, if any.
			OnColumnaEliminada( index );
		}
		#endregion

		#region Métodos consultores de los elementos de la lista
		/// <summary>
		/// Devuelve si la propiedad indicada se está mostrando en la vista
		/// </summary>
		/// <param name="pd">Propiedad a buscar</param>
		/// <returns>true si la propiedad está en la lista de columnas</returns>
		public bool Contains( PropertyDescriptor pd )
		{
			return ( Contains( pd.Name ) );
		}
		/// <summary>
		/// Devuelve si la propiedad indicada se está mostrando en la vista. Es la versión no generica,
		/// que acepta el nombre de la propiedad en lugar del PropertyDescriptor.
		/// </summary>
		/// <param name="nombre">Nombre de la propiedad</param>
		/// <returns>true si la propiedad está en la lista de columnas</returns>
		public bool Contains( string nombre )
		{
			// The search is by property name and stops at the first match.
			return( ObtenerColumna( nombre ) != null );
		}
		/// <summary>
		/// Devuelve la columna primera que tenga la propiedad indicada
		/// </summary>
		/// <param name="nombre">Nombre de la propiedad por la que se está ordenando</param>
		/// <returns>La columna o null si no se está ordenando por esa propiedad</returns>
		public Columna ObtenerColumna( string nombre )
		{
			foreach ( Columna col in this )
			{
				if ( col.Propiedad.Name == nombre )
				{
					return ( col );
				}
			}
			return ( null );
		}
		/// <summary>
		/// Devuelve la columna primera que tenga la propiedad indicada
		/// </summary>
		/// <param name="pd">Propiedad por la que se está ordenando</param>
		/// <returns>La columna o null si no se está ordenando por esa propiedad</returns>
		public Columna ObtenerColumna( PropertyDescriptor pd )
		{
			return ( ObtenerColumna( pd.Name ) );
		}
		#endregion

		#region Métodos que utilizamos para parchear la clase InterioresGrid
		/// <summary>
		/// Incluye todas las propiedades interiores de la propiedad indicada en la colección de columnas.
		/// </summary>
		/// <param name="pd">Propiedad cuyas propiedades interiores se muestran</param>
		public void MostrarTodas( PropertyDescriptor pd )
		{
			foreach ( PropertyDescriptor pdTodas in PropertyDescriptorInterior.ObtenerPropertyDescriptorCollection( pd ) )
			{
				// Add throws when a column is already shown, so calling this twice for the same
				// property fails partway, with some columns added.
				Add( pdTodas );
			}
		}
		/// <summary>
		/// Incluye todas las propiedades del tipo de la vista (o sea, todas las propiedades devueltas por
		/// el descriptor de propiedades) en la colección de columnas.
		/// </summary>
		public void MostrarTodas()
		{
			foreach ( PropertyDescriptor pdTodas in PropertyDescriptorInterior.ObtenerPropertyDescriptorCollection( TipoComponentes ) )
			{
				// Throws for the same reason when some property of the type is already shown as a
				// column.
				Add( pdTodas );
			}
		}
		/// <summary>
		/// Elimina todas las columnas de la colección.
		/// </summary>
		public void OcultarTodas()
		{
			// Removing from index 0 raises ColumnaEliminada(0) for every column, one at a time.
			while ( Count > 0 )
			{
				RemoveAt( 0 );
			}
		}
		#endregion
	}
}
