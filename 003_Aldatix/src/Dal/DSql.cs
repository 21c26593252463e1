/*
 * Adapts the shared DBd data access to SQL Server through SqlClient. It overrides how a field name
 * becomes a named "@" parameter and how AddParameter creates a typed SqlParameter, and maps each
 * .NET property type to a SqlDbType following the same rules as the Jet mapping, with SQL Server
 * types.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Aldatix.Dal
{
	class DSql : DBd
	{
		public DSql( System.Type vClaseDelObjeto )
			: base( vClaseDelObjeto )
		{
		}
		#region Métodos protected override
		protected override string ParameterEnCommand( string fieldName )
		{
			// A table-qualified name loses its prefix: "Clientes.Nombre" becomes "@Nombre".
			int i = fieldName.IndexOf( "." );
			if ( i > -1 )
			{
				fieldName = fieldName.Substring( i + 1 );
			}
			return "@" + fieldName;
		}
		protected override void AddParameter( DbCommand cmd, string nombre, System.Type tipo )
		{
			((SqlCommand)( cmd )).Parameters.Add( nombre, ToDBType( tipo ) );
		}
		#endregion
		#region Tipos de datos
		public SqlDbType ToDBType( System.Type t )
		{
			if ( t == null )
			{
				throw new System.ArgumentNullException( "t" );
			}
			if ( t.IsGenericType && t.Name.StartsWith( "Nullable" ) )
			{
				// Nullable<T> is unwrapped first, so DateTime? maps as DateTime.
				t = t.GetGenericArguments()[0];
			}
			if ( t.IsSubclassOf( typeof( Negocio.EIdBase ) ) )
			{
				return SqlDbType.BigInt;
			}
			else if ( t.IsSubclassOf( typeof( Negocio.ESinClaveBase ) ) )
			{
				return ToDBType( InspectorDeAtributos.CrearInspector( t ).PropiedadClave.PropertyType );
			}
			else if ( t.IsEnum )
			{
				return SqlDbType.BigInt;
			}
			else if ( t == typeof( string ) )
			{
				return SqlDbType.NVarChar;
			}
			else if ( t == typeof( int ) )
			{
				return SqlDbType.BigInt;
			}
			else if ( t == typeof( System.DateTime ) )
			{
				return SqlDbType.DateTime;
			}
			else if ( t == typeof( decimal ) )
			{
				return SqlDbType.Money;
			}
			else if ( ( t == typeof( double ) || t == typeof( float ) ) )
			{
				// Both double and float map to Float.
				return SqlDbType.Float;
			}
			else if ( t == typeof( bool ) )
			{
				return SqlDbType.Bit;
			}
			else if ( t == typeof( System.Drawing.Color ) )
			{
				return SqlDbType.BigInt;
			}
			// Unmapped types throw an ArgumentException naming "SQL Server" and the type.
			throw new System.ArgumentException( string.Format( Negocio.Properties.Cadenas.ErrToDBTypeFaltaType, "SQL Server", t.Name ), "t" );
		}
		#endregion
	}
}
