using System.ComponentModel;
using System.Text;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Condiciones sobre campos de tipo DateTime, por fecha, por rango de fechas o por periodos
	/// (año, mes, trimestre, quincena o semana).
	/// </summary>
	public class FiltroFecha : FiltroSimple
	{
		/// <summary>
		/// Valor, Valor2 and Valor3 keep the period arguments; the range actually used is
		/// FechaDesde and FechaHasta.
		/// </summary>
		private int mValor;
		private int mValor2;
		private int mValor3;
		System.DateTime mFechaDesde;
		System.DateTime mFechaHasta;
		/// <summary>
		/// Crea un nuevo objeto de tipo FiltroFecha.
		/// </summary>
		/// <param name="vProp">Nombre de la propiedad que se vigilará.</param>
		/// <param name="vOper">Operador sobre la propiedad.</param>
		/// <param name="vValor">Valor por el que se filtra.</param>
		public FiltroFecha( string vProp, TipoOperador vOper, int vValor )
			: this( vProp, vOper, vValor, 0, 0 )
		{
		}
		/// <summary>
		/// Crea un nuevo objeto de tipo FiltroFecha.
		/// </summary>
		/// <param name="pd">Propiedad que se vigilará.</param>
		/// <param name="vOper">Operador sobre la propiedad.</param>
		/// <param name="vValor">Valor por el que se filtra.</param>
		public FiltroFecha( PropertyDescriptor pd, TipoOperador vOper, int vValor )
			: this( pd, vOper, vValor, 0, 0 )
		{
		}
		/// <summary>
		/// Crea un nuevo objeto de tipo FiltroFecha.
		/// </summary>
		/// <param name="vProp">Nombre de la propiedad que se vigilará.</param>
		/// <param name="vOper">Operador sobre la propiedad.</param>
		/// <param name="vFecha">Fecha por el que se filtra.</param>
		public FiltroFecha( string vProp, TipoOperador vOper, System.DateTime vFecha )
			: base( vProp, vOper )
		{
			// A single date accepts only operators up to MenorIgual; both ends of the range are
			// set to that date.
			if ( vOper > TipoOperador.MenorIgual )
			{
				throw new System.ArgumentOutOfRangeException( "vOper", Aldatix.Negocio.Properties.Cadenas.ErrFiltroFechaOpNoValido );
			}
			mFechaDesde = mFechaHasta = vFecha;
		}
		/// <summary>
		/// Crea un nuevo objeto de tipo FiltroFecha.
		/// </summary>
		/// <param name="pd">Propiedad que se vigilará.</param>
		/// <param name="vOper">Operador sobre la propiedad.</param>
		/// <param name="vFecha">Fecha por el que se filtra.</param>
		public FiltroFecha( PropertyDescriptor pd, TipoOperador vOper, System.DateTime vFecha )
			: this( pd.Name, vOper, vFecha )
		{
			PropertyDescriptor = pd;
		}
		/// <summary>
		/// Crea un nuevo objeto de tipo FiltroFecha. Es para operadores del estilo de Mes, o sea, dos enteros lógicos.
		/// </summary>
		/// <param name="vProp">Nombre de la propiedad que se vigilará.</param>
		/// <param name="vOper">Operador sobre la propiedad.</param>
		/// <param name="vValor">Primer parámetro por el que se filtra.</param>
		/// <param name="vValor2">Segundo parámetro por el que se filtra.</param>
		public FiltroFecha( string vProp, TipoOperador vOper, int vValor, int vValor2 )
			: this( vProp, vOper, vValor, vValor2, 0 )
		{
		}
		/// <summary>
		/// Crea un nuevo objeto de tipo FiltroFecha. Es para operadores del estilo de Mes, o sea, dos enteros lógicos.
		/// </summary>
		/// <param name="pd">Propiedad que se vigilará.</param>
		/// <param name="vOper">Operador sobre la propiedad.</param>
		/// <param name="vValor">Primer parámetro por el que se filtra.</param>
		/// <param name="vValor2">Segundo parámetro por el que se filtra.</param>
		public FiltroFecha( PropertyDescriptor pd, TipoOperador vOper, int vValor, int vValor2 )
			: this( pd, vOper, vValor, vValor2, 0 )
		{
		}
		/// <summary>
		/// Crea un nuevo objeto de tipo FiltroFecha.
		/// </summary>
		/// <param name="vProp">Nombre de la propiedad que se vigilará.</param>
		/// <param name="vOper">Operador sobre la propiedad.</param>
		/// <param name="vFechaDesde">Fecha la que se empieza a filtrar.</param>
		/// <param name="vFechaHasta">Fecha hasta la que se filtra.</param>
		public FiltroFecha( string vProp, TipoOperador vOper, System.DateTime vFechaDesde, System.DateTime vFechaHasta )
			: base( vProp, vOper )
		{
			// Neither the operator nor the order of the dates is checked here; if Desde is later
			// than Hasta, no value matches.
			mFechaDesde = vFechaDesde;
			mFechaHasta = vFechaHasta;
		}
		/// <summary>
		/// Crea un nuevo objeto de tipo FiltroFecha.
		/// </summary>
		/// <param name="pd">Propiedad que se vigilará.</param>
		/// <param name="vOper">Operador sobre la propiedad.</param>
		/// <param name="vFechaDesde">Fecha la que se empieza a filtrar.</param>
		/// <param name="vFechaHasta">Fecha hasta la que se filtra.</param>
		public FiltroFecha( PropertyDescriptor pd, TipoOperador vOper, System.DateTime vFechaDesde, System.DateTime vFechaHasta )
			: this( pd.Name, vOper, vFechaDesde, vFechaHasta )
		{
			PropertyDescriptor = pd;
		}
		/// <summary>
		/// Crea un nuevo objeto de tipo FiltroFecha. Para operadores de tres parámetros.
		/// </summary>
		/// <param name="vProp">El nombre de la propiedad que controlará el filtrado.</param>
		/// <param name="vOper">Operador sobre la propiedad.</param>
		/// <param name="vValor">Primer parámetro del operador.</param>
		/// <param name="vValor2">Segundo parámetro del operador.</param>
		/// <param name="vValor3">Tercer parámetro del operador.</param>
		public FiltroFecha( string vProp, TipoOperador vOper, int vValor, int vValor2, int vValor3 )
			: base( vProp, vOper )
		{
			mValor = vValor;
			mValor2 = vValor2;
			mValor3 = vValor3;
			// The check runs after the fields are stored, but a bad operator throws and the object
			// is lost.
			if ( vOper > TipoOperador.Semana )
			{
				throw new System.ArgumentOutOfRangeException( "vOper", Aldatix.Negocio.Properties.Cadenas.ErrFiltroFechaOpNoValido );
			}
			switch ( vOper )
			{
				// Operators that are not periods leave both dates at DateTime.MinValue.
				default:
					return;
				case TipoOperador.Anyo:
					DesdeHastaAnyo( vValor );
					return;
				case TipoOperador.Mes:
					DesdeHastaMes( vValor, vValor2 );
					return;
				case TipoOperador.Trimestre:
					DesdeHastaTrimestre( vValor, vValor2 );
					return;
				case TipoOperador.Quincena:
					DesdeHastaQuincena( vValor, vValor2, vValor3 );
					return;
				case TipoOperador.Semana:
					DesdeHastaSemana( vValor, vValor2, vValor3 );
					return;
			}
		}
		/// <summary>
		/// Crea un nuevo objeto de tipo FiltroFecha. Para operadores de tres parámetros.
		/// </summary>
		/// <param name="pd">Propiedad que se vigilará.</param>
		/// <param name="vOper">Operador sobre la propiedad.</param>
		/// <param name="vValor">Primer parámetro del operador.</param>
		/// <param name="vValor2">Segundo parámetro del operador.</param>
		/// <param name="vValor3">Tercer parámetro del operador.</param>
		public FiltroFecha( PropertyDescriptor pd, TipoOperador vOper, int vValor, int vValor2, int vValor3 )
			: this( pd.Name, vOper, vValor, vValor2, vValor3 )
		{
			PropertyDescriptor = pd;
		}
		#region Propiedades de acceso
		public int Valor
		{
			get
			{
				return( mValor );
			}
			set
			{
				mValor = value;
			}
		}
		public int Valor2
		{
			get
			{
				return( mValor2 );
			}
			set
			{
				mValor2 = value;
			}
		}
		public int Valor3
		{
			get
			{
				return( mValor3 );
			}
			set
			{
				mValor3 = value;
			}
		}
		/// <summary>
		/// Fecha que se empieza a filtrar.
		/// </summary>
		public System.DateTime FechaDesde
		{
			get
			{
				return( mFechaDesde );
			}
		}
		/// <summary>
		/// Fecha hasta la cual se filtra.
		/// </summary>
		public System.DateTime FechaHasta
		{
			get
			{
				return( mFechaHasta );
			}
		}
		#endregion
		#region Métodos que implementan instantáneamente los operadores
		/// <summary>
		/// Calcula las fechas en la que hay que filtrar para que devuelva todos los días del año indicado.
		/// </summary>
		/// <param name="anyo">Año a mostrar.</param>
		private void DesdeHastaAnyo( int anyo )
		{
			mFechaDesde = new System.DateTime( anyo, 1, 1 );
			// The end is the last instant of 31 December, so a value later that same day, such as
			// 31/12 10:00, is inside the range.
			mFechaHasta = new System.DateTime( anyo, 12, 31 ).AddDays( 1 ).AddTicks( -1 );
		}
		/// <summary>
		/// Calcula las fechas en la que hay que filtrar para que devuelva todos los días del mes y año indicado.
		/// </summary>
		/// <param name="mes">Mes (de 1 a 12) a mostrar.</param>
		/// <param name="anyo">Año a mostrar.</param>
		private void DesdeHastaMes( int mes, int anyo )
		{
			mFechaDesde = new System.DateTime( anyo, mes, 1 );
			// Example: mes 2 of 2024 gives 1/2/2024 to 29/2/2024. Note that the month comes before
			// the year in the arguments.
			mFechaHasta = new System.DateTime( anyo, mes, System.DateTime.DaysInMonth( anyo, mes ) ).AddDays( 1 ).AddTicks( -1 );
		}
		/// <summary>
		/// Calcula las fechas en la que hay que filtrar para que devuelva todos los días del trimestre y año indicados
		/// </summary>
		/// <param name="trimestre">Trimestre (de 1 a 4) a mostrar</param>
		/// <param name="anyo">año a mostrar</param>
		private void DesdeHastaTrimestre( int trimestre, int anyo )
		{
			// A quarter spans months 3q-2 to 3q; for q = 2 that is 1 April to 30 June. A value of
			// q outside 1..4 throws from DateTime.
			mFechaDesde = new System.DateTime( anyo, trimestre * 3 - 2, 1 );
			mFechaHasta = new System.DateTime( anyo, trimestre * 3, System.DateTime.DaysInMonth( anyo, trimestre * 3 ) ).AddDays( 1 ).AddTicks( -1 );
		}
		/// <summary>
		/// Calcula las fechas en la que hay que filtrar para que devuelva todos los días de la quincena, mes y año indicados.
		/// </summary>
		/// <param name="quincena">Primera o Segunda de las quincenas</param>
		/// <param name="mes">Mes a mostrar</param>
		/// <param name="anyo">Año a mostrar</param>
		private void DesdeHastaQuincena( int quincena, int mes, int anyo )
		{
			if ( quincena < 1 || quincena > 2 )
			{
				throw new System.ArgumentOutOfRangeException( "quincena", Aldatix.Negocio.Properties.Cadenas.ErrFiltroFechaQuincenaNoValida );
			}
			// The first half runs from day 1 to 15 and the second from day 16 to the end of the
			// month; 2/2/2024 gives 16/2 to 29/2.
			mFechaDesde = new System.DateTime( anyo, mes, quincena == 1 ? 1 : 16 );
			mFechaHasta = new System.DateTime( anyo, mes, quincena == 1 ? 15 : System.DateTime.DaysInMonth( anyo, mes ) ).AddDays( 1 ).AddTicks( -1 );
		}
		/// <summary>
		/// Calcula las fechas en la que hay que filtrar para que devuelva los siete días de la semana indicada.
		/// </summary>
		/// <param name="semana">Número de semana. Calculado, sin usar ISO ni MS</param>
		/// <param name="mes">Mes al que pertenece la semana (se usa el mes del lunes)</param>
		/// <param name="anyo">Año al que pertenece la semana (se usa el año del lunes)</param>
		private void DesdeHastaSemana( int semana, int mes, int anyo )
		{
			// Week n starts its search on day (n-1)*7+1; past the end of the month, DateTime
			// throws.
			System.DateTime primerDiaDelMes = new System.DateTime( anyo, mes, ( semana - 1 ) * 7 + 1 );
			// The offset goes back to the Monday: pos = -(DayOfWeek - 1). A Wednesday (3) gives
			// -2, and a Sunday (0) gives +1, moving forward to the next Monday.
			int pos = -( (int)( primerDiaDelMes.DayOfWeek ) - 1 );
			mFechaDesde = primerDiaDelMes.AddDays( pos );
			mFechaHasta = mFechaDesde.AddDays( 7 ).AddTicks( -1 );
		}
		#endregion
		#region Métodos Públicos
		public override object Clone()
		{
			FiltroFecha cond;
			// Values above zero mean the filter was built from period arguments; otherwise it is
			// rebuilt from the two dates.
			if ( mValor > 0 )
			{
				cond = new FiltroFecha( NombrePropiedad, Operador, Valor, Valor2, Valor3 );
			}
			else
			{
				cond = new FiltroFecha( NombrePropiedad, Operador, FechaDesde, FechaHasta );
			}
			cond.PropertyDescriptor = PropertyDescriptor;
			return cond;
		}
		/// <summary>
		/// Evalúa un tipo object para ver si entraría dentro del rango que se ha descrito en el filtro configurado.
		/// </summary>
		/// <param name="valor">object que representa un DateTime que tiene que ser mayor o igual a Desde y menor o igual a Hasta.</param>
		/// <returns>Indica si el valor es mayor o igual o menor o igual del valor fecha.</returns>
		public override bool EvaluarValor( object valor )
		{
			// The value must be a boxed DateTime; null throws. A single date is compared with its
			// operator; otherwise both ends of the range are inclusive.
			System.DateTime fecha = (System.DateTime)valor;
			switch ( Operador )
			{
				case TipoOperador.Distinto:
					return( fecha != FechaDesde );
				case TipoOperador.Mayor:
					return( fecha > FechaDesde );
				case TipoOperador.MayorIgual:
					return( fecha >= FechaDesde );
				case TipoOperador.Menor:
					return( fecha < FechaDesde );
				case TipoOperador.MenorIgual:
					return( fecha <= FechaDesde );
			}
			return( fecha >= FechaDesde && fecha <= FechaHasta );
		}
		/// <summary>
		/// Devuelve el texto que representa al filtro.
		/// </summary>
		/// <returns>String</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append( NombrePropiedad ).Append( " entre " ).Append( FechaDesde ).Append( " y " ).Append( FechaHasta );
			return( sb.ToString() );
		}
		public override string FormatearValor()
		{
			System.DateTime fecha = FechaDesde;
			// Both dates use the current culture, so the text depends on the regional settings.
			return( fecha.ToString() + "," + FechaHasta.ToString() );
		}
		#endregion
	}
}
