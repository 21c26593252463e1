using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Data;

using System.Text.RegularExpressions;

namespace Aldatix.Negocio.Colecciones
{
	/// <summary>
	/// Esta clase implementa el comportamiento básico de una colección tipada.
	/// Se la representa permitiendo que un DataGrid pueda visualizarla y se pueda representar
	/// el resultado de la carga de una vista (o de varias vistas cuando se profundiza).
	/// Es principalmente útil para el uso de una colección como listado asociado a un 
	/// Agregado.
	/// </summary>
	/// <typeparam name="T">Tipo con el que se construye la colección tipada.</typeparam>
	internal class ColeccionImpl<T>
	{
		#region Constructor de la colección
		private IColeccionVista mColeccion;
		
		public ColeccionImpl(IColeccionVista col)
		{
			mColeccion = col;
		}
		#endregion Constructor de la colección

		#region Manejo de colecciones internas
		/// <summary>
		/// Insertion order here is the column order the grid shows, since GetItemProperties copies
		/// this collection as it is.
		/// </summary>
		public PropertyDescriptorCollection ColumnasVisibles = new PropertyDescriptorCollection(null);
		#endregion Manejo de colecciones internas

		#region Manejo de columnas
		/// <summary>
		/// While set, individual column changes skip the change event, so a batch raises it once at
		/// most.
		/// </summary>
		private bool mCambiandoColumnasEnLote;

		#region Agregar columnas
		public void ColumnaMostrar(string nombreColumna)
		{
			/* Verificar que la columna no esté ya visible. */
			if (!ColumnaVisible(nombreColumna))
			{
				/* La estrategia aquí es separar las columnas de profundidad mayor que 1 (1 es
				 * la actual) 
				 */
				string[] datos = Regex.Split(nombreColumna, @"\.");

				/* Obtener la colección original para la columna... */
				PropertyDescriptor pdPrincipal = this.PropiedadesDeT[datos[0]];
				if (pdPrincipal == null)
				{
					throw new PropertyNotFoundException(datos[0], typeof(T));
				}
				
				/* Si hay más... */
				if (datos.Length > 1)
				{
					PropertyDescriptorInterior pdInt = new PropertyDescriptorInterior(pdPrincipal, datos[1]);
					for (int i = 2; i < datos.Length; i++)
					{
						pdInt.Profundizar(datos[i]);
					}
					pdPrincipal = pdInt;
				}
				
				/* Agregar la columna como visible a la lista de columnas visibles... */
				ColumnasVisibles.Add(pdPrincipal);

				/* Notificar que se ha cambiado la lista de columnas visibles... */
				if (!mCambiandoColumnasEnLote)
				{
					OnColumnasVisiblesChanged();
				}
			}
		}

		public void ColumnaMostrar(PropertyDescriptor pdColumna)
		{
			/* Verificar que la columna no esté ya visible. */
			if (!ColumnaVisible(pdColumna))
			{
				/* Agregar la columna como visible a la lista de columnas visibles... */
				ColumnasVisibles.Add(pdColumna);

				/* Notificar que se ha cambiado la lista de columnas visibles... */
				if (!mCambiandoColumnasEnLote)
				{
					OnColumnasVisiblesChanged();
				}
				OnListChanged(ListChangedType.PropertyDescriptorAdded, pdColumna);
			}
		}

		public event ListChangedEventHandler ListChanged;
		private void OnListChanged(ListChangedType type, PropertyDescriptor pd)
		{
			if (ListChanged != null)
			{
				ListChanged(this, new ListChangedEventArgs(type, pd));
			}
		}

