using System;
using System.ComponentModel;
using Aldatix.Dal;
using Aldatix.Negocio;

namespace Negocio
{
	/// <summary>
	/// Descripción breve de Manga.
	/// </summary>
	[Tabla("Mangas")]
	public class EManga
		: ECronometrable
	{
		#region Constructores
		/// <summary>
		/// Nombre de nuevo objeto
		/// </summary>
		public EManga()
		{
		}

		/// <summary>
		/// Nombre de cargar objeto
		/// </summary>
		/// <param name="vId">Id a cargar</param>
		public EManga(int vId) 
			:base(vId)
		{
		}

		/// <summary>
		/// Constructor para nuevo objeto
		/// </summary>
		/// <param name="tm">Tipo de manga</param>
		/// <param name="fase">Nombre de la fase a la que pertenece</param>
		/// <param name="subida">Subida a la que pertenece</param>
		public EManga(TipoManga tm, string fase, ESubida subida)
			:base(subida.Longitud)
		{
			mSubida = subida;
			mNombreFase = fase;
			mTipoManga = tm;
			// Only an official run is scoring when built through this constructor, whereas the
			// TipoManga setter marks every type except free practice as scoring.
			mEsPuntuable = mTipoManga == TipoManga.MOfcial;
		}
		#endregion

		#region Constantes
		public const string NPTipoManga = "TipoManga";
		public const string NPEsPuntuable = "EsPuntuable";
		public const string NPEstado = "Estado";
		public const string NPHoraComienzo = "HoraComienzo";
		public const string NPNombreFase = "NombreFase";
		public const string NPSubida = "Subida";
		#endregion

		#region Reglas de negocio
		protected override void InicializarObjetoNuevo()
		{
			base.InicializarObjetoNuevo();
			Estado = TipoEstadoManga.NoComenzado;
			Tipo = TipoCronometrable.Manga;
		}
		protected override void GuardarCore()
		{
			using(AmbitoTransa at = CrearAmbitoTransa("Guardar Manga"))
			{
				// Standings are built before the run is saved but stored after it, because the
				// championship rows reference the run's standings, which need the run's key.
				CrearClasificaciones();
				// The run is stored with its hill climb as the race, in the same CarreraId column
				// as Subida.
				Carrera = Subida;
				base.GuardarCore();
				// Null when the run was not new, since standings are only created on first save.
				if(colClasificacionesCreadas != null)
				{
					colClasificacionesCreadas.Guardar();
				}
				at.Commit();
			}
		}

		public override void Deshacer()
		{
			base.Deshacer();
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
			get { return "Manga";}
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
			get	{return this.ToString();}
		}
		private TipoManga mTipoManga;
		/// <summary>
		/// Tipo de la manga
		/// </summary>
		[Campo]
		public TipoManga TipoManga
		{
			get
			{
				PrePropertyRead(NPTipoManga);
				return mTipoManga;
			}
			set 
			{
				PrePropertyChanged(NPTipoManga);
				mTipoManga = value;
				mEsPuntuable = mTipoManga != TipoManga.ELibres;
				OnPropertyChanged(NPTipoManga);
			}
		}
		private bool mEsPuntuable;
		/// <summary>
		/// Propiedad de lectura.
		/// Indica si la manga es puntuable
		/// </summary>
		public bool EsPuntuable
		{
			get{return mEsPuntuable;}
		}
		private TipoEstadoManga mEstado;
		/// <summary>
		/// Estado de la manga
		/// </summary>
		[Campo]
		public TipoEstadoManga Estado
		{
			get
			{
				PrePropertyRead(NPEstado);
				return mEstado;
			}
			set 
			{
				PrePropertyChanged(NPEstado);
				mEstado = value;
				OnPropertyChanged(NPEstado);
			}
		}
		private DateTime mHoraComienzo;
		/// <summary>
		/// Hora de comienzo de la manga
		/// </summary>
		[Campo]
		public DateTime HoraComienzo
		{
			get
			{
				PrePropertyRead(NPHoraComienzo);
				return mHoraComienzo;
			}
			set 
			{
				PrePropertyChanged(NPHoraComienzo);
				mHoraComienzo = value;
				OnPropertyChanged(NPHoraComienzo);
			}
		}
		private string mNombreFase;
		/// <summary>
		/// Fase a la que pertenece la manga
		/// </summary>
		[Campo(Tamanyo=50)]
		public string NombreFase
		{
			get
			{
				PrePropertyRead(NPNombreFase);
				return mNombreFase;
			}
			set 
			{
				PrePropertyChanged(NPNombreFase);
				mNombreFase = value;
				OnPropertyChanged(NPNombreFase);
			}
		}
		private ESubida mSubida;
		/// <summary>
		/// Subida a la que pertenece la manga
		/// </summary>
		[Requerido, Campo("CarreraId")]
		public ESubida Subida
		{
			get
			{
				PrePropertyRead(NPSubida);
				return mSubida;
			}
			set 
			{
				PrePropertyChanged(NPSubida);
				mSubida = value;
				OnPropertyChanged(NPSubida);
			}
		}
		#endregion

		Aldatix.Negocio.EColeccion<EClasificacionCarreraCampeonato> colClasificacionesCreadas = null;
		/// <summary>
		/// Devuelve un string que representa al objeto
		/// </summary>
		/// <returns>String que representa al objeto</returns>
		public override string ToString()
		{
			EnumConvert ec = new EnumConvert();
			return "Fase " + this.NombreFase + ". " + ec.GetDescription(this.TipoManga);
		}

		/// <summary>
		/// Crea las clasificaciones de los pilotos de la carrera en las que estan metidos
		/// </summary>
		private void CrearClasificaciones()
		{
			EColeccion<EPilotoCarrera> ColecOfi;
			
			// Creación de las clasificaciones
			if(EsNuevo == true)
			{
				colClasificacionesCreadas = new EColeccion<EClasificacionCarreraCampeonato>();
				// Every entrant of the hill climb gets a run standing, even entrants with no
				// championship.
				ColecOfi = Subida.PilotosCarrera;
				foreach(EPilotoCarrera p in ColecOfi)
				{
					EClasificacionManga c = ClasificacionesManga.AddNew();
					c.PilotoCarrera = p;

					// Each championship entry yields three rows: the full championship, the
					// partial one, and the entry's own championship level; only the last carries
					// points, and only on official runs.
					foreach(ECampeonatoInscrito ci in p.CampeonatosInscrito)
					{
						EClasificacionCarreraCampeonato c2 = new EClasificacionCarreraCampeonato();
						c2.ClasificacionCarrera = c;
						c2.Campeonato = ci.Campeonato.Campeonato.Campeonato;	// Campeonato completo
						colClasificacionesCreadas.Add(c2);
						EClasificacionCarreraCampeonato c3 = new EClasificacionCarreraCampeonato();
						c3.ClasificacionCarrera = c;
						c3.Campeonato = ci.Campeonato.Campeonato;	// Parcial
						colClasificacionesCreadas.Add(c3);

						EClasificacionCarreraCampeonato c4 = null;
						if(this.TipoManga == TipoManga.MOfcial)
						{
							c4 = new EClasificacionCarreraCampeonatoConPuntos();
						}
						else
						{
							c4 = new EClasificacionCarreraCampeonato();
						}
						c4.Campeonato = ci.Campeonato;
						c4.ClasificacionCarrera = c;
						colClasificacionesCreadas.Add(c4);
					}
				}
			}
		}

		/// <summary>
		/// Elimina la clasificación despues de eliminar el cronometrable
		/// </summary>
		public override void Eliminar()
		{
			using(AmbitoTransa at = this.CrearAmbitoTransa("Eliminar Manga"))
			{
				// Eliminar sanciones que chupan de la clasificación
				using(AmbitoTransa at2 = this.CrearAmbitoTransa("Eliminar cronometrable."))
				{
					// Sanctions are removed before the run's standings, inside a nested
					// transaction, because they depend on those standings.
					for (int i = 0; Sanciones.Count > i; i++)
						Sanciones[i].Eliminar();
					at2.Commit();
				}
				// Eliminar clasificaciones del cronometrable
				for(int i = 0; ClasificacionesManga.Count > i; i++)
					ClasificacionesManga[i].Eliminar();

				base.Eliminar();
				at.Commit();
			}
		}
	}

