/*
 * Models one driver's result in a race classification as an abstract entity stored in the
 * ClasificacionesCarrera table. Start and arrival times are entered as text parts (hour, minutes,
 * seconds, thousandths). Each part's setter pads the text, checks its range, records or clears a
 * property error, and rebuilds the matching TimeSpan. The TimeSpan setters then check that start
 * is not after arrival and adjust the effective time. Subclasses supply the effective-time rule,
 * times and points by position, and the per-championship sub-classifications, which deletion
 * removes first inside one transaction scope.
 */
using System;
using Aldatix.Dal;
using Aldatix.Negocio;
using System.Drawing;

namespace Negocio
{
	[Tabla("ClasificacionesCarrera")]
	public abstract class EClasificacionCarrera : EIdBase, IClasificacion
	{	
		#region Constantes Nombres de Propiedad
		/// <summary>
		/// Property names passed to PrePropertyRead, PrePropertyChanged, OnPropertyChanged and the
		/// error calls, so each error and notification is keyed to the same string as its property.
		/// </summary>
		public const string NPTipoClasificacion		= "TipoClasificacion";
		public const string NPPuesto				= "Puesto";
		public const string NPAbandono				= "Abandono";
		public const string NPMotivoAbandono		= "MotivoAbandono";

		public const string NPTiempoRealSalida		= "TiempoRealSalida";
		public const string NPTiempoRealLLegada		= "TiempoRealLLegada";
		public const string NPTiempoReal			= "TiempoReal";
		public const string NPTiempoEfectivo		= "TiempoEfectivo";
		
		public const string NPHoraSalida			= "HoraSalida";
		public const string NPMinutosSalida			= "MinutosSalida";
		public const string NPSegundosSalida		= "SegundosSalida";
		public const string NPMilesimasSalida		= "MilesimasSalida";
		
		public const string NPHoraLLegada			= "HoraLLegada";
		public const string NPMinutosLLegada		= "MinutosLLegada";
		public const string NPSegundosLLegada		= "SegundosLLegada";
		public const string NPMilesimasLLegada		= "MilesimasLLegada";
		
		public const string NPPilotoCarrera			= "PilotoCarrera";

		public const string NPTiempoAnterior		= "TiempoAnterior";
		public const string NPTiempoPrimero			= "TiempoPrimero";
		public const string NPTiempoEfectivoToString= "TiempoEfectivoToString";
		public const string NPDorsal				= "Dorsal";
		public const string NPPiloto				= "Piloto";
		public const string NPVehiculo				= "Vehiculo";
		public const string NPDifTiempoAnteriorToString	= "DifTiempoAnteriorToString";
		public const string NPDifTiempoPrimeroToString	= "DifTiempoPrimeroToString";
		
		public const string NPLogoCarrera			= "LogoCarrera";
		public const string NPNombreClasificacion	= "NombreClasificacion";
		public const string NPNombreCarrera			= "NombreCarrera";
		public const string NPEscuderia				= "Escuderia";  
		
		
		public const string NPClasificacionesCarreraCampeonatos		= "ClasificacionesCarreraCampeonatos";  
		#endregion
		
		#region Variables
		/// <summary>
		/// Backing fields read and written through the property wrappers below; the time-part
		/// strings keep their zero-padded text form.
		/// </summary>
		private TipoClasificacionCarrera mTipoClasificacion;
		private int mPuesto;
		private bool mAbandono;
		private string mMotivoAbandono;
		
		private TimeSpan mTiempoRealSalida;
		private TimeSpan mTiempoRealLLegada;
		
		
		//Al no estar cargados los minutos y segundos de salida inicicamnete no se puede calcular el tiempo de salida
		//y por lo tanto tampoco el tiempo efectivo sin embargo en el momento en que sean asignados los minutos
		//y segundos tiene que ser calculado de nuevo
		private bool mTiempoRealSalidaCargado	 = false;
		/// <summary>
		/// Arrival counterpart of the start flag: while false, the TiempoRealLLegada getter
		/// re-parses the arrival parts on each read.
		/// </summary>
		private bool mTiempoRealLLegadaCargado	 = false;
		/// <summary>
		/// Holds the last computed or assigned effective time; the getter overwrites it on every
		/// read.
		/// </summary>
		private TimeSpan mTiempoEfectivo;
		private bool mTiempoEfectivoCargado		 = false;
		
		private string mHoraSalida;
		private string mMinutosSalida;
		private string mSegundosSalida;
		private string mMilesimasSalida;

		private string mHoraLLegada;
		private string mMinutosLLegada;
		private string mSegundosLLegada;
		private string mMilesimasLLegada;