		/// <summary>
		/// Establece de manera rápida el rango de columnas visibles.
		/// </summary>
		public void ColumnaMostrarRango(object[] columns)
		{
			try
			{
				// The reset happens in finally so that an invalid element, which throws, does not
				// leave change events switched off.
				mCambiandoColumnasEnLote = true;
				
				/* Ocultar todas */
				this.ColumnaOcultarTodas();
				
				/* Agregar de manera rapidita las columnas como visibles */
				foreach (object c in columns)
				{
					PropertyDescriptor pd = c as PropertyDescriptor;
					if (pd != null)
					{
						ColumnaMostrar(pd);
					}
					else
					{
						string sName = c as string;
						if (sName != null)
						{
							ColumnaMostrar(sName);
						}
						else
						{
							// Columns added before the bad element stay visible, and the earlier
							// columns have already been cleared.
							throw new InvalidCastException("Como columnas de una colección sólo se acepta un string con el nombre de la columna o un PropertyDescriptor.");
						}
					}
				}
			}
			finally
			{
				mCambiandoColumnasEnLote = false;
				OnColumnasVisiblesChanged();
			}
		}

		public void ColumnaOcultar(string nombreColumna)
		{
			/* Obtener la columna a borrar... */
			PropertyDescriptor pdColumna = this.ColumnasVisibles[nombreColumna];
			
			/* ... y ocultarla si existe. */
			if (pdColumna != null)
			{
				ColumnaOcultar(pdColumna);
			}
		}

		public void ColumnaOcultar(PropertyDescriptor pdColumna)
		{
			/* Verificar que la columna esté visible. */
			if (ColumnaVisible(pdColumna))
			{
				/* Quitar la columna de la lista de columnas visibles... */
				ColumnasVisibles.Remove(pdColumna);

				/* Notificar que se ha cambiado la lista de columnas visibles... */
				if (!mCambiandoColumnasEnLote)
				{
					OnColumnasVisiblesChanged();
				}
				OnListChanged(ListChangedType.PropertyDescriptorDeleted, pdColumna);
			}
		}

		public bool ColumnaVisible(string nombreColumna)
		{
			return (this.ColumnasVisibles[nombreColumna] != null);
		}

		public bool ColumnaVisible(PropertyDescriptor pdColumna)
		{
			return this.ColumnasVisibles.Contains(pdColumna);
		}

		public void ColumnaMostrarTodas()
		{
			try
			{
				mCambiandoColumnasEnLote = true;
				
				foreach (PropertyDescriptor pd in this.PropiedadesDeT)
				{
					ColumnaMostrar(pd);
				}
				// Raised here on purpose, since the flag suppressed it in each ColumnaMostrar
				// call.
				OnColumnasVisiblesChanged();
			}
			finally
			{
				mCambiandoColumnasEnLote = false;
			}
		}

		public void ColumnaOcultarTodas()
		{
			ColumnasVisibles.Clear();
			
			/* Notificar que se ha cambiado la lista de columnas visibles... */
			if (!mCambiandoColumnasEnLote)
			{
				OnColumnasVisiblesChanged();
			}
		}
		#endregion Agregar columnas

		#region Evento de cambios en columnas visibles
		public event EventHandler ColumnasVisiblesChanged;
		/// <devdoc>
		///		Si hay cambios en las columnas visibles. 
		/// </devdoc>
		private void OnColumnasVisiblesChanged()
		{
			// Clears the cached totalizable columns so they are rebuilt from the new visible set.
			mColumnasTotalizables = null;
			if (null != ColumnasVisiblesChanged)
			{
				ColumnasVisiblesChanged(this, EventArgs.Empty);
			}
		}
		#endregion Evento de cambios en columnas visibles
		#endregion Manejo de columnas

		#region Miembros de ITypedList
		private PropertyDescriptorCollection mPropiedadesDeT;
		
		private PropertyDescriptorCollection PropiedadesDeT
		{
			get
			{
				if (mPropiedadesDeT == null)
				{
					mPropiedadesDeT = PropertyDescriptorInterior.ObtenerPropertyDescriptorCollection(typeof(T));
				}
				return mPropiedadesDeT;
			}
		}

		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			PropertyDescriptor[] pdc = new PropertyDescriptor[this.ColumnasVisibles.Count];
			this.ColumnasVisibles.CopyTo(pdc, 0);
			// Returns a read-only copy, so the grid cannot change the visible set through it.
			return new PropertyDescriptorCollection(pdc, true);
		}
		#endregion Miembros de ITypedList

