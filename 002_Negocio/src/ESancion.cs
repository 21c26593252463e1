/*
 * Stores a penalty against a race entrant. It keeps the penalised time both as four zero-padded
 * strings and as a lazily built TimeSpan, and each string setter rebuilds that TimeSpan. Saving
 * runs inside a transaction scope: it refuses an already stored sanction, checks the time and
 * duplicate-disqualification rules, and persists the row. Saving or deleting a time or
 * disqualification sanction then recalculates and saves the classification of its timed segment,
 * or of the whole rally when there is no segment. Through IColor it maps disqualification to red
 * and every other type to white.
 */
using System;
using Aldatix.Dal;
using Aldatix.Negocio;
using System.Drawing;

namespace Negocio
{
	/// <summary>
	/// Descripción breve de Sancion.
	/// </summary>
	[Aldatix.Dal.Tabla("Sanciones")]
	public class ESancion
		:EIdBase, IColor
	{
		#region Constructores
		/// <summary>
		/// Nombre de nuevo objeto
		/// </summary>
		public ESancion()
		{
		}

		/// <summary>
		/// Nombre de cargar objeto
		/// </summary>
		/// <param name="vId">Id a cargar</param>
		public ESancion(int vId) 
			:base(vId)
		{
		}
		#endregion
		
		public const string NPTipoSancion = "TipoSancion";
		public const string NPTiempo = "Tiempo";
		public const string NPHora = "Hora";
		public const string NPMinutos = "Minutos";
		public const string NPSegundos = "Segundos";
		public const string NPMilesimas = "Milesimas";
		public const string NPImporte = "Importe";
		public const string NPMotivo = "Motivo";
		public const string NPPilotoCarrera = "PilotoCarrera";
		public const string NPCronometrable = "Cronometrable";

		#region Reglas de negocio
		/// <summary>
		/// Writing the time fields directly skips the setters, so Tiempo is not rebuilt here. It
		/// stays unloaded until first read, when the getter parses these strings to a zero
		/// TimeSpan.
		/// </summary>
		protected override void InicializarObjetoNuevo()
		{
			TipoSancion = TipoSancion.Economica;
			Importe = 0;
			Motivo = null;
			PilotoCarrera = null;
			Cronometrable = null;

			mMinutos = "00";
			mHora = "00";
			mSegundos = "00";
			mMilesimas = "000";
		}
		/// <summary>
		/// Guarda el objeto en la base de datos
		/// </summary>
		protected override void GuardarCore()
		{
			using(AmbitoTransa at = CrearAmbitoTransa("Guardar Sanción"))
			{
				// A stored sanction is immutable: any save of a non-new object throws before
				// anything is written.
				if(!EsNuevo)
					throw new Exception("Una sanción una vez creada no se puede modificar. Elimínela y cree otra nueva.");
				// Only minutes, seconds and thousandths are checked for emptiness here, and only
				// for time sanctions.
				if(TipoSancion == TipoSancion.Temporal) 
					if(String.IsNullOrEmpty(Minutos) || 
						String.IsNullOrEmpty(Segundos) || 
						String.IsNullOrEmpty(Milesimas))
						throw new Exception("Si la sanción es de tiempo, hay que establecer el tiempo sancionado.");
				// Scans every sanction of the entrant, skipping this one through Equals, so
				// re-saving the same disqualification does not count as a duplicate.
				if(mTipoSancion == TipoSancion.Descalificacion)
					foreach(ESancion s in mPilotoCarrera.Sanciones)
						if(!s.Equals(this) && s.TipoSancion == TipoSancion.Descalificacion)
							throw new Exception("No se puede descalificar dos veces al mismo inscrito.");
				// The row is persisted before the recalculation below. Because Commit is the last
				// step, an exception in any recalculation or save leaves the scope uncommitted.
				base.GuardarCore();

				// Guardar el cronometrable para actualizar la clasificación
				if(mTipoSancion == TipoSancion.Temporal)
				{
					if(mCronometrable != null)
					{
						mCronometrable.ActualizarClasificacion();
						mCronometrable.Guardar();	// Guardamos la clasificación
					}
					else
					{
						// With no segment, the rally is loaded by the entrant's race id and its
						// overall classification is recalculated and saved.
						ERally r = new ERally(mPilotoCarrera.Carrera.Id);
						r.ActualizarClasificacion();
						r.Guardar();	// Guardamos la clasificación
					}
				}
				else if(mTipoSancion == TipoSancion.Descalificacion)
				{
					if(mCronometrable != null)
					{
						mCronometrable.ActualizarClasificacion();
						mCronometrable.Guardar();	// Guardamos la clasificación
					}
					else
					{
						ERally r = new ERally(mPilotoCarrera.Carrera.Id);
						// For a rally-wide disqualification, each segment of type Tramo is
						// recalculated and saved first, and only then the rally itself.
						foreach(ECronometrable c in r.Cronometrables)
						{
							if(c.Tipo == TipoCronometrable.Tramo)
							{
								c.ActualizarClasificacion();
								c.Guardar();	// Guardamos la clasificación
							}
						}
						r.ActualizarClasificacion();
						r.Guardar();	// Guardamos la clasificación
					}
				}
				at.Commit();
			}
		}
		#endregion

		#region Propiedades
		public override bool EsMasculino
		{
			get { return false; }
		}
		/// <summary>
		/// Nombre de la entidad de la que hereda el objeto. Nombre utilizado en los mensajes
		/// </summary>
		public override string NombreDeLaEntidad
		{
			get { return "Sancion";}
		}
		public override bool	Modificable(string nombreProp)
		{
			if(!this.EstaCargado)
				return true;
			else
				return true;
		}
		[System.ComponentModel.Browsable(false)]
		public override string NPToString
		{
			// Returns the property-name constant, not the sanction type's value.
			get	{return NPTipoSancion;}
		}
		private TipoSancion mTipoSancion;
		/// <summary>
		/// Tipo de la sanción
		/// </summary>
		[Campo, Requerido]
		public TipoSancion TipoSancion
		{
			get
			{
				PrePropertyRead(NPTipoSancion);
				return mTipoSancion;
			}
			set
			{
				// Captures the value held before this assignment, even when the same value is
				// assigned again.
				mTipoSancionAnterior = mTipoSancion;
				PrePropertyChanged(NPTipoSancion);
				mTipoSancion = value;
				OnPropertyChanged(NPTipoSancion);
			}
		}
		private TipoSancion mTipoSancionAnterior = Negocio.TipoSancion.Economica;
		private TimeSpan? mTiempo = null;
		/// <summary>
		/// Tiempo sancionado
		/// </summary>
		public TimeSpan? Tiempo
		{
			get
			{
				int m, s, mi, t;

				// Parses the four strings once. Hora "01", Minutos "02", Segundos "03", Milesimas
				// "004" gives 1:02:03.004. If any parse fails, a zero TimeSpan is returned and the
				// flag stays false, so the next read tries again.
				if(!mTiempoCargado)
				{
					if(int.TryParse(Hora, out t) && int.TryParse(Minutos, out m) && 
						int.TryParse(Segundos, out s) && int.TryParse(Milesimas, out mi))
					{
						mTiempoCargado = true;
						mTiempo = new TimeSpan(0, t, m, s, mi);
					}
					else
						mTiempo = new TimeSpan();
				}
				return mTiempo;
			}
			set
			{
				// Stores the value without setting the loaded flag. If the strings have never
				// parsed, the next read replaces this value with one built from them.
				mTiempo = value;
			}
		}
		private bool mTiempoCargado = false;
		private string mHora;
		/// <summary>
		/// Horas de la sanción
		/// </summary>
		[Campo(Tamanyo=2)]
		public string Hora
		{
			get
			{
				PrePropertyRead(NPHora);
				return mHora;
			}
			set 
			{
				PrePropertyChanged(NPHora);
				mHora = value;
				int h;

				// Pads a one-character value, so "7" becomes "07". An empty string stays empty,
				// fails TryParse and records an error. Null skips validation and leaves Tiempo
				// untouched.
				if(!string.IsNullOrEmpty(mHora))
					if(mHora.Length < 2)
						mHora = "0" + mHora;
				if(mHora != null)
				{
					if(int.TryParse(mHora, out h) && h >= 0 && h <= 23)
					{
						RemoveError(NPHora);
						// The first Tiempo.Value read may run the lazy parse, which already sees
						// the new mHora, and the other three components are then carried over. An
						// invalid hour leaves the previous hour in Tiempo while the string keeps
						// the bad text.
						Tiempo = new TimeSpan(0, h, Tiempo.Value.Minutes, Tiempo.Value.Seconds, Tiempo.Value.Milliseconds);
					}
					else
						AddError(new PropertyException(
							NPHora,
							this,
							"El formato no es correcto.\nTiene que ser un número entre 0 y 23."));
				}
				OnPropertyChanged(NPHora);
			}
		}
		private string mMinutos;
		/// <summary>
		/// Minutos de la sanción
		/// </summary>
		[Campo(Tamanyo=2)]
		public string Minutos
		{
			get
			{
				PrePropertyRead(NPMinutos);
				return mMinutos;
			}
			set 
			{
				PrePropertyChanged(NPMinutos);
				mMinutos = value;
				int m;

				if(!string.IsNullOrEmpty(mMinutos))
					if(mMinutos.Length < 2)
						mMinutos = "0" + mMinutos;
				if(mMinutos != null)
				{
					// Accepts 0 to 59. For example "5" is padded to "05" and gives 5 minutes,
					// keeping the hours, seconds and milliseconds already in Tiempo.
					if(int.TryParse(mMinutos, out m) && m >= 0 && m <= 59)
					{
						RemoveError(NPMinutos);
						Tiempo = new TimeSpan(0, Tiempo.Value.Hours, m, Tiempo.Value.Seconds, Tiempo.Value.Milliseconds);
					}
					else
						AddError(new PropertyException(
							NPMinutos,
							this,
							"El formato no es correcto.\nTiene que ser un número entre 0 y 59."));
				}
				OnPropertyChanged(NPMinutos);
			}
		}
		private string mSegundos;
		/// <summary>
		/// Segundos de la sanción
		/// </summary>
		[Campo(Tamanyo=2)]
		public string Segundos
		{
			get
			{
				PrePropertyRead(NPSegundos);
				return mSegundos;
			}
			set 
			{
				PrePropertyChanged(NPSegundos);
				mSegundos = value;
				int m;

				if(!string.IsNullOrEmpty(mSegundos))
					if(mSegundos.Length < 2)
						mSegundos = "0" + mSegundos;
				if(mSegundos != null)
				{
					// Same 0 to 59 rule as minutes. An out-of-range value such as "75" records an
					// error and does not touch Tiempo.
					if(int.TryParse(mSegundos, out m) && m >= 0 && m <= 59)
					{
						RemoveError(NPSegundos);
						Tiempo = new TimeSpan(0, Tiempo.Value.Hours, Tiempo.Value.Minutes, m, Tiempo.Value.Milliseconds);
					}
					else
						AddError(new PropertyException(
							NPSegundos,
							this,
							"El formato no es correcto.\nTiene que ser un número entre 0 y 59."));
				}
				OnPropertyChanged(NPSegundos);
			}
		}
		private string mMilesimas;
		/// <summary>
		/// Milesimas de la sanción
		/// </summary>
		[Campo(Tamanyo=3)]
		public string Milesimas
		{
			get
			{
				PrePropertyRead(NPMilesimas);
				return mMilesimas;
			}
			set 
			{
				PrePropertyChanged(NPMilesimas);
				mMilesimas = value;
				int m;

				// Left-pads to three digits: "5" becomes "005", "45" becomes "045", and "123" is
				// unchanged.
				if(!string.IsNullOrEmpty(mMilesimas))
					if(mMilesimas.Length < 3)
						if(mMilesimas.Length < 2)
							mMilesimas = "00" + mMilesimas;
						else
							mMilesimas = "0" + mMilesimas;
				if(mMilesimas != null)
				{
					if(int.TryParse(mMilesimas, out m) && m >= 0 && m <= 999)
					{
						RemoveError(NPMilesimas);
						Tiempo = new TimeSpan(0, Tiempo.Value.Hours, Tiempo.Value.Minutes, Tiempo.Value.Seconds, m);
					}
					else
						AddError(new PropertyException(
							NPMilesimas,
							this,
							"El formato no es correcto.\nTiene que ser un número entre 0 y 999."));
				}
				OnPropertyChanged(NPMilesimas);
			}
		}
		private double mImporte;
		/// <summary>
		/// Importe de la sanción
		/// </summary>
		[Campo]
		public double Importe
		{
			get
			{
				PrePropertyRead(NPImporte);
				return mImporte;
			}
			set 
			{
				PrePropertyChanged(NPImporte);
				mImporte = value;
				OnPropertyChanged(NPImporte);
			}
		}
		private string mMotivo;
		/// <summary>
		/// Motivo de la sanción
		/// </summary>
		[Campo(Tamanyo=255), Requerido]
		public string Motivo
		{
			get
			{
				PrePropertyRead(NPMotivo);
				return mMotivo;
			}
			set 
			{
				PrePropertyChanged(NPMotivo);
				mMotivo = value;
				OnPropertyChanged(NPMotivo);
			}
		}
		private EPilotoCarrera mPilotoCarrera;
		/// <summary>
		/// Piloto sobre el que recae la sanción. En el caso de que la 
		/// sanción sea del tipo descalificación.
		/// </summary>
		[Campo("PilotoCarreraId"), Requerido]
		public EPilotoCarrera PilotoCarrera
		{
			get
			{
				PrePropertyRead(NPPilotoCarrera);
				return mPilotoCarrera;
			}
			set 
			{
				PrePropertyChanged(NPPilotoCarrera);
				mPilotoCarrera = value;
				// In a hill-climb race the segment is mandatory. If the entrant is assigned before
				// the segment, the error is recorded under the entrant key until a segment is set.
				if(mPilotoCarrera != null && mCronometrable == null && 
					mPilotoCarrera.Carrera.Tipo == TipoCarrera.Subida)
					AddError(new PropertyException(NPPilotoCarrera, this, "El cronometrable debe ser obligatorio."));
				else
					RemoveError(NPPilotoCarrera);
				OnPropertyChanged(NPPilotoCarrera);
			}
		}
		private ECronometrable mCronometrable;
		private ECronometrable mCronometrableAnterior = null;
		/// <summary>
		/// Cronometrable
		/// </summary>
		[Campo("CronometrableId")]
		public ECronometrable Cronometrable
		{
			get
			{
				PrePropertyRead(NPCronometrable);
				return mCronometrable;
			}
			set 
			{
				PrePropertyChanged(NPCronometrable);
				mCronometrableAnterior = mCronometrable;
				mCronometrable = value;
				// Mirrors the rule in the entrant setter. A null segment is accepted when no
				// entrant is set yet or the race is not a hill-climb.
				if(mCronometrable == null && mPilotoCarrera != null &&
					mPilotoCarrera.Carrera.Tipo == TipoCarrera.Subida)
				{
					AddError(new PropertyException(NPCronometrable, this, "El cronometrable debe ser obligatorio."));
				}
				else
				{
					// Clears both keys because the entrant setter may have recorded the same rule
					// under its own name.
					RemoveError(NPPilotoCarrera);
					RemoveError(NPCronometrable);
				}
				OnPropertyChanged(NPCronometrable);
			}
		}
		#endregion

		public override void Eliminar()
		{
			using(AmbitoTransa at = CrearAmbitoTransa("Eliminar Sanción"))
			{
				// The row is removed first and the classifications are recalculated afterwards,
				// using the type and segment still held in the in-memory fields.
				base.Eliminar();
				
				// Actualizar el cronometrable para actualizar la clasificación
				if(mTipoSancion == TipoSancion.Temporal)
				{
					if(mCronometrable != null)
					{
						mCronometrable.ActualizarClasificacion();
						mCronometrable.Guardar();	// Guardamos la clasificación
					}
					else
					{
						ERally r = new ERally(mPilotoCarrera.Carrera.Id);
						r.ActualizarClasificacion();
						r.Guardar();	// Guardamos la clasificación
					}
				}
				else if(mTipoSancion == TipoSancion.Descalificacion)
				{
					if(mCronometrable != null)
					{
						mCronometrable.ActualizarClasificacion();
						mCronometrable.Guardar();	// Guardamos la clasificación
					}
					else
					{
						ERally r = new ERally(mPilotoCarrera.Carrera.Id);
						foreach(ECronometrable c in r.Cronometrables)
						{
							if(c.Tipo == TipoCronometrable.Tramo)
							{
								c.ActualizarClasificacion();
								c.Guardar();	// Guardamos la clasificación
							}
						}
						r.ActualizarClasificacion();
						r.Guardar();	// Guardamos la clasificación
					}
				}
				at.Commit();
			}
		}

		#region IColor
		public Color DevolverColor()
		{
			return DevolverColor(this.TipoSancion);
		}
		/// <summary>
		/// The unboxing cast rejects anything that is not a TipoSancion, such as null, and the
		/// failure is rethrown as InvalidCastException carrying the original message.
		/// </summary>
		public Color DevolverColor(object o)
		{
			TipoSancion ts;
			try
			{
				ts = (TipoSancion)o;
			}
			catch(System.Exception e)
			{
				throw new InvalidCastException(e.Message);
			}
			switch(ts)
			{
				// Disqualification is the only type with its own colour. Every other type falls
				// through to white.
				case TipoSancion.Descalificacion:
					return Color.Red;
			}
			return Color.White;
		}
		#endregion
	}
}
