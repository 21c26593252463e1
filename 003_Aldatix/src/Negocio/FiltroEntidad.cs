/*
 * Compares a property's value with one entity, allowing only operators up to Distinto.
 * EvaluarValor uses object.Equals, FormatearValor writes the entity's key value, and Clone copies
 * the name, operator, entity and descriptor.
 */
using System;
using System.ComponentModel;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa un filtro por igualdad sobre una entidad concreta.
	/// </summary>
	public class FiltroEntidad : FiltroSimple
	{
		private ESinClaveBase mEntidad;
		public FiltroEntidad( string vProp, TipoOperador vOper, ESinClaveBase entidad )
			: base( vProp, vOper )
		{
			Entidad = entidad;
			// Any operator after Distinto in TipoOperador throws, so only Igual-style comparisons
			// reach EvaluarValor.
			if ( vOper > TipoOperador.Distinto )
			{
				throw new ArgumentOutOfRangeException( "vOper", Aldatix.Negocio.Properties.Cadenas.ErrFiltroNumeroOpNoValido );
			}
		}
		public FiltroEntidad( PropertyDescriptor pd, TipoOperador vOper, ESinClaveBase entidad )
			: this( pd.Name, vOper, entidad )
		{
			PropertyDescriptor = pd;
		}
		public ESinClaveBase Entidad
		{
			get
			{
				return ( mEntidad );
			}
			set
			{
				mEntidad = value;
			}
		}
		#region Métodos Públicos
		public override object Clone()
		{
			FiltroEntidad cond = new FiltroEntidad( NombrePropiedad, Operador, Entidad );
			cond.PropertyDescriptor = PropertyDescriptor;
			return cond;
		}
		public override bool EvaluarValor( object valor )
		{
			switch ( Operador )
			{
				case TipoOperador.Igual:
					// object.Equals treats two nulls as equal, so a null Entidad matches a null
					// value.
					return ( object.Equals( Entidad, valor ) );
				case TipoOperador.Distinto:
					return ( !object.Equals( Entidad, valor ) );
				default:
					return false;
			}
		}
		public override string FormatearValor()
		{
			if ( Entidad == null )
			{
				return "null";
			}
			// An entity whose key is 42 formats as "42"; a null entity gives "null".
			return ( Entidad.ValorClave().ToString() );
		}
		#endregion
	}
}
