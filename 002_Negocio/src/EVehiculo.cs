using System;
using Aldatix.Negocio;
using Aldatix.Dal;
using System.ComponentModel;

namespace Negocio
{
	/// <summary>
	/// Entidad que representa los vehículos de los pilotos
	/// </summary>
	[Tabla("Vehiculos")]
	public class EVehiculo : EIdBase
	{
		#region Nombres de las propiedades
		public const string NPMatricula = "Matricula";
		public const string NPMarca = "Marca";
		public const string NPModelo = "Modelo";
		public const string NPCilindrada = "Cilindrada";
		public const string NPPiloto = "Piloto";
		#endregion

		#region Atributos
		private string mMatricula;
		private string mMarca;
		private string mModelo;
		private double mCilindrada;

		private EPiloto mPiloto;
		#endregion

		#region Constructores
		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public EVehiculo() :
			base()
		{
		}

		/// <summary>
		/// Constructor por parámetros
		/// </summary>
		/// <param name="vId">Identificador del objeto</param>
		public EVehiculo(Int32 vId)
			: base(vId)
		{
		}

		public EVehiculo(string matr)
			: this()
		{
			// This loads the stored vehicle whose Matricula equals matr, instead of creating a new
			// one.
			Cargar(NPMatricula, matr);
		}
		
		#endregion

		#region Metodos Sobrecargados

		/// <summary>
		/// Inicializa un objeto nuevo
		/// </summary>
		protected override void InicializarObjetoNuevo()
		{
			Matricula = null;
			Marca = null;
			Modelo = null;
			Piloto = null;
		}

		/// <summary>
		/// Devuelve el género de la entidad
		/// </summary>
		/// <returns>True si el género es masculino</returns>
		public override bool EsMasculino
		{
			get { return true; }
		}

		/// <summary>
		/// Devuelve el nombre de la Entidasd
		/// </summary>
		/// <returns>Nombre de la entidad</returns>
		public override string NombreDeLaEntidad
		{
			get
			{
				return "Vehiculo";
			}
		}

		/// <summary>
		/// Indica si la propiedad es modificable
		/// </summary>
		/// <param name="nombreProp">Nombre de la propiedad</param>
		/// <returns>True si es modificable</returns>
		public override bool Modificable(string nombreProp)
		{
			if (!EstaCargado)
				return true;


			return true;
		}

		[Browsable(false)]
		public override string NPToString
		{
			get { return ToString(); }
		}
		#endregion

		/// <summary>
		/// Matricula del vehículo
		/// </summary>
		[Campo(Tamanyo = 50)]
		[Requerido()]
		public string Matricula
		{
			get
			{
				PrePropertyRead(NPMatricula);
				return mMatricula;
			}
			set
			{
				PrePropertyChanged(NPMatricula);
				mMatricula = value;
				OnPropertyChanged(NPMatricula);
			}
		}

		/// <summary>
		/// Nombre de la marca del vehiculo
		/// </summary>
		[Campo(Tamanyo = 50)]
		[Requerido()]
		public string Marca
		{
			get
			{
				PrePropertyRead(NPMarca);
				return mMarca;
			}
			set
			{
				PrePropertyChanged(NPMarca);
				mMarca = value;
				OnPropertyChanged(NPMarca);
			}
		}

		/// <summary>
		/// Nombre del modelo del vehiculo
		/// </summary>
		[Campo(Tamanyo = 50)]
		[Requerido()]
		public string Modelo
		{
			get
			{
				PrePropertyRead(NPModelo);
				return mModelo;
			}
			set
			{
				PrePropertyChanged(NPModelo);
				mModelo = value;
				OnPropertyChanged(NPModelo);
			}
		}

		/// <summary>
		/// Cilindrada del vehiculo
		/// </summary>
		[Campo()]
		public double Cilindrada
		{
			get
			{
				PrePropertyRead(NPCilindrada);
				return mCilindrada;
			}
			set
			{
				PrePropertyChanged(NPCilindrada);
				mCilindrada = value;
				// Only negative values are rejected, and zero is accepted as a valid displacement.
				if (mCilindrada < 0)
				{
					AddError(new PropertyException(NPCilindrada, this, "La cilindrada no puede ser menor que 0."));
				}
				else
				{
					RemoveError(NPCilindrada);
				}
				
				OnPropertyChanged(NPCilindrada);
			}
		}

		/// <summary>
		/// Piloto dueño del vehiculo
		/// </summary>
		[Campo("PersonaId", Tamanyo = 50)]
		[Requerido()]
		public EPiloto Piloto
		{
			get
			{
				PrePropertyRead(NPPiloto);
				return mPiloto;
			}
			set
			{
				PrePropertyChanged(NPPiloto);
				mPiloto = value;
				OnPropertyChanged(NPPiloto);
			}
		}

		public override string ToString()
		{
			// The display text is built from Marca and Modelo only, so two vehicles of the same
			// model show the same text.
			return Marca + " - " + Modelo;
		}
	}
}
