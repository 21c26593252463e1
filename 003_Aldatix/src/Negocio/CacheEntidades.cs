using System;
using System.Collections.Generic;
using Aldatix;
using Aldatix.Negocio.Colecciones;
using Aldatix.Dal;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Sigleton que representa la cache de las entidades. Limita el número
	/// de instancias de cada tipo de ESinClaveBase. Estas instancias se guardan
	/// en EColeccion&lt;T&gt; que deriva de IEColeccion.
	/// </summary>
	/// <remarks>
	/// Aquí tenemos un Dictionary plano indexado por el tipo de entidad.
	/// Cada entidad a su colección sin jerarquías deficientes.
	/// </remarks>
	internal class CacheEntidades
	{
		// Aquí tenemos un Dictionary plano indexado por el tipo de entidad.
		// Cada entidad a su colección sin jerarquías deficientes.
		Dictionary<Type, IEColeccion> dic = new Dictionary<Type, IEColeccion>();

		/// <summary>
		/// Acceso a la instancia única de esta clase.
		/// </summary>
		public static readonly CacheEntidades Actual = new CacheEntidades();

		/// <summary>
		/// Set only while a full load runs; AgregarInstancia returns early while it is true, so
		/// entities created during Cargar are not added back into the collection that is being
		/// filled.
		/// </summary>
		private bool mCreandoCacheCompleta;

		/// <summary>
		/// Devuelve true si la cache ya ha sido cargada para un tipo de colección
		/// concreto. Si ya se cargó, no es necesario recargarlo de nuevo.
		/// </summary>
		private bool ExisteCache(Type tipo)
		{
			return dic.ContainsKey(tipo);
		}

		/// <summary>
		/// Agrega una colección a la cache de entidades.
		/// </summary>
		private void AgregarColeccion(Type tipo, IEColeccion col)
		{
			dic[tipo] = col;
		}

		/// <summary>
		/// Busca la cache para un tipo, si no está cargada, la crea.
		/// </summary>
		private IEColeccion BuscarOCrearCache(Type tipo)
		{
			if (tipo == null)
			{
				throw new ArgumentNullException("tipo");
			}

			if (!ExisteCache(tipo))
			{
				// The first lookup for a type creates its collection and, for full caching, loads
				// it from storage before answering.
				return CrearCache(tipo);
			}
			else
			{
				return dic[tipo];
			}
		}

		/// <summary>
		/// Carga la cache de entidades para un tipo dado.
		/// </summary>
		/// <param name="tipo">Tipo a cargar la cache.</param>
		private IEColeccion CrearCache(Type tipo)
		{
			// The collection type is built at run time from the entity type, so each entity type
			// gets its own EColeccion of that exact type.
			Type tipoEColeccion = typeof(EColeccion<>).MakeGenericType(tipo);
			IEColeccion coleccion = (IEColeccion)Activator.CreateInstance(tipoEColeccion);

			// Si es cacheable, cargo la colección completa en la cache.
			if (InspectorDeAtributos.EsCacheableEntidad(tipo) == TipoCache.Completa)
			{
				// The finally clears the flag even when Cargar throws; otherwise every later
				// AgregarInstancia call would be silently ignored.
				try
				{
					mCreandoCacheCompleta = true;
					coleccion.Cargar();
				}
				finally
				{
					mCreandoCacheCompleta = false;
				}
			}

			// The collection is registered only after loading, so a load that throws leaves no
			// entry and the next lookup tries again.
			AgregarColeccion(tipo, coleccion);

			return coleccion;
		}

		/// <summary>
		/// Busca una instancia en la caché, usando la clave primaria.
		/// </summary>
		/// <param name="tipo">Tipo de la entidad en la cache.</param>
		/// <param name="clave">Clave primaria a buscar.</param>
		/// <returns>La entidad correspondiente a la instancia en la cache.</returns>
		public ESinClaveBase BuscarInstancia(Type tipo, object clave)
		{
			// Key lookup reduces to a property lookup on the property the inspector reports as the
			// primary key.
			string nombrePropClave = InspectorDeAtributos.CrearInspector(tipo).PropiedadClave.Name;
			return BuscarInstancia(tipo, nombrePropClave, clave);
		}

		/// <summary>
		/// Busca una instancia en la cache, usando comparando una propiedad.
		/// </summary>
		/// <param name="tipo">Tipo de la entidad en la cache.</param>
		/// <param name="nombreProp">Propiedad donde buscar.</param>
		/// <param name="valor">Valor a comparar.</param>
		/// <returns>La entidad correspondiente a la instancia en la cache</returns>
		public ESinClaveBase BuscarInstancia(Type tipo, string nombreProp, object valor)
		{
			IEColeccion col = BuscarOCrearCache(tipo);
			if (col == null)
			{
				return null;
			}
			else
			{
				int pos = col.Find(nombreProp, valor);
				return pos >= 0 ? (ESinClaveBase)col[pos] : null;
			}
		}

		/// <summary>
		/// Busca una instancia en la cache.
		/// </summary>
		/// <param name="tipo">Tipo de entidad buscar.</param>
		/// <param name="nombresProp">Lista de propiedades que coincidir con valores.</param>
		/// <param name="valores">Lista de valores a coincidir.</param>
		/// <returns>La instancia que coincide con los criterios de búsqueda, o null si no se encuentra.</returns>
		public ESinClaveBase BuscarInstancia(Type tipo, string[] nombresProp, object[] valores)
		{
			// A null or empty list of names is reported as ArgumentNullException in both cases.
			if (nombresProp == null || nombresProp.Length == 0)
			{
				throw new ArgumentNullException("nombresProp");
			}
			if (valores == null)
			{
				throw new ArgumentNullException("valores");
			}
			if (nombresProp.Length != valores.Length)
			{
				throw new ArgumentException("Debe proporcionar tantos valores como nombres de propiedades.", "valores");
			}
			// A single pair is passed to the collection's own Find rather than scanned here.
			if (nombresProp.Length == 1)
			{
				return BuscarInstancia(tipo, nombresProp[0], valores[0]);
			}

			IEColeccion col = BuscarOCrearCache(tipo);
			if (col == null)
			{
				return null;
			}
			
			// Linear scan; the first instance whose values all match under object.Equals wins, so
			// null matches only null and a boxed int never equals a boxed long.
			foreach (ESinClaveBase inst in col)
			{
				bool coincide = true;
				for (int i = 0; i < nombresProp.Length; i++)
				{
					object valorBuscado = inst.GetPropertyValue(nombresProp[i]);
					object valorActual = valores[i];
					if (!object.Equals(valorBuscado, valorActual))
					{
						coincide = false;
						break;
					}
				}
				if (coincide)
				{
					return inst;
				}
			}
			return null;
		}

		/// <summary>
		/// Agrega una instancia en la caché.
		/// </summary>
		/// <param name="e">Instancia a cachear.</param>
		public void AgregarInstancia(ESinClaveBase e)
		{
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}
			
			// Si se está cargando la cache, no es necesario retroagregar las cosas.
			if (mCreandoCacheCompleta)
				return;

			IEColeccion col = BuscarOCrearCache(e.GetType());
			if (col == null)
			{
				throw new NullReferenceException(string.Format("No se ha inicializado la caché para el tipo {0}.", e.GetType().Name));
			}

			// No se acepta duplicados. Si no detectamos la clave, usamos la referencia.
			if (col.Contains(e))
			{
				col.Remove(e);
			}

			col.Add(e);
		}

		/// <summary>
		/// Invalida la cache para el tipo de entidad, lo que causará que se recargue
		/// en la próxima petición.
		/// </summary>
		/// <param name="tipo">Tipo de entidad (debe ser un tipo derivado de ESinClaveBase).</param>
		public void InvalidarCache(Type tipo)
		{
			// Removing the entry is enough: the next BuscarOCrearCache call rebuilds and, when
			// needed, reloads the collection.
			dic.Remove(tipo);
		}
	}
}