		private EPilotoCarrera mPilotoCarrera;

		/// <summary>
		/// Nullable cache with its own flag, because a null result from GetTiempo (no time for that
		/// position) is still a loaded value and must not trigger another lookup.
		/// </summary>
		private TimeSpan? mTiempoAnterior;
		private bool mTiempoAnteriorCargado = false;
		private TimeSpan? mTiempoPrimero;
		private bool mTiempoPrimeroCargado = false;
		/// <summary>
		/// Cache of the per-championship sub-classifications for subclasses to fill; Deshacer
		/// resets it to null.
		/// </summary>
		protected IEColeccion mClasificacionesCarreraCampeonatos = null;
		#endregion Variables
		
		#region Abstractas
		public abstract string NombreClasificacion { get; }
		public abstract IEColeccion ClasificacionesCarreraCampeonatos { get; }
		
		/// <summary>
		/// Hooks each concrete classification must provide: the effective-time rule, times and
		/// points by position (overall or per championship), and whether the entry is empty or
		/// abandoned.
		/// </summary>
		protected abstract void ActualizarClasificacion();
		public abstract TimeSpan? GetTiempo(int puesto);
		public abstract TimeSpan? GetTiempo(int puesto, ECampeonato campeonato);
		public abstract int GetPuntos(int puesto, ECampeonato campeonato);
		protected abstract void ActualizarClasificacionesCampeonato();
		

		protected abstract TimeSpan GetTiempoEfectivo();
		public abstract bool EstaVacio { get; }
		public abstract bool HaAbandonado();
		#endregion
		
		#region Constructores
		public EClasificacionCarrera(){}
		public EClasificacionCarrera(int vId):base(vId){}
		#endregion
		
		/// <summary>
		/// Sets the time-part fields directly rather than through their setters, so no padding,
		/// range check or TimeSpan rebuild runs while the new object is being set up.
		/// </summary>
		protected override void InicializarObjetoNuevo()
		{
			TipoClasificacion = TipoClasificacionCarrera.Ninguno;
			Puesto = 0;
			
			mHoraLLegada="00";
			mMinutosLLegada = "00";
			mSegundosLLegada = "00";
			mMilesimasLLegada = "000";
			mHoraSalida = "00";
			mMinutosSalida = "00";
			mSegundosSalida = "00";
			mMilesimasSalida = "000";
			// The zero times match these parts, so the first edit starts from them.
			mTiempoRealSalidaCargado = mTiempoRealLLegadaCargado = true;
		}
		
		/// <summary>
		/// The base save runs inside a transaction scope, and Commit is reached only after it
		/// returns without throwing.
		/// </summary>
		protected override void GuardarCore()
		{
			using (AmbitoTransa tTransa = CrearAmbitoTransa("Guardar ClasificacionCarrera"))
			{
				base.GuardarCore();
				tTransa.Commit();
			}
		}

		/// <summary>
		/// Clears the cached championship collection before the base undo, so a list built before
		/// the undo is not kept afterwards.
		/// </summary>
		public override void Deshacer()
		{
			mClasificacionesCarreraCampeonatos = null;
			base.Deshacer();
		}

		public override bool EsMasculino
		{
			get{return false;}
		}

		public override string NombreDeLaEntidad
		{
			get{return "ClasificacionTotal";}
		}
		/// <summary>
		/// Returns true in every case, whether or not the entity is loaded.
		/// </summary>
		public override bool Modificable( string nombreProp )
		{			
			if( !EstaCargado ) return true;
			return true;
		}
		
		/// <summary>
		/// Puesto is the property named as the one used for the entity's text form.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override string NPToString
		{
			get { return EClasificacionCarrera.NPPuesto; }
		}
		
		#region Propiedades
		[Campo]
		public TipoClasificacionCarrera TipoClasificacion
		{
			get
			{
				PrePropertyRead(EClasificacionCarrera.NPTipoClasificacion);
				return mTipoClasificacion;
			}
			set
			{
				PrePropertyChanged(EClasificacionCarrera.NPTipoClasificacion);
				mTipoClasificacion = value;
				OnPropertyChanged(EClasificacionCarrera.NPTipoClasificacion);
			}
		}

		[Campo]
		public int Puesto
		{
			get
			{
				PrePropertyRead(EClasificacionCarrera.NPPuesto);
				return mPuesto;
			}
			set
			{
				PrePropertyChanged(EClasificacionCarrera.NPPuesto);
				mPuesto = value;
				OnPropertyChanged(EClasificacionCarrera.NPPuesto);
			}
		}

