using System;
using System.Collections.Generic;
using Aldatix.Negocio.Colecciones;
using Aldatix.Negocio.Properties;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Fabrica que mapea los tipos de las entidades a los tipos de las fichas que las manejan.
	/// </summary>
	public abstract class FabrFBase
	{
		/// <summary>
		/// Single process-wide instance with no locking; it must be assigned before any read of
		/// Actual.
		/// </summary>
		static FabrFBase mActual;
		
		/// <summary>
		/// Fabrica de creación de fichas por defecto.
		/// </summary>
		public static FabrFBase Actual
		{
			get
			{
				// Reading before assignment fails loudly rather than returning null.
				if (mActual == null)
					throw new ClaseNoInicializadaException("FabrFBase");
				return mActual;
			}
			set
			{
				mActual = value;
			}
		}

		/// <summary>
		/// Dice como crear un objeto del tipo especificado en el parámetro
		/// <paramref name="te"/>.
		/// </summary>
		/// <param name="te">
		/// Especifica el tipo de objeto que se desea crear.
		/// </param>
		/// <param name="tf">
		/// Especifica el tipo de ficha que sabe como crear al objeto que especifica
		/// <paramref name="te"/>.
		/// </param>
		/// <exception cref="ArgumentException">
		/// La entidad en cuestión no es del tipo común.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// Ya hay un tipo que se ha mapeado.
		/// </exception>
		protected void AgregarMapeo(Type te, Type tf)
		{
			AgregarMapeo(te, tf, false);
		}
		
		/// <summary>
		/// Dice como crear un objeto del tipo especificado en el parámetro
		/// <paramref name="te"/>.
		/// </summary>
		/// <param name="te">
		/// Especifica el tipo de objeto que se desea crear.
		/// </param>
		/// <param name="tf">
		/// Especifica el tipo de ficha que sabe como crear al objeto que especifica
		/// <paramref name="te"/>.
		/// </param>
		/// <param name="sobreescribir">
		/// El nuevo elemento sobreescribe al anterior.
		/// </param>
		/// <exception cref="ArgumentException">
		/// La entidad en cuestión no es del tipo común.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// Ya hay un tipo que se ha mapeado cuando <paramref name="sobreescribir"/>
		/// es <see langword="false"/>.
		/// </exception>
		protected void AgregarMapeo(Type te, Type tf, bool sobreescribir)
		{
			if (te == null)
				throw new ArgumentNullException("te");
			if (!te.IsClass)
				throw new ArgumentException(Cadenas.ErrArgumentoNoType, "te");
			if (tf == null)
				throw new ArgumentNullException("tf");
			if (!tf.IsClass)
				throw new ArgumentException(Cadenas.ErrArgumentoNoType, "tf");
			// Checked on tf only, so te may be any class.
			if (!typeof(IFichaEntidad).IsAssignableFrom(tf))
				throw new ArgumentException(string.Format(Cadenas.ErrArgumentoNoSubtipoDeIFichaEntidad, tf.Name), "tf");
			// One ficha type may serve several entity types only if it implements
			// IFichaMultiEntidad, because it then needs the entity type to create new objects.
			if (mapeo.ContainsValue(tf) && !typeof(IFichaMultiEntidad).IsAssignableFrom(tf))
				throw new ArgumentException(string.Format(Cadenas.ErrArgumentoNoSubtipoDeIFichaMultiEntidad, tf.Name), "tf");
			if (mapeo.ContainsKey(te))
			{
				// Removed first because Dictionary.Add would throw on an existing key.
				if (sobreescribir)
					mapeo.Remove(te);
				else
					throw new InvalidOperationException(
						string.Format(Cadenas.ErrFabrFEntidadDuplicada, te.Name, tf.Name));
			}
			mapeo.Add(te, tf);
		}
		
		/// <summary>
		/// Copia todos los mapeos de la fabrica dada en esta fabrica.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// No se puede sobreescribir algun mapeo.
		/// </exception>
		public void AgregarOtraFabrica(FabrFBase fabrF)
		{
			// Uses non-overwriting registration, so any entity already mapped here throws,
			// possibly after earlier pairs were already added.
			foreach (KeyValuePair<Type, Type> par in fabrF.mapeo)
				AgregarMapeo(par.Key, par.Value);
		}

		/// <summary>
		/// Crea una ficha para el tipo indicado.
		/// </summary>
		/// <returns>
		/// Ficha si encuentra el tipo, nulo si no.
		/// </returns>
		protected IFichaEntidad ObtenerF(Type oClaseDelObjeto)
		{
			// Lookup is by exact type; a subclass of a mapped entity type finds no ficha and
			// yields null.
			if (mapeo.ContainsKey(oClaseDelObjeto))
			{
				Type tf = mapeo[oClaseDelObjeto];
				// The ficha type needs a public parameterless constructor, or CreateInstance
				// throws.
				return (IFichaEntidad) Activator.CreateInstance(tf);
			}
			return null;
		}
		
		/// <summary>
		/// Dice como crear una ficha nueva para el tipo del objeto dado.
		/// </summary>
		/// <remarks>
		/// Si la ficha es de multientidades se le llamará con el tipo del objeto.
		/// </remarks>
		/// <returns>
		/// Ficha si encuentra el tipo, nulo si no.
		/// </returns>
		public IFichaEntidad ObtenerFNuevo(Type oClaseDelObjeto)
		{
			if (oClaseDelObjeto == null)
				throw new ArgumentNullException("oClaseDelObjeto");
			IFichaEntidad f = ObtenerF(oClaseDelObjeto);
			if (f != null)
				ObtenerFNuevoNoCol(f, oClaseDelObjeto);
			return f;
		}
		
		static void ObtenerFNuevoNoCol(IFichaEntidad f, Type oClaseDelObjeto)
		{
			// Multi-entity fichas need the concrete type to know which entity to create.
			IFichaMultiEntidad fme = f as IFichaMultiEntidad;
			if (fme != null)
				fme.CrearNuevo(oClaseDelObjeto);
			else
				f.CrearNuevo();
		}

		/// <summary>
		/// Dice como crear un objeto del tipo de la colección especificada en el parámetro
		/// <paramref name="col"/>.
		/// </summary>
		/// <remarks>
		/// Si la ficha es de colección se le llamará con la colección.
		/// </remarks>
		/// <returns>
		/// Ficha si encuentra el tipo, nulo si no.
		/// </returns>
		public IFichaEntidad ObtenerFNuevo(IEColeccion col)
		{
			if (col == null)
				throw new ArgumentNullException("col");
			// The map is looked up by the collection's component type, not the collection's own
			// type.
			IFichaEntidad f = ObtenerF(col.TipoComponentes);
			if (f != null)
			{
				// Collection-aware fichas create the item within the collection; others create it
				// as a standalone entity.
				IFichaEntidadCol fc = f as IFichaEntidadCol;
				if (fc != null)
					fc.CrearNuevo(col);
				else
					ObtenerFNuevoNoCol(f, col.TipoComponentes);
			}
			return f;
		}

		/// <summary>
		/// Dice como crear una ficha cargada con el objeto que se le dio.
		/// </summary>
		/// <returns>
		/// Ficha si encuentra el tipo, nulo si no.
		/// </returns>
		public IFichaEntidad ObtenerF(object obj)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");
			IFichaEntidad f = ObtenerF(obj.GetType());
			if (f != null)
				f.Cargar(obj);
			return f;
		}

		/// <summary>
		/// Dice como crear una ficha cargada con un objeto en una posición
		/// dentro de una colección.
		/// </summary>
		/// <param name="pos">
		/// Posición dentro de la colección del elemento.
		/// </param>
		/// <returns>
		/// Ficha si encuentra el tipo, nulo si no.
		/// </returns>
		public IFichaEntidad ObtenerF(IColeccionVista col, int pos)
		{
			if (col == null)
				throw new ArgumentNullException("col");
			// Uses the runtime type of the element, so a collection holding mixed subtypes can
			// open different fichas; pos is not range checked here.
			IFichaEntidad f = ObtenerF(col[pos].GetType());
			if (f != null)
			{
				IFichaEntidadCol fc = f as IFichaEntidadCol;
				// Collection-aware fichas receive the collection and position so they can edit in
				// place.
				if (fc != null)
					fc.Cargar(col, pos);
				else
					f.Cargar(col[pos]);
			}
			return f;
		}

		/// <summary>
		/// Dice como crear una ficha para el tipo del objeto dado
		/// que carga la entidad con id igual al indicado en el parámetro <paramref name="id"/>.
		/// </summary>
		/// <returns>
		/// Ficha si encuentra el tipo, nulo si no.
		/// </returns>
		public IFichaEntidadId ObtenerF(Type oClaseDelObjeto, int id)
		{
			if (oClaseDelObjeto == null)
				throw new ArgumentNullException("oClaseDelObjeto");
			// Ids start at 1; zero and negatives are rejected before any ficha is created.
			if (id <= 0)
				throw new ArgumentOutOfRangeException("id", Cadenas.ErrIdMayorCero);
			// A mapped ficha that does not support loading by id is treated like a missing mapping
			// and returns null.
			IFichaEntidadId f = ObtenerF(oClaseDelObjeto) as IFichaEntidadId;
			if (f != null)
				f.Cargar(id);
			return f;
		}
		
		/// <summary>
		/// Colección de mapeos.
		/// </summary>
		private Dictionary<Type, Type> mapeo = new Dictionary<Type, Type>();
	}
}