		#region Columnas totalizables y totalizar
		private PropertyDescriptorCollection mColumnasTotalizables;
		/// <summary>
		/// Las columnas que pueden ser totalizadas.
		/// </summary>
		public PropertyDescriptorCollection ColumnasTotalizables
		{
			get
			{
				if (mColumnasTotalizables == null)
				{
					// Only visible columns of type byte, int, long, float, double or decimal
					// qualify; nullable types do not. The result is cached until the visible
					// columns change.
					PropertyDescriptorCollection totalizables = new PropertyDescriptorCollection(null);
					
					/* Evaluar si hay columnas que son de tipo valor. */
					foreach (PropertyDescriptor pd in this.ColumnasVisibles)
					{
						/* Por ahora tomaremos sólo las columnas que no son de tipo referencia, 
						 * calculables por int, long, etc.
						 */
						if (pd.PropertyType.IsValueType)
						{
							if (pd.PropertyType == typeof(byte)
								|| pd.PropertyType == typeof(int)
								|| pd.PropertyType == typeof(long)
								|| pd.PropertyType == typeof(float)
								|| pd.PropertyType == typeof(double)
								|| pd.PropertyType == typeof(decimal))
							{
								totalizables.Add(pd);
							}
						}
					}

					/* Crear la colección inmutable de columnas */
					if (totalizables != null)
					{
						PropertyDescriptor[] pdc = new PropertyDescriptor[totalizables.Count];
						totalizables.CopyTo(pdc, 0);
						mColumnasTotalizables = new PropertyDescriptorCollection(pdc, true);
                    }
				}
				return mColumnasTotalizables;
			}
		}

		private PropertyDescriptor mColumnaTotalizar;
		/// <summary>
		/// Columna sobre la que se debe totalizar... si la columna está vacía no se realizan cálculos...
		/// </summary>
		public PropertyDescriptor ColumnaTotalizar
		{
			get { return mColumnaTotalizar; }
			set
			{
				mColumnaTotalizar = value;
			}
		}

		public string ColumnaTotalizarNombre
		{
			get
			{
				if (mColumnaTotalizar == null)
					return null;
				else
					return mColumnaTotalizar.Name;
			}
			set
			{
				// Only a visible column can be chosen by name; any other name leaves
				// ColumnaTotalizar null.
				ColumnaTotalizar = ColumnasVisibles[value];
			}
		}

		private PropertyDescriptor PropertyDescriptorDeNombre(string nombre)
		{
			// Obtener desde colecciión de visibles
			PropertyDescriptor pd = this.ColumnasVisibles[nombre];
			if (pd == null)
			{
				// Buscarla si no está enb la de visibles
				pd = this.PropiedadesDeT[nombre];
			}
			return pd;
		}

		public object CalcularTotalDeColumna()
		{
			if (this.ColumnaTotalizar == null)
			{
				return null;
			}
			return CalcularTotalDeColumna(this.ColumnaTotalizar);
		}

		public object CalcularTotalDeColumna(string nombre)
		{
			return CalcularTotalDeColumna(PropertyDescriptorDeNombre(nombre));
		}

		public object CalcularTotalDeColumna(PropertyDescriptor pd)
		{
			/* El Type de PropertyDescriptor deberá ser el tipo de la columna que
			 * debe totalizarse para que el código de tipo pueda convertirla en el
			 * tipo que corresponda. Esto es necesario porque en todo caso el usuario
			 * de la clase DEBE proveer la columna sobre la que se calculará el total.
			 * Si esto no ocurre el cálculo no puede realizarse porque no se sabe 
			 * que columna es la que debe totalizar.
			 */
			if (pd.PropertyType == typeof(byte))
			{
				/* Si son bytes sumarlos y devolver el resultado... */
				byte total = CalcularTotalDeColumnaByte(pd);
				return total;
			}
			
			if (pd.PropertyType == typeof(int))
			{
				/* Si son enteros sumarlos y devolver el resultado... */
				int total = CalcularTotalDeColumnaInt(pd);
				return total;
			}

			if (pd.PropertyType == typeof(long))
			{
				/* Si son enteros largos sumarlos y devolver el resultado... */
				long total = CalcularTotalDeColumnaLong(pd);
				return total;
			}