		/// <summary>
		/// Setting Abandono to false also empties a non-empty MotivoAbandono. The setter writes the
		/// field directly, so the MotivoAbandono setter and its notifications are not run.
		/// </summary>
		[Campo]
		public virtual bool Abandono
		{
			get
			{
				PrePropertyRead(EClasificacionCarrera.NPAbandono);
				return mAbandono;
			}
			set
			{
				PrePropertyChanged(EClasificacionCarrera.NPAbandono);
				mAbandono = value;
				if (!value && !string.IsNullOrEmpty(MotivoAbandono))
				{
					mMotivoAbandono = "";
				}
				OnPropertyChanged(EClasificacionCarrera.NPAbandono);
			}
		}

		[Campo(Tamanyo=100)]
		public string MotivoAbandono
		{
			get
			{
				PrePropertyRead(EClasificacionCarrera.NPMotivoAbandono);
				return mMotivoAbandono;
			}
			set
			{
				PrePropertyChanged(EClasificacionCarrera.NPMotivoAbandono);
				mMotivoAbandono = value;
				OnPropertyChanged(EClasificacionCarrera.NPMotivoAbandono);
			}
		}

		/// <summary>
		/// While the loaded flag is false, the getter parses the four start parts on each read. If
		/// all four parse, it caches the TimeSpan and sets the flag; otherwise it returns zero and
		/// tries again next time. For example, "01","10","05","250" gives 01:10:05.250.
		/// </summary>
		public virtual TimeSpan TiempoRealSalida 
		{
			get 
			{
				int vMilisegundos, vSegundos, mMinutos, vHoras;
				if (!mTiempoRealSalidaCargado)
				{
					if (int.TryParse(MinutosSalida, out vMilisegundos) && 
						int.TryParse(SegundosSalida, out vSegundos) && 
						int.TryParse(MilesimasSalida, out mMinutos) &&
						int.TryParse(HoraSalida, out vHoras))
					{
						mTiempoRealSalidaCargado = true;
						mTiempoRealSalida = new TimeSpan(0, vHoras, vMilisegundos, vSegundos, mMinutos);
					} 
					else 
					{
						mTiempoRealSalida = TimeSpan.Zero;
					}
				}
				return mTiempoRealSalida;
			}
			// Once the start time is loaded and the entity is loaded, a start later than arrival
			// adds an error and leaves the effective time alone. Otherwise both time errors are
			// cleared, and the effective time has the previous start subtracted and the new
			// arrival-minus-start span added. For example, arrival 1:00:00 and a new start 0:10:00
			// add a 0:50:00 span.
			internal set
			{
				TimeSpan valorAnterior = mTiempoRealSalida;
				mTiempoRealSalida = value;
				if (mTiempoRealSalidaCargado && EstaCargado)
				{
					if (mTiempoRealSalida.CompareTo(this.TiempoRealLLegada) > 0)
					{
						AddError (new PropertyException(NPTiempoRealSalida, this, "El tiempo de salida no puede ser mayor que el tiempo de llegada."));
					}
					else
					{
						RemoveError(NPTiempoRealSalida);
						RemoveError(NPTiempoRealLLegada);
						TimeSpan vTiempoReaSalidaNve = this.TiempoRealLLegada.Subtract(mTiempoRealSalida);
						TiempoEfectivo = TiempoEfectivo.Subtract(valorAnterior);
						TiempoEfectivo = this.TiempoEfectivo.Add(vTiempoReaSalidaNve);
					}
				}
				
			}
		}
	
