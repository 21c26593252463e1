using Aldatix.Negocio.Colecciones;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Implementación asociada a interface IEntidadConOrden
	/// </summary>
	public class EntidadConOrdenImpl
	{
		/// <summary>
		/// Inicializa el orden del objeto recibido en la ultima posición
		/// </summary>
		/// <param name="eco">objeto recibido</param>
		public static void InicializarOrden(IEntidadConOrden eco)
		{
			// With no sibling collection the order is left untouched.
			if (eco.Hermanas != null)
			{
				if (eco.Hermanas.Count > 0)
				{
					// The new order is one past the last sibling's order. This assumes the last
					// item holds the highest order, and it is taken before eco itself is added.
					IEntidadConOrden lIHermana = (IEntidadConOrden) eco.Hermanas[eco.Hermanas.Count - 1];
					eco.Orden = lIHermana.Orden + 1;
				}
				else
				{
					eco.Orden = 1;
				}
			}
		}

		/// <summary>
		/// Intercambia la posición de dos objetos en una colección
		/// </summary>
		/// <param name="eco1">objeto 1</param>
		/// <param name="eco2">objeto 2</param>
		public static void Intercambiar(IEntidadConOrden eco1, IEntidadConOrden eco2)
		{
			if (eco1 == null)
			{
				throw new System.ArgumentNullException("eco1");
			}
			if (eco2 == null)
			{
				throw new System.ArgumentNullException("eco2");
			}

			/* Intercambiar los órdenes de los objetos recibidos */
			int lwTemporal = eco1.Orden;
			eco1.Orden = eco2.Orden;
			eco2.Orden = lwTemporal;

			/* Intercambiar su posición en la colección */
			int lIntPosEnt1 = eco1.Hermanas.IndexOf(eco1);
			int lIntPosEnt2 = eco1.Hermanas.IndexOf(eco2);

			eco1.Hermanas[lIntPosEnt1] = eco2;
			eco1.Hermanas[lIntPosEnt2] = eco1;
		}

		/// <summary>
		/// Cambia un objeto a la posición recibida en la colección
		/// </summary>
		/// <param name="eco">objeto recibido</param>
		/// <param name="nuevaPosicion">nueva posición del objeto</param>
		public static void CambiarPosicion(IEntidadConOrden eco, int nuevaPosicion)
		{
			/* Chequear si está fuera de rango */
			if ((nuevaPosicion < 0) || (nuevaPosicion > (eco.Hermanas.Count - 1)))
			{
				throw new System.ArgumentOutOfRangeException("nuevaPosicion");
			}

			/* Obtener la posición de la entidad eco en la colección y la posición donde se
				desea cambiar, la desde (lIntDesde) será mayor a la hasta (nuevaPosicion)
			*/
			int lIntDesde = eco.Hermanas.IndexOf(eco); // Utiliza el sobreescrito de igualdad
	
			/* Recorrer la colección y recorrer las posiciones. */
			IEntidadConOrden lIAuxiliar = eco;
			int lIntOrdenOriginal = eco.Orden;
			// This only moves an item toward the front (nuevaPosicion <= current index). Each item
			// in the range takes the order of the item it pushes down, and the last one displaced
			// is eco itself, put back at its old index. Example: moving index 3 to index 1 shifts
			// items 1 and 2 down one place each.
			for (int i = nuevaPosicion; i <= lIntDesde; i++)
			{
				IEntidadConOrden lIActual = (IEntidadConOrden)(eco.Hermanas[i]); 

				lIAuxiliar.Orden = (i == lIntDesde) ? lIntOrdenOriginal : lIActual.Orden;
				eco.Hermanas[i] = lIAuxiliar;

				lIAuxiliar = lIActual;
			}
		}

		/// <summary>
		/// Sube un elemento en el orden de una colección
		/// </summary>
		/// <param name="eco">Elemento.</param>
		public static void Subir(IEntidadConOrden eco)
		{
			/* Obtener la posición de la entidad eco en la colección */
			int lindex = eco.Hermanas.IndexOf(eco); // Utiliza el sobreescrito de igualdad

			/* Si el elemento no es el primero, cambia de posición con el anterior */
			if (lindex > 0)
			{
				// Swaps both the order values and the collection slots with the previous sibling;
				// the first item stays where it is.
				Intercambiar(eco, (IEntidadConOrden)eco.Hermanas[lindex - 1]);
			}
		}

		/// <summary>
		/// Baja un elemento en el orden de una colección
		/// </summary>
		/// <param name="eco">Elemento.</param>
		public static void Bajar(IEntidadConOrden eco)
		{
			/* Obtener la posición de la entidad eco en la colección */
			int lindex = eco.Hermanas.IndexOf(eco); // Utiliza el sobreescrito de igualdad
			
			/* Si el elemento no es el último, cambia de posición con el siguiente */
			if (lindex < (eco.Hermanas.Count - 1))
			{
				// The last item is left where it is.
				Intercambiar(eco, (IEntidadConOrden)eco.Hermanas[lindex + 1]);
			}
		}
	}
}
