using System.ComponentModel;
using System.Text;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Representa una condición sobre un campo de tipo Bool o del tipo SiNoModo.
	/// </summary>
	public class FiltroSiNo : FiltroSimple
	{
		/// <summary>
		/// The operator is always Igual; only the value distinguishes one yes/no filter from
		/// another.
		/// </summary>
		private bool mValor;
		/// <summary>
		/// Crea un nuevo objeto de tipo FiltroSiNo.
		/// </summary>
		/// <param name="pd">Propiedad sobre la que actúa el filtro</param>
		/// <param name="valor">Valor por el que se filtra la propiedad</param>
		public FiltroSiNo( PropertyDescriptor pd, bool valor )
			: this( pd.Name, valor )
		{
			PropertyDescriptor = pd;
		}
		/// <summary>
		/// Crea un nuevo objeto de tipo FiltroSiNo.
		/// </summary>
		/// <param name="prop">Propiedad a la que vamos a aplicar el filtro</param>
		/// <param name="valor">Valor de la propiedad a aplicar en el filtro</param>
		public FiltroSiNo( string prop, bool valor )
			: base( prop, TipoOperador.Igual )
		{
			mValor = valor;
		}
		public bool Valor
		{
			get
			{
				return mValor;
			}
			set
			{
				mValor = value;
			}
		}
		#region Métodos Públicos
		public override object Clone(  )
		{
			FiltroSiNo cond = new FiltroSiNo( NombrePropiedad, Valor );
			cond.PropertyDescriptor = PropertyDescriptor;
			return cond;
		}

		/// <summary>
		/// Obtienes el texto que representa al filtro.
		/// </summary>
		/// <returns>Nombre de la propiedad, operador y valor.</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append( NombrePropiedad ).Append( ' ' ).Append( OperadorToString( Operador ) ).Append( ' ' ).Append( Valor );
			return( sb.ToString() );
		}
		public override bool EvaluarValor( object valor )
		{
			// The value must be a boxed bool; null or any other type throws InvalidCastException.
			bool valorLogico = (bool)valor;
			TipoOperador oper = Operador;
			// The operator is checked again, so a filter whose operator were not Igual would never
			// match.
			return ( oper == TipoOperador.Igual && valorLogico == Valor );
		}
		public override string FormatearValor()
		{
			// bool.ToString gives "True" or "False".
			return ( Valor.ToString() );
		}
		#endregion
	}
}