		/// <summary>
		/// Same lazy parse as TiempoRealSalida, applied to the four arrival parts.
		/// </summary>
		public virtual TimeSpan TiempoRealLLegada
		{
			get
			{
				int vMilisegundos, vSegundos, mMinutos, vHoras;
				if (!mTiempoRealLLegadaCargado)
				{
					if (int.TryParse(MinutosLLegada, out vMilisegundos) &&
						int.TryParse(SegundosLLegada, out vSegundos) &&
						int.TryParse(MilesimasLLegada, out mMinutos) &&
						int.TryParse(HoraLLegada, out vHoras))
					{
						mTiempoRealLLegadaCargado = true;
						mTiempoRealLLegada = new TimeSpan(0, vHoras, vMilisegundos, vSegundos, mMinutos);
					} 
					else 
					{
						mTiempoRealLLegada = TimeSpan.Zero;
					}
				}
				return mTiempoRealLLegada;
			}
			// Mirrors the start setter from the arrival side: it checks the current start against
			// the new arrival, then clears the errors or adds one. Only when the start is not
			// later does it adjust the effective time, using the previous arrival value and the
			// new arrival-minus-start span.
			internal set
			{
				TimeSpan valorAnterior = mTiempoRealLLegada;
				mTiempoRealLLegada = value;
				if (mTiempoRealLLegadaCargado && EstaCargado)
				{
					if (this.TiempoRealSalida.CompareTo(mTiempoRealLLegada) > 0)
					{
						AddError (new PropertyException(NPTiempoRealLLegada, this, "El tiempo de salida no puede ser mayor que el tiempo de llegada."));
					}
					else
					{
						RemoveError(NPTiempoRealSalida);
						RemoveError(NPTiempoRealLLegada);
						TimeSpan vTiempoRealLLegadaNue = mTiempoRealLLegada.Subtract(this.TiempoRealSalida);
						TiempoEfectivo = TiempoEfectivo.Subtract(valorAnterior);
						TiempoEfectivo = this.TiempoEfectivo.Add(vTiempoRealLLegadaNue);
					}
				}
			}
		}
		/// <summary>
		/// Arrival minus start, recomputed on each read; if the start is later, the result is
		/// negative. For example, 1:05:00 minus 0:10:00 gives 0:55:00.
		/// </summary>
		public TimeSpan TiempoReal 
		{
			get 
			{
				return TiempoRealLLegada.Subtract(TiempoRealSalida);
			}
		}

		public string TiempoRealToString
		{
			get {return CToString.ToString(this.TiempoReal);}
		}

		/// <summary>
		/// Calls GetTiempoEfectivo only when the effective time is not flagged as loaded, arrival
		/// is loaded and the entity is loaded. In every other case it returns zero, so a value
		/// stored through the setter is replaced on the next read.
		/// </summary>
		public virtual TimeSpan TiempoEfectivo
		{
			get
			{
				if (!mTiempoEfectivoCargado && mTiempoRealLLegadaCargado && EstaCargado)
				{
					mTiempoEfectivo = GetTiempoEfectivo();
				}
				else
				{
					mTiempoEfectivo = TimeSpan.Zero;
				}
				return mTiempoEfectivo;
			}
			set
			{
				mTiempoEfectivo = value;
			}
		}
		//----------------------------------------Tiempo Real Salida-----------------------------------------------------
		[CampoAttribute("HoraSalida", Tamanyo=2)]
		public string HoraSalida 
		{
			get 
			{
				PrePropertyRead(EClasificacionCarrera.NPHoraSalida);
				return mHoraSalida;
			}
			// A single character is left-padded ("7" becomes "07"). Only 0 to 23 is accepted;
			// null, empty or non-numeric text fails TryParse and adds an error. On success, the
			// start TimeSpan is rebuilt from its current minutes, seconds and milliseconds with
			// the new hour, which goes through the TiempoRealSalida setter and its start/arrival
			// check.
			set 
			{ 
				PrePropertyChanged(EClasificacionCarrera.NPHoraSalida);
				mHoraSalida = value;	
				int vResultado = 0;
				if (!string.IsNullOrEmpty(mHoraSalida) && mHoraSalida.Length < 2)
				{
					mHoraSalida = "0" + mHoraSalida;
				}
				if (int.TryParse(mHoraSalida, out vResultado) && vResultado >= 0 && vResultado <= 23)
				{
					RemoveError(EClasificacionCarrera.NPHoraSalida);
					TiempoRealSalida = new TimeSpan(0, vResultado, this.TiempoRealSalida.Minutes, this.TiempoRealSalida.Seconds, this.TiempoRealSalida.Milliseconds);
				}
				else
				{
					AddError(new PropertyException(EClasificacionCarrera.NPHoraSalida, this, "El formato no es correcto.\nTiene que ser un número entre 0 y 23." ));
				}
				OnPropertyChanged(EClasificacionCarrera.NPHoraSalida);
			}
		}
		
		[CampoAttribute("MinutosSalida", Tamanyo=2)]
		public string MinutosSalida 
		{
			get 
			{
				PrePropertyRead(EClasificacionCarrera.NPMinutosSalida);
				return mMinutosSalida;
			}
			// Same pattern for minutes, range 0 to 59. For example, with a start of 00:10:05.250,
			// the text "3" becomes "03" and the start becomes 00:03:05.250.
			set 
			{ 
				PrePropertyChanged(EClasificacionCarrera.NPMinutosSalida);
				mMinutosSalida = value;	
				int vResultado = 0;
				if (!string.IsNullOrEmpty(mMinutosSalida) && mMinutosSalida.Length < 2)
				{
					mMinutosSalida = "0" + mMinutosSalida;
				}
				if (int.TryParse(mMinutosSalida, out vResultado) && vResultado >=0 && vResultado <= 59)
				{
					RemoveError(EClasificacionCarrera.NPMinutosSalida);
					TiempoRealSalida = new TimeSpan(0, this.TiempoRealSalida.Hours, vResultado, this.TiempoRealSalida.Seconds, this.TiempoRealSalida.Milliseconds);
				}
				else
				{
					AddError(new PropertyException(EClasificacionCarrera.NPMinutosSalida, this, "El formato no es correcto.\nTiene que ser un número entre 0 y 59." ));
				}
				OnPropertyChanged(EClasificacionCarrera.NPMinutosSalida);
			}
		}
		
