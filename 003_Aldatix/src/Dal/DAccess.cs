/*
 * Adapts the shared DBd data access to an OLE DB connection for the Jet engine. In SQL text each
 * parameter is a positional "?", while the command names it by the plain field name and types it
 * through ToDBType. SePuedeRecuperarAutonumericoAlInsertar reports false, and RecuperarNuevoId
 * reads the new key with a separate SELECT @@IDENTITY on the same connection. The nested
 * translator writes boolean and date literals in Jet syntax.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Globalization;
using Aldatix.Negocio;

namespace Aldatix.Dal
{
	internal class DAccess : DBd
	{
		public DAccess( Type vClaseDelObjeto )
			: base( vClaseDelObjeto )
		{
			mTraductor = new TraductorFiltroToSqlAccess();
		}
		#region Métodos protected override
		protected override string ParameterEnCommand( string fieldName )
		{
			return fieldName;
		}
		protected override string ParameterEnConsulta( string fieldName )
		{
			// OLE DB parameters are positional, so the order in which parameters are added must
			// match the order of the "?" marks in the query.
			return "?";
		}

		protected override void AddParameter( DbCommand cmd, string nombre, Type tipo )
		{
			((OleDbCommand)( cmd )).Parameters.Add( nombre, ToDBType( tipo ) );
		}

		protected override bool SePuedeRecuperarAutonumericoAlInsertar
		{
			get
			{
				return false;
			}
		}

		protected override object RecuperarNuevoId( DbConnection cn )
		{
			OleDbCommand cmd = cn.CreateCommand() as OleDbCommand;
			// When an explicit transaction is open, the command joins it so the scalar runs on the
			// same connection and transaction as the insert.
			if ( AmbitoTransa.HayTransaExplicita )
			{
				cmd.Transaction = AmbitoTransa.Actual.TransaccionInterna as OleDbTransaction;
			}
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = "SELECT @@IDENTITY";
			return cmd.ExecuteScalar();
		}
		#endregion
		#region Tipos de datos
		public OleDbType ToDBType( Type t )
		{
			if ( t == null )
			{
				throw new ArgumentNullException( "t" );
			}
			// Nullable<T> is unwrapped first, so int? maps exactly as int does.
			if ( t.IsGenericType && t.Name.StartsWith( "Nullable" ) )
			{
				t = t.GetGenericArguments()[0];
			}
			if ( t.IsSubclassOf( typeof( EIdBase ) ) )
			{
				return OleDbType.BigInt;
			}
			else if ( t.IsSubclassOf( typeof( ESinClaveBase ) ) )
			{
				// Recurses on the type of the entity's key property; a key of type int ends as
				// BigInt.
				return ToDBType( InspectorDeAtributos.CrearInspector( t ).PropiedadClave.PropertyType );
			}
			else if ( t.IsEnum )
			{
				return OleDbType.BigInt;
			}
			else if ( t == typeof( string ) )
			{
				return OleDbType.BSTR;
			}
			else if ( t == typeof( int ) )
			{
				return OleDbType.BigInt;
			}
			else if ( t == typeof( System.DateTime ) )
			{
				return OleDbType.Date;
			}
			else if ( t == typeof( decimal ) )
			{
				return OleDbType.Currency;
			}
			else if ( t == typeof( float ) )
			{
				return OleDbType.Single;
			}
			else if ( t == typeof( double ) )
			{
				return OleDbType.Double;
			}
			else if ( t == typeof( bool ) )
			{
				return OleDbType.Boolean;
			}
			else if ( t == typeof( System.Drawing.Color ) )
			{
				return OleDbType.BigInt;
			}
			// Types with no branch, such as long or byte[], throw an ArgumentException naming
			// "Jet" and the type.
			throw new ArgumentException( string.Format( Aldatix.Negocio.Properties.Cadenas.ErrToDBTypeFaltaType, "Jet", t.Name ), "t" );
		}
		#endregion
		#region Clase Traductor Propio de Access
		class TraductorFiltroToSqlAccess : TraductorFiltroToSql
		{
			public override string ToSql( bool value )
			{
				if ( !value )
				{
					return "FALSE";
				}
				return "TRUE";
			}

			public override String ToSql( DateTime fecha )
			{
				// The en-US culture fixes month-first order in the literal whatever the thread's
				// current culture is.
				CultureInfo cultura = new CultureInfo( "en-US" );
				return string.Format( "#{0}#", fecha.ToString( cultura ) );
			}
		}
		#endregion
	}
}
