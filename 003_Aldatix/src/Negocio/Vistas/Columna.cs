using System;
using System.ComponentModel;
using Aldatix.Negocio.Colecciones;

namespace Aldatix.Negocio.Vistas
{
	/// <summary>
	/// Representa una columna de una vista reticular.
	/// </summary>
	public class Columna
	{
		private PropertyDescriptor mPropiedad;
		private string mTitulo;
		private string mDescripcion;
		private int mAnchoMinimo;
		private int mAnchoMaximo;
		private bool mAlineadaALaDerecha;
		private string mFormato;
		private bool mTotalizada;
		/// <summary>
		/// Desired width used when no AnchoAttribute gives a nonzero Deseado.
		/// </summary>
		private int mAncho = 10;

		/// <summary>
		/// Crea una nueva instancia de la clase, proporcionando el PropertyDescriptor que describe
		/// la columaa.
		/// </summary>
		/// <param name="pd">PropertyDescriptor.</param>
		public Columna(PropertyDescriptor pd)
		{
			if (pd == null)
			{
				throw new ArgumentNullException("pd");
			}

			// Set through the property so the alignment and format for numeric types are applied.
			Propiedad = pd;

			foreach (Attribute attr in pd.Attributes)
			{
				AnchoAttribute anchoAttr = attr as AnchoAttribute;
				if (anchoAttr != null)
				{
					// A zero value in the attribute means unset, so the defaults are kept; a width
					// of 0 cannot be set this way.
					if (anchoAttr.Deseado != 0)
					{
						Ancho = anchoAttr.Deseado;
					}

					if (anchoAttr.Minimo != 0)
					{
						AnchoMinimo = anchoAttr.Minimo;
					}

					if (anchoAttr.Maximo != 0)
					{
						AnchoMaximo = anchoAttr.Maximo;
					}
				}
			}
		}

		/// <summary>
		/// Crea una nueva instancia de la clase, proporcionando el nombre de la propiedad que debe ser usada como origen
		/// de datos de esta columna.
		/// </summary>
		/// <param name="nombreProp">Nombre de la propiedad que se usará como origen de datos.</param>
		public Columna(Type tipoComponente, string nombreProp)
			: this(PropertyDescriptorInterior.GenerarPropertyDescriptorDesdeRuta(tipoComponente, nombreProp))
		{
		}

		/// <summary>
		/// Devuelve el descriptor de la columna.
		/// </summary>
		public PropertyDescriptor Propiedad
		{
			get
			{
				return mPropiedad; 
			}
			set
			{
				mPropiedad = value;
				// int and float columns get right alignment and the standard "n" number format;
				// decimal gets "c", currency in the current culture. Other types stay left aligned
				// with no format.
				if (mPropiedad.PropertyType == typeof(int) || mPropiedad.PropertyType == typeof(float))
				{
					mAlineadaALaDerecha = true;
					mFormato = "n";
				}
				else if (mPropiedad.PropertyType == typeof(decimal))
				{
					mAlineadaALaDerecha = true;
					mFormato = "c";
				}
			} // set
		} // Propiedad


		/// <summary>
		/// Devuelve el título que se debe mostrar en la cabecera de esta columna. Si no
		/// se especifica, tomará el DisplayName del PropertyDescriptor.
		/// </summary>
		public string Titulo
		{
			get
			{
				// A null title falls back to the descriptor; an empty string is returned as given.
				if (mTitulo == null)
				{
					return Propiedad.DisplayName;
				}
				else
				{
					return mTitulo;
				}
			} // get
			set
			{
				mTitulo = value;
			} // set
		} // Titulo


		/// <summary>
		/// Devuelve la descripción que se debe mostrar en la barra de estado, o en un tooltip.
		/// Si no se especifica, tomará el Description del PropertyDescriptor.
		/// </summary>
		public string Descripcion
		{
			get
			{
				// Same fallback as Titulo: only null defers to the descriptor's Description.
				if (mDescripcion == null)
				{
					return Propiedad.Description;
				}
				else
				{
					return mDescripcion;
				}
			} // get
			set
			{
				mDescripcion = value;
			} // set
		} // Descripcion


		/// <summary>
		/// Ancho deseado.
		/// </summary>
		public int Ancho
		{
			get { return mAncho; }
			set { mAncho = value; }
		}

		/// <summary>
		/// Ancho mínimo.
		/// </summary>
		public int AnchoMinimo
		{
			get { return mAnchoMinimo; }
			set { mAnchoMinimo = value; }
		}

		/// <summary>
		/// Ancho máximo.
		/// </summary>
		public int AnchoMaximo
		{
			get { return mAnchoMaximo; }
			set { mAnchoMaximo = value; }
		}


		/// <summary>
		/// Indica si las entradas de texto de esta columna deberían estar alineados a la derecha,
		/// por ejemplo en el caso de representar un valor numérico.
		/// </summary>
		public bool AlineadaALaDerecha
		{
			get { return mAlineadaALaDerecha; }
		}


		/// <summary>
		/// Devuelve el formato que se debería usar para formatear los números de la lista.
		/// </summary>
		public string Formato
		{
			get { return mFormato; }
		}


		/// <summary>
		/// Indica si esta columna es totalizable o no.
		/// </summary>
		public bool Totalizada
		{
			get { return mTotalizada; }
			set { mTotalizada = value; }
		}


		/// <summary>
		/// Determina si este objeto es igual a otro, es decir, si la propiedad mostrada en esta columna 
		/// es la misma.
		/// </summary>
		public override bool Equals(object obj)
		{
			Columna otraCol = obj as Columna;
			// Equality compares descriptor references, not titles or widths, so two columns for
			// one property are equal; GetHashCode uses the same descriptor to stay consistent.
			return otraCol != null && otraCol.Propiedad == Propiedad;
		}


		/// <summary>
		/// Devuelve el HashCode de esta Columna. Utiliza el PropertyDescriptor que la representa.
		/// </summary>
		public override int GetHashCode()
		{
			return Propiedad.GetHashCode();
		}


		/// <summary>
		/// Convierte el objeto a una cadena. Devuelve el título de la columna.
		/// </summary>
		public override string ToString()
		{
			return Titulo;
		}
	} // Columna
}