		[CampoAttribute("SegundosSalida", Tamanyo=2)]
		public string SegundosSalida 
		{
			get 
			{
				PrePropertyRead(EClasificacionCarrera.NPSegundosSalida);
				return mSegundosSalida;
			}
			// Same pattern for seconds, range 0 to 59; the other three components are kept from
			// the current start time.
			set 
			{ 
				PrePropertyChanged(EClasificacionCarrera.NPSegundosSalida);
				mSegundosSalida = value;	
				int vResultado = 0;
				if (!string.IsNullOrEmpty(mSegundosSalida) && mSegundosSalida.Length < 2)
				{
					mSegundosSalida = "0" + mSegundosSalida;
				}
				if (int.TryParse(mSegundosSalida, out vResultado) && vResultado >= 0 && vResultado <= 59)
				{
					RemoveError(EClasificacionCarrera.NPSegundosSalida);
					TiempoRealSalida = new TimeSpan(0, this.TiempoRealSalida.Hours, this.TiempoRealSalida.Minutes, vResultado, this.TiempoRealSalida.Milliseconds);
				}
				else
				{
					AddError(new PropertyException(EClasificacionCarrera.NPSegundosSalida, this, "El formato no es correcto.\nTiene que ser un número entre 0 y 59." ));
				}
				OnPropertyChanged(EClasificacionCarrera.NPSegundosSalida);
			}
		}
		
		[CampoAttribute("MilesimasSalida", Tamanyo=3)]
		public string MilesimasSalida 
		{
			get 
			{
				PrePropertyRead(EClasificacionCarrera.NPMilesimasSalida);
				return mMilesimasSalida;
			}
			// Pads to three digits ("5" becomes "005", "45" becomes "045") before the check, so
			// the text keeps its thousandths form. Only 0 to 999 is accepted, and the value goes
			// into the TimeSpan's milliseconds.
			set 
			{ 
				PrePropertyChanged(EClasificacionCarrera.NPMilesimasSalida);
				mMilesimasSalida = value;	
				int vResultado = 0;
				if (!string.IsNullOrEmpty(mMilesimasSalida) && mMilesimasSalida.Length < 3)
				{
					if (mMilesimasSalida.Length < 2)
					{
						mMilesimasSalida = "00" + mMilesimasSalida;
					}
					else
					{
						mMilesimasSalida = "0" + mMilesimasSalida;
					}
				}
				if (int.TryParse(mMilesimasSalida, out vResultado) && vResultado >= 0 && vResultado <= 999)
				{
					RemoveError(EClasificacionCarrera.NPMilesimasSalida);
					TiempoRealSalida = new TimeSpan(0, this.TiempoRealSalida.Hours, this.TiempoRealSalida.Minutes, this.TiempoRealSalida.Seconds, vResultado);
				}
				else
				{
					AddError(new PropertyException(EClasificacionCarrera.NPMilesimasSalida, this, "El formato no es correcto.\nTiene que ser un número entre 0 y 999." ));
				}
				OnPropertyChanged(EClasificacionCarrera.NPMilesimasSalida);
			}
		}
		//----------------------------------------Tiempo Real LLegada----------------------------------------------------
		[CampoAttribute("HoraLLegada", Tamanyo=2)]
		public string HoraLLegada 
		{
			get 
			{
				PrePropertyRead(EClasificacionCarrera.NPHoraLLegada);
				return mHoraLLegada;
			}
			// Arrival hour: same padding and 0 to 23 check as the start hour. It rebuilds
			// TiempoRealLLegada, so the arrival setter compares the result against the start time.
			set 
			{ 
				PrePropertyChanged(EClasificacionCarrera.NPHoraLLegada);
				mHoraLLegada = value;	
				int vResultado = 0;
				if (!string.IsNullOrEmpty(mHoraLLegada) && mHoraLLegada.Length < 2)
				{
					mHoraLLegada = "0" + mHoraLLegada;
				}
				if (int.TryParse(mHoraLLegada, out vResultado) && vResultado >=0 && vResultado <= 23)
				{
					RemoveError(EClasificacionCarrera.NPHoraLLegada);
					TiempoRealLLegada = new TimeSpan(0, vResultado, this.TiempoRealLLegada.Minutes, this.TiempoRealLLegada.Seconds, this.TiempoRealLLegada.Milliseconds);
				}
				else
				{
					AddError(new PropertyException(EClasificacionCarrera.NPHoraLLegada, this, "El formato no es correcto.\nTiene que ser un número entre 0 y 23." ));
				}
				OnPropertyChanged(EClasificacionCarrera.NPHoraLLegada);
			}
		}
		
