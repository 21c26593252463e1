using System;
using System.Collections;
using System.ComponentModel;
using Aldatix.Negocio.Vistas;

namespace Aldatix.Negocio.Vistas
{
	/// <summary>
	/// Esta clase se encargará de centralizar todo el acceso a datos de las vistas.
	/// </summary>
	public abstract class AdaptadorVistasNegocioBase
	{
		/// <summary>
		/// Shared static default that every view uses unless it is replaced.
		/// </summary>
		static public AdaptadorVistasNegocioBase Actual = new AdaptadorVistasAldatixNegocio();
		abstract public bool SoportaFiltradoEnMemoria { get; }
		abstract public bool SoportaOrdenacion { get; }

		abstract public ICollection CargarColeccion( Type t, FiltrosColeccion filtros, ListSortDescriptionCollection listaOrdenaciones );
		abstract public ICollection FiltrarColeccionEnMemoria( ICollection col, FiltrosColeccion filtros );
	}
	/// <summary>
	/// Este adaptador usa las colecciones de Negocio como lógica de acceso a la base de datos.
	/// </summary>
	public class AdaptadorVistasAldatixNegocio : AdaptadorVistasNegocioBase
	{
		public override bool SoportaFiltradoEnMemoria
		{
			get
			{
				// Callers must check this before calling FiltrarColeccionEnMemoria, which throws
				// here.
				return false;
			}
		}

		public override bool SoportaOrdenacion
		{
			get
			{
				return true;
			}
		}
		public override ICollection CargarColeccion( Type t, FiltrosColeccion filtros, ListSortDescriptionCollection listaOrdenaciones )
		{
			// The filters go into the query of a new EColeccion<T>, and the first sort of the list
			// orders it.
			Type tipoColGenerica = typeof( EColeccion<> );
			Type tipoCol;
			IEColeccion coleccion;
			tipoCol = tipoColGenerica.MakeGenericType( new Type[] { t } );
			// EColeccion<T> needs a public parameterless constructor, and T must satisfy its
			// constraints, or CreateInstance throws.
			coleccion = (IEColeccion)Activator.CreateInstance( tipoCol );
			if ( filtros != null && filtros.Count > 0 )
				coleccion.Filtros.Add( filtros );
			coleccion.Cargar();
			if ( listaOrdenaciones != null && listaOrdenaciones.Count > 0 )
				coleccion.ApplySort( listaOrdenaciones[0].PropertyDescriptor, listaOrdenaciones[0].SortDirection );
			return coleccion;
		}
		public override ICollection FiltrarColeccionEnMemoria( ICollection col, FiltrosColeccion filtros )
		{
			throw new NotImplementedException( "Las colecciones de Aldatix.Negocio no soportan filtrado en memoria. Pregunta antes." );
		}
	}
}