	public class EnumConvert 
	{
		public EnumConvert()
		{		}

		/// <summary>
		/// Returns the Description attribute text if the enum field has one, otherwise the enum
		/// name; a value with no named field, such as a combined flag, makes GetField return null.
		/// </summary>
		public string GetDescription(Enum en) 
		{
			System.Reflection.FieldInfo fi = en.GetType().GetField(en.ToString());
			DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
			if (attributes.Length > 0)
			{
				return attributes[0].Description;
			}
			else 
			{
				return en.ToString();
			}
		}

		/// <summary>
		/// Devuelve una colección de dinámicos con el tipo. Y si llama la función GetCollectionDescription(e) con el tipo que se quiere obtener,
		/// En caso de ser distinto tirara una excepción de clase inválida.
		/// </summary>
		/// <returns></returns>
		public System.Collections.ObjectModel.Collection<System.Collections.Generic.KeyValuePair<Enum, string>> GetCollectionDescription(Type e)
		{
			System.Collections.ObjectModel.Collection<System.Collections.Generic.KeyValuePair<Enum, string>> lista = new System.Collections.ObjectModel.Collection<System.Collections.Generic.KeyValuePair<Enum, string>>();

			// Values come in the order Enum.GetValues gives, which is by underlying value, not by
			// declaration.
			Array arrForma = Enum.GetValues(e);
			foreach (Enum z in arrForma)
			{
				lista.Add(new System.Collections.Generic.KeyValuePair<Enum,string>(z, GetDescription(z)));
			}

			return lista;
		}
	}
}