		[CampoAttribute(Tamanyo=2)]
		public virtual string MinutosLLegada 
		{
			get 
			{
				PrePropertyRead(EClasificacionCarrera.NPMinutosLLegada);
				return mMinutosLLegada;
			}
			// Arrival minutes, range 0 to 59; on a valid value, hours, seconds and milliseconds
			// come from the current arrival time.
			set 
			{ 
				PrePropertyChanged(EClasificacionCarrera.NPMinutosLLegada);
				mMinutosLLegada = value;	
				int vResultado = 0;
				if (!string.IsNullOrEmpty(mMinutosLLegada) && mMinutosLLegada.Length < 2)
				{
					mMinutosLLegada = "0" + mMinutosLLegada;
				}
				if (int.TryParse(mMinutosLLegada, out vResultado) && vResultado >=0 && vResultado <= 59)
				{
					RemoveError(EClasificacionCarrera.NPMinutosLLegada);
					TiempoRealLLegada = new TimeSpan(0, this.TiempoRealLLegada.Hours, vResultado, this.TiempoRealLLegada.Seconds, this.TiempoRealLLegada.Milliseconds);
				}
				else
				{
					AddError(new PropertyException(EClasificacionCarrera.NPMinutosLLegada, this, "El formato no es correcto.\nTiene que ser un número entre 0 y 59." ));
				}
				OnPropertyChanged(EClasificacionCarrera.NPMinutosLLegada);
			}
		}
		
		[CampoAttribute(Tamanyo=2)]
		public virtual string SegundosLLegada 
		{
			get 
			{
				PrePropertyRead(EClasificacionCarrera.NPSegundosLLegada);
				return mSegundosLLegada;
			}
			// Arrival seconds, range 0 to 59; an invalid value only adds the error and leaves the
			// arrival TimeSpan as it was.
			set 
			{ 
				PrePropertyChanged(EClasificacionCarrera.NPSegundosLLegada);
				mSegundosLLegada = value;	
				int vResultado = 0;
				if (!string.IsNullOrEmpty(mSegundosLLegada) && mSegundosLLegada.Length < 2)
				{
					mSegundosLLegada = "0" + mSegundosLLegada;
				}
				if (int.TryParse(mSegundosLLegada, out vResultado) && vResultado >= 0 && vResultado <= 59)
				{
					RemoveError(EClasificacionCarrera.NPSegundosLLegada);
					TiempoRealLLegada = new TimeSpan(0, this.TiempoRealLLegada.Hours, this.TiempoRealLLegada.Minutes, vResultado, this.TiempoRealLLegada.Milliseconds);
				}
				else
				{
					AddError(new PropertyException(EClasificacionCarrera.NPSegundosLLegada, this, "El formato no es correcto.\nTiene que ser un número entre 0 y 59." ));
				}
				OnPropertyChanged(EClasificacionCarrera.NPSegundosLLegada);
			}
		}
		
		[CampoAttribute(Tamanyo=3)]
		public virtual string MilesimasLLegada 
		{
			get 
			{
				PrePropertyRead(EClasificacionCarrera.NPMilesimasLLegada);
				return mMilesimasLLegada;
			}
			// Arrival thousandths, padded to three digits and checked against 0 to 999, as for the
			// start value.
			set 
			{ 
				PrePropertyChanged(EClasificacionCarrera.NPMilesimasLLegada);
				mMilesimasLLegada = value;	
				int vResultado = 0;
				if (!string.IsNullOrEmpty(mMilesimasLLegada) && mMilesimasLLegada.Length < 3)
				{
					if (mMilesimasLLegada.Length < 2)
					{
						mMilesimasLLegada = "00" + mMilesimasLLegada;
					}
					else
					{
						mMilesimasLLegada = "0" + mMilesimasLLegada;
					}
				}
				if (int.TryParse(mMilesimasLLegada, out vResultado) && vResultado >=0 && vResultado <= 999)
				{
					RemoveError(EClasificacionCarrera.NPMilesimasLLegada);
					TiempoRealLLegada = new TimeSpan(0, this.TiempoRealLLegada.Hours, this.TiempoRealLLegada.Minutes, this.TiempoRealLLegada.Seconds, vResultado);
				}
				else
				{
					AddError(new PropertyException(EClasificacionCarrera.NPMilesimasLLegada, this, "El formato no es correcto.\nTiene que ser un número entre 0 y 999." ));
				}
				OnPropertyChanged(EClasificacionCarrera.NPMilesimasLLegada);
			}
		}
        