			if (pd.PropertyType == typeof(float))
			{
				/* Si son float sumarlos y devolver el resultado... */
				float total = CalcularTotalDeColumnaFloat(pd);
				return total;
			}

			if (pd.PropertyType == typeof(double))
			{
				/* Si son double sumarlos y devolver el resultado... */
				double total = CalcularTotalDeColumnaDouble(pd);
				return total;
			}

			if (pd.PropertyType == typeof(decimal))
			{
				/* Si son decimales sumarlos y devolver el resultado... */
				decimal total = CalcularTotalDeColumnaDecimal(pd);
				return total;
			}

			// For unsupported types the exception object is returned as the result, not thrown.
			return new NotImplementedException("No se ha implementado un totalizador para el tipo " + pd.PropertyType.Name);
		}
		
		public byte CalcularTotalDeColumnaByte(string nombre)
		{
			return CalcularTotalDeColumnaByte(PropertyDescriptorDeNombre(nombre));
		}

		public byte CalcularTotalDeColumnaByte(PropertyDescriptor pd)
		{
			// Waits for any background load first; after the timeout it still sums whatever has
			// been loaded.
			mColeccion.CompletarCargaAsincrona();
			
			byte total = 0;
			foreach (T t in mColeccion)
			{
				// The sum is unchecked, so byte totals wrap: 200 + 100 gives 44. A null value
				// makes the unboxing cast throw.
				total += (byte)pd.GetValue(t);
			}
			return total;
		}

		public int CalcularTotalDeColumnaInt(string nombre)
		{
			return CalcularTotalDeColumnaInt(PropertyDescriptorDeNombre(nombre));
		}

		public int CalcularTotalDeColumnaInt(PropertyDescriptor pd)
		{
			mColeccion.CompletarCargaAsincrona();
			
			int total = 0;
			foreach (T t in mColeccion)
			{
				// The sum is unchecked, so it wraps past int.MaxValue. The unboxing cast requires
				// the value to be exactly an int.
				total += (int)pd.GetValue(t);
			}
			return total;
		}

		public long CalcularTotalDeColumnaLong(string nombre)
		{
			return CalcularTotalDeColumnaLong(PropertyDescriptorDeNombre(nombre));
		}

		public long CalcularTotalDeColumnaLong(PropertyDescriptor pd)
		{
			mColeccion.CompletarCargaAsincrona();
			
			long total = 0;
			foreach (T t in mColeccion)
			{
				total += (long)pd.GetValue(t);
			}
			return total;
		}

		public float CalcularTotalDeColumnaFloat(string nombre)
		{
			return CalcularTotalDeColumnaFloat(PropertyDescriptorDeNombre(nombre));
		}

		public float CalcularTotalDeColumnaFloat(PropertyDescriptor pd)
		{
			mColeccion.CompletarCargaAsincrona();
			
			float total = 0;
			foreach (T t in mColeccion)
			{
				total += (float)pd.GetValue(t);
			}
			return total;
		}

		public double CalcularTotalDeColumnaDouble(string nombre)
		{
			return CalcularTotalDeColumnaDouble(PropertyDescriptorDeNombre(nombre));
		}

		public double CalcularTotalDeColumnaDouble(PropertyDescriptor pd)
		{
			mColeccion.CompletarCargaAsincrona();
			
			double total = 0;
			foreach (T t in mColeccion)
			{
				total += (double)pd.GetValue(t);
			}
			return total;
		}

		public decimal CalcularTotalDeColumnaDecimal(string nombre)
		{
			return CalcularTotalDeColumnaDecimal(PropertyDescriptorDeNombre(nombre));
		}

		public decimal CalcularTotalDeColumnaDecimal(PropertyDescriptor pd)
		{
			mColeccion.CompletarCargaAsincrona();
			
			decimal total = 0;
			foreach (T t in mColeccion)
			{
				total += (decimal)pd.GetValue(t);
			}
			return total;
		}
		#endregion Columnas totalizables y totalizar
	}
}