		[CampoAttribute("PilotoCarreraId")]
		[Requerido]
		public EPilotoCarrera PilotoCarrera
		{
			get
			{
				PrePropertyRead(EClasificacionCarrera.NPPilotoCarrera);
				return mPilotoCarrera;
			}
			set
			{
				PrePropertyChanged(EClasificacionCarrera.NPPilotoCarrera);
				mPilotoCarrera = value;
				OnPropertyChanged(EClasificacionCarrera.NPPilotoCarrera);
			}
		}
		
		/// <summary>
		/// Looked up once through GetTiempo(Puesto - 1) and then cached. For Puesto 1 it asks for
		/// position 0. A later change to Puesto does not refresh the cache; only the setter
		/// replaces the value.
		/// </summary>
		public TimeSpan? TiempoAnterior
		{
			get
			{
				if (!mTiempoAnteriorCargado)
				{
					mTiempoAnterior = GetTiempo(this.Puesto - 1);
					mTiempoAnteriorCargado = true;
				}
				return mTiempoAnterior;
			}
			set
			{
				mTiempoAnterior = value;
				mTiempoAnteriorCargado = true;
			}
		}

		/// <summary>
		/// The winner's time is fetched once through GetTiempo(1) and cached; the setter can
		/// replace it without any lookup.
		/// </summary>
		public TimeSpan? TiempoPrimero
		{
			get
			{
				if (!mTiempoPrimeroCargado)
				{
					mTiempoPrimero = GetTiempo(1);
					mTiempoPrimeroCargado = true;
				}
				return mTiempoPrimero;
			}
			set
			{
				mTiempoPrimero = value;
				mTiempoPrimeroCargado = true;
			}
		}


		public string TiempoEfectivoToString
		{
			get { return CToString.ToString(TiempoEfectivo); }
		}
		
		/// <summary>
		/// These display properties read through PilotoCarrera without a null check, so they need
		/// it to be set, as the Requerido attribute on it expects.
		/// </summary>
		public string Dorsal
		{
			get { return PilotoCarrera.Dorsal.ToString(); }
		}

		public string Piloto
		{
			get { return PilotoCarrera.Piloto.ToString(); }
		}
		public string Vehiculo
		{
			get { return PilotoCarrera.Vehiculo.ToString(); }
		}

		/// <summary>
		/// Effective time minus the previous position's time, formatted by CToString. For example,
		/// 1:02:30 minus 1:01:00 gives 00:01:30. Returns an empty string when there is no previous
		/// time.
		/// </summary>
		public string DifTiempoAnteriorToString
		{
			get
			{
				if (this.TiempoAnterior != null)
				{
					TimeSpan vTiempoEfectivo = this.TiempoEfectivo;
					return CToString.ToString(vTiempoEfectivo.Subtract(((TimeSpan)this.TiempoAnterior)));
				}
				return "";
			}
		}
		/// <summary>
		/// Same as the previous gap, measured against the first position's time.
		/// </summary>
		public string DifTiempoPrimeroToString
		{
			get
			{
				if (this.TiempoPrimero != null)
				{
					TimeSpan vTiempoEfectivo = this.TiempoEfectivo;
					return CToString.ToString(vTiempoEfectivo.Subtract(((TimeSpan)this.TiempoPrimero)));
				}
				return "";
			}
		}

		public Image LogoCarrera
		{
			get { return PilotoCarrera.Carrera.Logo; }
		}

		public string NombreCarrera
		{
			get { return PilotoCarrera.Carrera.ToString(); }
		}
		
		/// <summary>
		/// Returns an empty string when the driver has no team; only the team is null-checked, not
		/// PilotoCarrera or Piloto.
		/// </summary>
		public string Escuderia
		{
			get 
			{
				if (this.PilotoCarrera.Piloto.Escuderia != null)
				{
					return this.PilotoCarrera.Piloto.Escuderia.ToString();
				}
				return "";
			}
		}
		
		/// <summary>
		/// Starts from the abandon reason and appends only the first Descalificacion sanction
		/// found. A newline is added only when there is earlier text, and vSalir stops the loop
		/// after that match.
		/// </summary>
		public string MotivoToString
		{
			get 
			{
				string resultado = this.MotivoAbandono ;
				EColeccion<ESancion> vSanciones = this.PilotoCarrera.Sanciones;
				bool vSalir = false;
				for (int i = 0; !vSalir && i < vSanciones.Count; i++) 
				{
					ESancion vSancion = vSanciones[i];
					if (vSancion.TipoSancion == TipoSancion.Descalificacion )
					{
						if (!string.IsNullOrEmpty(resultado))
						{
							resultado += "\n";
						}
						resultado += "Descalificación: " + vSancion.Motivo;
						vSalir = true;
					}
				}
				return resultado;
			}
		}
		
		#endregion
		
		public static EColeccion<EClasificacionCarrera> GetCollection()
		{
		   return GetCollection(false, false);
		}
		

	
		/// <summary>
		/// Builds the collection with the Puesto and arrival minutes/seconds column settings in
		/// place before loading. Passing vacio as true returns it unloaded.
		/// </summary>
		public static EColeccion<EClasificacionCarrera> GetCollection(bool vacio, bool asincronamente)
		{			
			EColeccion<EClasificacionCarrera> vColeccion = new EColeccion<EClasificacionCarrera>();
			vColeccion.ColumnaMostrarRango(NPPuesto, NPMinutosLLegada, NPSegundosLLegada);
			if (!vacio) vColeccion.Cargar( asincronamente );
			return vColeccion;
		}

		/// <summary>
		/// Returns the first sub-classification whose Campeonato equals the argument, or null when
		/// none matches.
		/// </summary>
		public EClasificacionCarreraCampeonato GetClasificacionCarreraCampeonato(ECampeonato campeonato)
		{
			EColeccion<EClasificacionCarreraCampeonato> vClasifCarreraCampeonatos = ClasificacionesCarreraCampeonatos as EColeccion<EClasificacionCarreraCampeonato>;
			foreach ( EClasificacionCarreraCampeonato vClasifCarreraCam in vClasifCarreraCampeonatos  )
			{
				if ( vClasifCarreraCam.Campeonato.Equals(campeonato) )
				{
					return vClasifCarreraCam;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns null unless the championship is non-null and at driver level. It then returns
		/// the first item that is of the points-bearing type and belongs to that championship,
		/// skipping items of other types.
		/// </summary>
		public EClasificacionCarreraCampeonatoConPuntos GetClasificacionCarreraCampeonatoConPuntos(ECampeonato campeonato)
		{
			if (campeonato == null || campeonato.Nivel != NivelCampeonato.Piloto) return null;
			IEColeccion vClasifCarreraCampeonatos = this.ClasificacionesCarreraCampeonatos;
			foreach ( ESinClaveBase vClasifCarreraCam in vClasifCarreraCampeonatos )
			{
				EClasificacionCarreraCampeonatoConPuntos vClasifCCCP = vClasifCarreraCam as EClasificacionCarreraCampeonatoConPuntos;
				if (vClasifCCCP != null && vClasifCCCP.Campeonato.Equals(campeonato) )
				{
					return vClasifCCCP;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Each sub-classification is deleted through its most specific type: the points-bearing
		/// one when the cast works, the base type otherwise. The base deletion follows, and Commit
		/// is reached only after all of them.
		/// </summary>
		public override void Eliminar()
		{
			using (AmbitoTransa tTransa = CrearAmbitoTransa("Eliminar ClasificacionCarrera"))
			{
				int i = 0;
				
				EColeccion<EClasificacionCarreraCampeonato> vColeccion
					= ClasificacionesCarreraCampeonatos as EColeccion<EClasificacionCarreraCampeonato>;
					
				while (vColeccion.Count > i)
				{
					EClasificacionCarreraCampeonatoConPuntos vClaCarCamCP 
						= vColeccion[i] as EClasificacionCarreraCampeonatoConPuntos;
					if (vClaCarCamCP != null)
					{
						vClaCarCamCP.Eliminar();
					}
					else
					{
						EClasificacionCarreraCampeonato vClasificacionCarreraCampeonato = vColeccion[i];
						if (vClasificacionCarreraCampeonato != null)
						{
							vClasificacionCarreraCampeonato.Eliminar();
						}	
					}
					
					i++;
				}
				base.Eliminar();
				tTransa.Commit();
			}
		}
		
		/// <summary>
		/// True only when the driver-race entry's state is Autorizado.
		/// </summary>
		public bool EsMostrable()
		{
			return PilotoCarrera.Estado == TipoEstado.Autorizado;
		}
	}
}
