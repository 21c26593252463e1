using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Data;
using Aldatix.Dal;
using Aldatix.Negocio.Colecciones;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Colección de items representables en un Stock de datos. Es una colección de objetos ESinClaveBase.
	/// </summary>
	/// <typeparam name="T">Tipo de los items que formarán la colección.
	/// Ha de ser del mismo tipo que el usado en el stock que acompañe a esta colección a la hora
	/// de visualizarla, y además debe derivar de ESinClaveBase.</typeparam>
	public class EColeccion<T> : SortableBindingList<T>, ITypedList, IEColeccion, IColeccionVista, IEnumerable<PropertyException>
		where T : ESinClaveBase
	{
		/// <summary>
		/// Los segundos en que se espera a que el background worker termine su trabajo antes de
		/// abandonar la espera, por defecto. Es 30.
		/// </summary>
		private const int TIMEOUTSECONDS = 30;

		#region Atributos
		/// <summary>
		/// Implementación de esta colección como colección de ESinClaveBase, para los métodos que así
		/// la necesitan.
		/// </summary>
		private ColeccionImpl<T> mImpl;
		/// <summary>
		/// Propiedad 'Titulo' de la interfaz IColeccionVista.
		/// </summary>
		private string mTitulo;
		private string mSubtitulo;
		private FiltrosColeccion mFiltros;
		private string mFiltroAdicionalSql;
		private bool mEstaCargado;
		private FabrDBase mFabricaD;
		/// <summary>
		/// Un tipo en que guardo el tipo persistente (en el caso de que el tipo de los componentes no lo sea,
		/// y se use algún truquillo con 'mTiposEspeciales') cuando se carga.
		/// </summary>
		private Type mTipoPersistente;
		/// <summary>
		/// El proceso en segundo plano que realiza la carga asíncrona, o null si no se está cargando así.
		/// </summary>
		private BackgroundWorker bgw;
		#endregion

		#region Constructores y trasteo inicial
		/// <summary>
		/// Crea una nueva instancia sin título.
		/// </summary>
		public EColeccion()
		{
			mImpl = new ColeccionImpl<T>(this);
			mImpl.ListChanged += mImpl_ListChanged;

			// La inicializo aquí en vez de en la declaración de atributos para asegurarme que se me tillan
			// las referencias a las entidades bien.
			mFiltros = new FiltrosColeccion(typeof(T));
		}

		/// <summary>
		/// Crea una nueva instancia con título.
		/// </summary>
		/// <param name="titulo">El título a asignar a la colección.</param>
		public EColeccion(string titulo)
			: this()
		{
			this.Titulo = titulo;
		}
		#endregion
		#region IEntidadColeccion
		/// <summary>
		/// Esto indica el tipo para el que está o se continuará cargando esta colección.
		/// Forma parte del contrato de esta interfaz.
		/// </summary>
		/// <seealso cref="IEntidadColeccion.TipoComponentes"/>
		public Type TipoComponentes
		{
			get { return typeof(T); }
		}
		/// <summary>
		/// El título de la colección, si lo tiene. Forma parte del contrato de esta interfaz.
		/// </summary>
		public string Titulo
		{
			get { return mTitulo; }
			set { mTitulo = value; }
		}
		public string Subtitulo
		{
			get { return mSubtitulo; }
			set { mSubtitulo = value; }
		}
		public FiltrosColeccion Filtros
		{
			get { return mFiltros; }
		}
		public string FiltroAdicionalSql
		{
			get { return mFiltroAdicionalSql; }
			set { mFiltroAdicionalSql = value; }
		}
		public bool EstaCargado
		{
			get { return mEstaCargado; }
		}
		/// <summary>
		/// La fábrica de acceso a datos que se usará para la carga de esta colección.
		/// </summary>
		public FabrDBase FabricaD
		{
			get { return mFabricaD; }
			set
			{ 
				mFabricaD = value;
				// Si la fábrica de la colección cambia pasamos el cambio a los elementos que ya tenga cargados.
				foreach (ESinClaveBase e in this)
					e.FabricaD = value;
			}
		}
		/// <summary>
		/// Si se llama a este método y no se ha asignado alguna fábrica a esta colección, entonces
		/// se busca una por defecto, buscando una que corresponda al esquema de la clase T que es
		/// componente de esta colección. Si tampoco se encuentra en esta búsqueda, entonces se lanza
		/// un DalException.
		/// </summary>
		private void AsignarFabricaD()
		{
			// The method returns early only when both a factory and the persistent type are known.
			// A factory assigned by hand still goes through the type resolution below.
			if (this.FabricaD != null && mTipoPersistente != null)
				return;
			// The persistent type defaults to T and is replaced below only when T has no table
			// attribute.
			this.mTipoPersistente = this.TipoComponentes;

			TablaAttribute tbl = InspectorDeAtributos.TablaAttributeDeEntidad(mTipoPersistente);
			if (tbl == null)
			{
				// No es un tipo persistente. A ver si se le ha indicado un tipo persistente que entre
				// a jugar cuando se den unas determinadas condiciones.
				if (mTiposEspeciales == null)
					throw new DalException("La clase " + this.TipoComponentes.Name + " componente de esta colección no es persistente," +
						" y tampoco se han definido tipos especiales a usar para las instancias.");
				// The first special type, in registration order, that has a table attribute
				// becomes the type used for queries. Later persistent entries are not considered
				// here.
				foreach (KeyValuePair<Type, IFiltro> kvp in mTiposEspeciales)
				{
					tbl = InspectorDeAtributos.TablaAttributeDeEntidad(kvp.Key); // Puede ser null si no es persistente.
					if (tbl != null)
					{
						this.mTipoPersistente = kvp.Key;
						break;
					}
				}
				if (tbl == null)
					throw new DalException("La clase " + this.TipoComponentes.Name + " componente de esta colección no es persistente, ni las usadas como tipos especiales.");
			}

			// Assigning through the property also pushes the factory to any items already in the
			// list.
			if (this.FabricaD == null)
				this.FabricaD = FabrDBase.ObtenerFabrica(tbl.Esquema);
			if (this.FabricaD == null)
				throw new DalException(String.Format(@"No se ha asignado una fábrica de acceso a datos, ni puede encontrarse una por defecto aplicable al esquema {0} para {1}.", tbl.Esquema, this.TipoComponentes.Name));
		}
		/// <summary>
		/// Carga esta colección de forma síncrona, usando la fábrica de acceso a datos asignada o, si es null,
		/// buscando una por defecto.
		/// </summary>
		public void Cargar()
		{
			Cargar(false);
		}
		/// <summary>
		/// Carga esta colección de forma síncrona o asíncrona, usando la fábrica de acceso a datos asignada o, si es null,
		/// buscando una por defecto.
		/// </summary>
		/// <param name="asincronamente">Si se desea una carga asíncrona, hay que poner true éste parámetro.</param>
		public void Cargar(bool asincronamente)
		{
			// The factory and persistent type must be resolved before Clear and before the worker
			// starts. This is because CargarCore and the filter evaluation read both.
			this.AsignarFabricaD();
			if (bgw != null)
				// Nunca debería llegar a ocurrir, pero. Por si el usuario llama a ésto encontrándose activado el bgw.
				if (!this.CancelarCargaAsincrona()) // Le damos margen para bien terminar, o que se cancele.
					bgw = null;

			// The deletion queue is emptied after Clear, so deletions pending from the previous
			// contents are lost on reload.
			this.Clear();
			this.colaBorrados = null;
			if (asincronamente)
			{
				// Items buffered by a previous worker are discarded before the new one starts.
				mBuferAsincrono.Clear();
				bgw = new BackgroundWorker();
				bgw.DoWork += bgw_DoWork;
				bgw.WorkerReportsProgress = true;
				bgw.ProgressChanged += bgw_ProgressChanged;
				bgw.RunWorkerCompleted += bgw_RunWorkerCompleted;
				bgw.WorkerSupportsCancellation = true;
				bgw.RunWorkerAsync();
			}
			else
			{
				this.CargarCore();
				OnCargaCompletada();
			}
		}
		public bool EstaCargandoAsincronamente
		{
			get { return bgw != null; }
		}
		void bgw_DoWork(object sender, DoWorkEventArgs e)
		{
			this.CargarCore();
			if (bgw.CancellationPending)
				e.Cancel = true;
			// Clearing bgw here is what releases the wait loop in EsperarFinTareaSegundoPlano.
			// EstaCargandoAsincronamente also turns false at this point, before RunWorkerCompleted
			// runs.
			bgw = null;
		}
		private void CargarCore()
		{
			FabricaD.CargarColeccion(this, this.mTipoPersistente);
			// Una vez cargada una colección en memoria, será seguramente modificada por el usuario,
			// representando al stock actual en memoria. En ese caso habrá que borrar los que se quiten.
			// Pero si se desea no borrarlos lo podrá cambiar con la propiedad correspondiente.
			BorrarAlQuitar = true;
			mEstaCargado = true;
		}
		void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Puede no llamar el BGW que haya llegado a hacer bgw = null. El bgw que quedará accesible en bgw podrá
			// ser otro, y ese no debe ser tenido en cuenta.
			if (bgw == null || (BackgroundWorker)sender == bgw)
			{
				T nuevo = (T)e.UserState;
				// The item is added only if it was still in the buffer. If MoverBufer or
				// RunWorkerCompleted already moved it, Remove returns false, so no item is ever
				// added twice.
				if (this.QuitarBufer(nuevo))
					AgregarEnOrden(nuevo);
			}
		}
		public event EventHandler CargaCompletada;
		private void OnCargaCompletada()
		{
			if (CargaCompletada != null)
				CargaCompletada(this, EventArgs.Empty);
		}
		public event EventHandler<ExceptionEventArgs> CargaFallida;
		private void OnCargaFallida(Exception ex)
		{
			if (CargaFallida != null)
				CargaFallida(this, new ExceptionEventArgs(ex));
		}
		void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A cancelled or failed load is reported through CargaFallida, and buffered items are not moved
			// into the list. Only a completed load fires CargaCompletada.
			if (e.Error != null || e.Cancelled)
				OnCargaFallida(e.Error);
			else
			{
				this.MoverBufer();
				OnCargaCompletada();
			}
			// bgw is cleared only if it still refers to this worker, so a newer load that has
			// already started is not disturbed.
			if ((BackgroundWorker)sender == bgw)
				bgw = null;
		}
		/// <summary>
		/// Intenta cancelar la carga de esta colección, sólo podrá resultar si previamente se ha indicado
		/// que se hace de forma asíncrona. Cancelar en este caso hace que se detenga el hilo donde se hace
		/// la carga de la colección a la vez que se detiene esta aplicación en modo usuario, hasta que
		/// la carga termine o transcurran tantos segundos seguidos como se indiquen al llamarlo, sin ocurrir
		/// lo primero. Si no estuviera previamente cargando, no se detiene la aplicación en modo usuario, y devuelve false.
		/// </summary>
		/// <returns>Devuelve true si se canceló. False si no estaba cargando o si hubo timeout de TIMEOUTSECONDS segundos
		/// sin luego terminar ni cancelar.</returns>
		public bool CancelarCargaAsincrona()
		{
			return CancelarCargaAsincrona(TIMEOUTSECONDS);
		}
		/// <summary>
		/// Intenta cancelar la carga de esta colección, sólo podrá resultar si previamente se ha indicado
		/// que se hace de forma asíncrona. Cancelar en este caso hace que se detenga el hilo donde se hace
		/// la carga de la colección a la vez que se detiene esta aplicación en modo usuario, hasta que
		/// la carga termine o transcurran tantos segundos seguidos como se indiquen al llamarlo, sin ocurrir
		/// lo primero. Si no estuviera previamente cargando, no se detiene la aplicación en modo usuario, y devuelve false.
		/// </summary>
		/// <param name="tiempoEspera">Los segundos que se pararán el hilo de aplicación usuario para conceder
		/// al hilo en que se está cargando terminar la tarea.</param>
		/// <returns>Devuelve true si la carga quedó cancelada. False si no estaba cargando o si hubo timeout
		/// sin terminar ni cancelar.</returns>
		public bool CancelarCargaAsincrona(int tiempoEspera)
		{
			if (EstaCargandoAsincronamente)
			{
				bgw.CancelAsync();
				return EsperarFinTareaSegundoPlano(tiempoEspera, true);
			}
			else
				return false;
		}
		/// <summary>
		/// Una forma de obligar a que termine el proceso asíncrono, volcando a la colección los items que
		/// ya se hayan cargado. Como mucho esperará TIMEOUTSECONDS segundos y después abandonará.
		/// </summary>
		/// <returns>False si se abandonó la espera por timeout. En otro caso true.</returns>
		public bool CompletarCargaAsincrona()
		{
			return this.CompletarCargaAsincrona(TIMEOUTSECONDS);
		}

		/// <summary>
		/// Una forma de obligar a que termine el proceso asíncrono, volcando a la colección los items que
		/// ya se hayan cargado. Como mucho esperará tantos segundos como se digan y después abandonará.
		/// Siempre esperará o bien hasta que termine el proceso asíncrono, o hasta el tiempo máximo indicado,
		/// de modo que si ya no estaba ejecutándose el proceso asíncrono, no habrá ningún tiempo de espera.
		/// </summary>
		/// <param name="tiempoEspera">Durante cuántos segundos se esperará hasta tener que
		/// abandonar en el caso de que no se haya terminado dentro de este tiempo.</param>
		/// <returns>False si se abandonó la espera por timeout. En otro caso true.</returns>
		public bool CompletarCargaAsincrona(int tiempoEspera)
		{
			return EsperarFinTareaSegundoPlano(tiempoEspera, false);
		}
		/// <summary>
		/// Espera el fin de la carga asíncrona, pausando la aplicación en la que esté este componente.
		/// </summary>
		/// <param name="tiempoEspera">Durante cuántos segundos habrá de estar esperando como mucho a que se cancele
		/// o termine la carga.</param>
		/// <param name="cancelando">True si se llamó a este método porque se ha estado cancelando.</param>
		/// <returns>Si fracasó en el timeout devuelve false. En otro caso true.</returns>
		private bool EsperarFinTareaSegundoPlano(int tiempoEspera, bool cancelando)
		{
			DateTime inicio = DateTime.Now;
			// The loop ends only when the worker clears bgw. While waiting, the calling thread is
			// blocked and checks every 10 ms.
			while (bgw != null)
			{
				if (!cancelando)
					MoverBufer(); // Obviamente no será necesario hacer ésto si hemos cancelado la carga.
				System.Threading.Thread.Sleep(10);
				// Calculamos en cada vuelta cuánto tiempo ha pasado. Si supera el máximo, abandonamos a la fuerza.
				if ((DateTime.Now - inicio).TotalSeconds > tiempoEspera)
					return false;
			}
			// Also reached at once, with no sleep, when no asynchronous load is running.
			return true;
		}
		#endregion

		#region Bufer de carga asíncrona
		private Collection<T> mBuferAsincrono = new Collection<T>();
		/// <summary>
		/// A Mutex guards the buffer because AgregarBufer runs on the worker thread while
		/// QuitarBufer and MoverBufer run on the caller's thread.
		/// </summary>
		private System.Threading.Mutex mMutexBuferAsincrono = new System.Threading.Mutex();
		private void AgregarBufer(T nuevo)
		{
			mMutexBuferAsincrono.WaitOne();
			{
				mBuferAsincrono.Add(nuevo);
			}
			mMutexBuferAsincrono.ReleaseMutex();
		}
		private bool QuitarBufer(T viejo)
		{
			mMutexBuferAsincrono.WaitOne();
			bool ret = mBuferAsincrono.Remove(viejo);
			mMutexBuferAsincrono.ReleaseMutex();
			return ret;
		}
		private void MoverBufer()
		{
			mMutexBuferAsincrono.WaitOne();
			foreach (T nuevo in mBuferAsincrono)
				AgregarEnOrden(nuevo);
			mBuferAsincrono.Clear();
			mMutexBuferAsincrono.ReleaseMutex();
		}
		#endregion
		#region Variabilidad en el mismo list, por tipos distintos
		protected override void ClearItems()
		{
			// Clear queues the stored items for deletion on the next Guardar. Cargar empties the
			// queue after clearing, so a reload drops pending deletions.
			foreach (T e in this)
				if (e.Existe)
					this.ColaBorrados.Enqueue(e);
			base.ClearItems();
		}
		/// <summary>
		/// Los tipos especiales que sólo se usan en caso de que el tipo del que se desee cargar esta colección
		/// no sea persistente. En otro caso han de ser null.
		/// </summary>
		private List<KeyValuePair<Type, IFiltro>> mTiposEspeciales;
		/// <summary>
		/// Obtiene la colección de los tipos usables en lugar del tipo declarado, si es que el tipo
		/// declarado no es accesible desde el DAL usado. Cada tipo que puede usarse en lugar del tipo usual,
		/// lleva una condición acompañada de qué condiciones debe cumplir un elemento seleccionado de la BD
		/// para poder ser tratado como tal y no como el tipo usual.
		/// </summary>
		public List<KeyValuePair<Type, IFiltro>> TiposEspeciales
		{
			get { return this.mTiposEspeciales; }
		}
		public void UsarTipoEntidad(Type tipo, IFiltro criterio)
		{
			if (tipo == null)
				throw new ArgumentNullException("tipo");
			if (criterio == null)
				throw new ArgumentNullException("criterio");
			if (mTiposEspeciales == null)
				mTiposEspeciales = new List<KeyValuePair<Type, IFiltro>>();
			mTiposEspeciales.Add(new KeyValuePair<Type, IFiltro>(tipo, criterio));
		}
		/// <summary>
		/// Types registered with UsarTipoEntidad are tried in the order they were added, and the
		/// first whose filter matches the row wins. If none match, or none are registered, T is
		/// used.
		/// </summary>
		private Type ObtenerTipoComponente(object reader, object asignaciones)
		{
			if (this.mTiposEspeciales != null)
				foreach (KeyValuePair<Type, IFiltro> kvp in mTiposEspeciales)
					if (this.EvaluarFiltro(kvp.Value, reader, asignaciones))
						return kvp.Key;
			return typeof(T);
		}
		private bool EvaluarFiltro(IFiltro filtro, object reader, object asignaciones)
		{
			if (filtro == null)
				throw new ArgumentNullException("filtro");

			FiltrosColeccion colFiltros = filtro as FiltrosColeccion;
			if (colFiltros != null)
			{
				// An empty OR group evaluates to false and an empty AND group to true. This
				// follows from the loops below.
				if (colFiltros.ActuaComoOr)
				{
					foreach (IFiltro f in colFiltros)
						if (EvaluarFiltro(f, reader, asignaciones))
							return true;
					return false;
				}
				else
				{
					foreach (IFiltro f in colFiltros)
						if (!EvaluarFiltro(f, reader, asignaciones))
							return false;
					return true;
				}
			}

			FiltroSimple filtroSimple = filtro as FiltroSimple;
			if (filtroSimple != null)
				return filtroSimple.EvaluarValor(this.FabricaD.ObtenerValor(this.mTipoPersistente, reader, asignaciones, filtroSimple.NombrePropiedad, null));

			// Only FiltrosColeccion and FiltroSimple are understood. Any other IFiltro stops the
			// load with this exception.
			throw new InvalidCastException("Se ha encontrado un filtro de un tipo que no se asimila a FiltroSimple ni a FiltrosColeccion. El tipo es: " + filtro.GetType().Name);
		}
		#endregion

		#region Instanciar y añadir, extrayendo de un IDataReader
		private ESinClaveBase CrearInstanciaComponente(object reader, object asignaciones)
		{
			// A continuación he de decidir de qué tipo crear la instancia. Quizás ahora elija el tipo usual, o quizás la
			// BD esté indicándome que he de crear otro tipo distinto...
			ESinClaveBase ret = (ESinClaveBase)Activator.CreateInstance(this.ObtenerTipoComponente(reader, asignaciones));
			// Every created item gets the collection's factory, including items of a special type.
			ret.FabricaD = FabricaD;
			return ret;
		}
		public ESinClaveBase AgregarNuevo(object reader, object asignaciones)
		{
			T nuevo = (T)CrearInstanciaComponente(reader, asignaciones);
			// A continuación he de ver si estoy cargando una colección, en la que todos sus elementos referencias al mismo objeto
			// en una cierta propiedad. Si es el caso no es necesario que profundice a través de la base de datos buscando ese objeto
			// para cada elemento que se añade, ya que será el mismo que se ha ido asignando en la primera carga.
			Dictionary<string, ESinClaveBase> valProps = new Dictionary<string, ESinClaveBase>();
			foreach (IFiltro iFiltro in Filtros)
			{
				FiltroEntidad filtro = iFiltro as FiltroEntidad;
				if (filtro != null)
					// PropertyDescriptorInterior no es tenido en cuenta porque son múltiples entidades autocargadas en propiedad.
					if (filtro.Operador == FiltroSimple.TipoOperador.Igual && filtro.Entidad != null && !(filtro.PropertyDescriptor is PropertyDescriptorInterior))
					{
						valProps[filtro.NombrePropiedad] = filtro.Entidad;
						// La propiedad podría estar en ocultación por herencia, y todos esos usos también se autocargarían,
						// con lo que los usos en lógica en el padre también serían usados.
						InspectorDeAtributos ins = InspectorDeAtributos.CrearInspector(typeof(T));
						PropertyInfo pi = InspectorDeAtributos.ObtenerPropiedad(filtro.PropertyDescriptor.ComponentType, filtro.PropertyDescriptor.Name);
						PropertyInfo sobreesc = ins.PropiedadSobreescribe(pi);
						// The same entity is also recorded under every property that hides this
						// one, and every property it hides, up and down the inheritance chain.
						// Code using the base or derived name then sees the same object.
						while (sobreesc != null)
						{
							valProps[sobreesc.Name] = filtro.Entidad;
							sobreesc = ins.PropiedadSobreescribe(sobreesc);
						}
						PropertyInfo sobreescBy = ins.PropiedadSobreescritaPor(pi);
						while (sobreescBy != null)
						{
							valProps[sobreescBy.Name] = filtro.Entidad;
							sobreescBy = ins.PropiedadSobreescritaPor(sobreescBy);
						}
					}
			}

			// En el caso de que sean FKs, tengan que instanciarse las propiedades a estas entidades, en las que será necesario
			// consultar por clave en la BD. Eso sólo en el caso de que las instancias sean persistentes, en otro caso, no.
			// Si no tiene FKs, sólo habré de extraer las columnas tal cual, utilizando CargarElementoDeColeccion.
			foreach (PropertyDescriptor pdColumna in mImpl.ColumnasVisibles)
			{
				PropertyDescriptorInterior pdiColumna = pdColumna as PropertyDescriptorInterior;
				ESinClaveBase componenteDeColumna = null;
				PropertyDescriptor pdSeparado = pdColumna;
				string rutaDentroDeColeccion = null;
				// Walks a nested column path such as A.B.C one level at a time.
				// componenteDeColumna stays null while the owner is still the new row itself.
				while (pdiColumna != null)
				{
					// Mientras no hayan fallado las claves de cualquier componente emisario, los
					// contrastes de propiedad se han de hacer en el componente emisario de la propiedad
					// actual, y no necesariamente en la "this". Por eso estos 2 contrastes se encuentran
					// aquí, y no fuera del bucle.
					if (componenteDeColumna == null)
					{
						// El componente emisario de la actual propiedad seguro que es "this", porque todavía
						// no ha fallado ninguno por el camino.
						if (!valProps.ContainsKey(pdiColumna.Puntero.Name))
						{
							// El problema: el tipo generado en interior puede contrastarse también con el usado en una FK.
							ESinClaveBase creado = AgregarNuevaHija(reader, pdiColumna, asignaciones, null, nuevo);
							// A null result means a null foreign key or an entity that cannot be
							// reached. The column is then skipped, and nothing is stored in
							// valProps.
							if (creado == null)
								// Porque no se crea si la clave de la FK es nula, o porque la entidad remota asociada no es accesible
								// desde el mapa de mapeos con el que se consultó en la BD.
								break;
							valProps[pdiColumna.Puntero.Name] = creado;
							break;
						}
						else
						{
							componenteDeColumna = valProps[pdiColumna.Puntero.Name];
							// A preset entry may hold null, and then there is nothing deeper to
							// fill.
							if (componenteDeColumna == null)
								break;
							rutaDentroDeColeccion = ConstructorSelect.ProfundizarRuta(rutaDentroDeColeccion, pdiColumna.Puntero.Name);
							pdSeparado = pdiColumna.Interno;
							pdiColumna = pdSeparado as PropertyDescriptorInterior;
						}
					}
					else
					{
						// Este es el punto de profundización.
						ESinClaveBase valPropEntidadEmisor = (ESinClaveBase)pdiColumna.Puntero.GetValue(componenteDeColumna);
						if (valPropEntidadEmisor == null) // Porque pudo quedar una FK null.
							break;
						// An entity that is already loaded is descended into without a query. An
						// unloaded one is replaced by one read from the row at the current route,
						// which may be null when the foreign key is null.
						if (!valPropEntidadEmisor.EstaCargado)
						{
							pdiColumna.Puntero.SetValue(componenteDeColumna, AgregarNuevaHija(reader, pdiColumna, asignaciones, rutaDentroDeColeccion, nuevo));
							// Nota: Esa llamada también puede devolver null, lo que habrá que interpretar como que la FK es null.
							break;
						}
						componenteDeColumna = valPropEntidadEmisor;
						rutaDentroDeColeccion = ConstructorSelect.ProfundizarRuta(rutaDentroDeColeccion, pdiColumna.Puntero.Name);
						pdSeparado = pdiColumna.Interno;
						pdiColumna = pdSeparado as PropertyDescriptorInterior;
					}
				}

				// After the walk, the last property is itself an entity reference and is filled
				// the same way. At the top level this happens only if no filter preset it. When
				// nested, it happens only if the owner allows changes to that property.
				if (pdSeparado.PropertyType.IsSubclassOf(typeof(ESinClaveBase)))
				{
					if (componenteDeColumna == null)
					{
						if (!valProps.ContainsKey(pdColumna.Name))
						{
							// El problema: el tipo generado en interior puede contrastarse también con el usado en una FK.
							ESinClaveBase creado = this.AgregarNuevaHija(reader, pdSeparado, asignaciones, null, nuevo);
							if (creado != null)
								valProps[pdColumna.Name] = creado;
						}
					}
					else
					{
						ESinClaveBase valPropEntidadEmisor = (ESinClaveBase)pdSeparado.GetValue(componenteDeColumna);
						if (valPropEntidadEmisor != null && !valPropEntidadEmisor.EstaCargado && componenteDeColumna.Modificable(pdSeparado.Name))
							pdSeparado.SetValue(componenteDeColumna, this.AgregarNuevaHija(reader, pdSeparado, asignaciones, rutaDentroDeColeccion, nuevo));
					}
				}
			}

			// Ahora saco la entidad principal.
			nuevo.CargarElementoDeColeccion(reader, valProps, asignaciones, null);

			#region Agregar a la colección el ya completado 'nuevo
			// A null bgw means a synchronous load, so the item goes straight into the list. During
			// an asynchronous load it goes through the buffer instead.
			if (bgw == null)
				// Se estaba cargando de forma síncrona.
				AgregarEnOrden(nuevo);
			else
			{
				// Se cargaba de forma asíncrona.
				// Para evitar el acceso sin sentido a esta colección antes de estar preparada para usarse
				// en condiciones, el propio EColeccion ha de tener un buffer de estas instancias antes de agregarse de
				// verdad a la colección.
				AgregarBufer(nuevo);
				// The buffer entry must be added before ReportProgress, so the progress handler
				// finds the item to remove and insert.
				bgw.ReportProgress(50, nuevo);
				// El buffer se volcará a la colección cuando bgw notifique el progreso o que ha terminado.
				if (bgw.CancellationPending)
				{
					return null;
				}
			}
			#endregion
			return nuevo;
		}
		/// <summary>
		/// Usado para la propiedad pd que es una entidad de negocio formando parte de la fila actual de un reader, que ha de devolverse
		/// cargada completa, pero como no ha sido consultada me dispongo a hacerlo yo ahora, éste método es el que se encarga.
		/// </summary>
		/// <param name="reader">La fila desde donde indagar en la BD la propiedad pd, que no es una colección.</param>
		/// <param name="pd">El descriptor de la propiedad no cargada que hay que profundizar.</param>
		/// <param name="asignaciones">Los datos adjuntos a la consulta, típicamente OrigenAsignacionesPorNombre.</param>
		/// <param name="ruta">La ruta del objeto en el que está pd, dentro de las columnas del reader, hasta la ruta en la que
		/// está este objeto local (en realidad no depende de this). Tendrá la forma 'MiPropiedad.MiOtraPropiedad...' hasta la
		/// apropiada respecto al select primero de esta larga serie de otros usados para completar todas las propiedades del elemento
		/// que se agregará a esta instancia de EColeccion.</param>
		/// <param name="padre">Entidad propietaria, profundizando, de pd, pero no la contenedora.</param>
		/// <returns>Una instancia de la entidad de negocio pd leida del reader, por su clave, en el lugar indicado.</returns>
		private ESinClaveBase AgregarNuevaHija(object reader, PropertyDescriptor pd, object asignaciones, string ruta, ESinClaveBase padre)
		{
			PropertyDescriptorInterior pdi = pd as PropertyDescriptorInterior;
			PropertyDescriptor pdReal = pdi == null ? pd : pdi.Puntero;
			// Non-persistent property types are never resolved from the row.
			if (!InspectorDeAtributos.EsPersistenteEntidad(pdReal.PropertyType))
				// No es una EntidadPersistenteBase, y no he de completar sus datos.
				return null;
			Attribute atrib = pdReal.Attributes[typeof(CampoAttribute)];
			// Only ordinary mapped fields are followed. Properties without CampoAttribute, or with
			// a custom mapping, yield null.
			if (atrib == null || atrib.GetType() == typeof(CampoMapeoPersonalizadoAttribute))
				return null;
			// Habrá que tirar del tipo del padre, a ver si esta propiedad está en ocultación y no quieren que tire de
			// ella el DAL, y que sea la propiedad original la que se trate.
			// Para ello determino qué propiedad hay que usar según la propiedad en ocultación más superior de la que debieran extraerse
			// los atributos.
			InspectorDeAtributos insDeQuiProp = InspectorDeAtributos.CrearInspector(padre.GetType());
			// Este 'miEsquema' es usado debajo.
			string miEsquema = insDeQuiProp.Esquema;
			PropertyInfo pi = InspectorDeAtributos.ObtenerPropiedad(pdReal.ComponentType, pdReal.Name);
			// When the property is hidden by inheritance in the parent's type, the topmost
			// overriding declaration supplies the descriptor. Its name is the one used to read the
			// key.
			PropertyInfo piAtrib = insDeQuiProp.PropiedadSobreescribeUltima(pi);
			if (piAtrib != null)
				pdReal = TypeDescriptor.GetProperties(piAtrib.DeclaringType)[piAtrib.Name];
			// Leo la clave ajena del elemento concreto del reader de la colección.
			object val = this.FabricaD.ObtenerValor(this.mTipoPersistente, reader, asignaciones, pdReal.Name, ruta);
			if (val == null)
				// No tiene valor, no es una clave válida... no puedo devolver nada.
				return null;

			// Compruebo si la instancia ya existe, De este modo no perdemos tiempo leyendo las mismas instancias en la BD una y otra vez.
			ESinClaveBase inst = CacheEntidades.Actual.BuscarInstancia(pdReal.PropertyType, val);
			if (inst != null)
				return inst;

			// Compruebo si el tipo de la propiedad y el del padre están en el mismo esquema, y de no ser el caso
			// si con la fábrica del tipo encontrado puede conectarse con la que se está usando ahora mismo.
			string contraEsquema = InspectorDeAtributos.CrearInspector(pdReal.PropertyType).Esquema;
			// Entities from another schema are loaded only if that schema's factory shares the
			// current connection. Otherwise the property stays null.
			if (miEsquema != contraEsquema)
			{
				FabrDBase mia = FabrDBase.ObtenerFabrica(miEsquema);
				FabrDBase otra = FabrDBase.ObtenerFabrica(contraEsquema);
				if (!mia.CompararConexion(otra))
					// No puedo cargar la entidad en este contexto.
					return null;
			}

			ESinClaveBase nuevo = (ESinClaveBase)Activator.CreateInstance(pdReal.PropertyType);

			// A continuación completo pd con los valores de la clave ajena. Por supuesto ahondando en ellas si también lo son.
			string rutaSeguro = ConstructorSelect.ProfundizarRuta(ruta, pdReal.Name);
			Dictionary<string, ESinClaveBase> valProps = new Dictionary<string, ESinClaveBase>();
			// Only one further level of nesting is pre-resolved here. Deeper levels recurse
			// through AgregarNuevaHija itself.
			if (pdi != null)
			{
				PropertyDescriptorInterior pdiTres = pdi.Interno as PropertyDescriptorInterior;
				if (pdiTres != null)
					valProps[pdiTres.Puntero.Name] = this.AgregarNuevaHija(reader, pdiTres, asignaciones, rutaSeguro, nuevo);
				else if (pdi.Interno.PropertyType.IsSubclassOf(typeof(ESinClaveBase)))
					valProps[pdi.Interno.Name] = this.AgregarNuevaHija(reader, pdi.Interno, asignaciones, rutaSeguro, nuevo);
			}
			nuevo.CargarElementoDeColeccion(reader, valProps, asignaciones, rutaSeguro);
			return nuevo;
		}
		#endregion
		#region Borrados
		/// <summary>
		/// Cola de las instancias borradas por el usuario, al modificar esta colección directamente, que
		/// ya existían en la BD.
		/// </summary>
		private Queue<T> colaBorrados;
		/// <summary>
		/// Acceso a la cola de las instancias borradas por el usuario, al modificar esta colección directamente, que
		/// ya existían en la BD.
		/// Se creará la cola en caso de que no exista ya y se necesita.
		/// </summary>
		private Queue<T> ColaBorrados
		{
			get
			{
				if (this.colaBorrados == null)
					this.colaBorrados = new Queue<T>();
				return this.colaBorrados;
			}
		}
		/// <summary>
		/// Quita la entidad dada de la colección y, si ya existía en la BD, la marca como a eliminar para
		/// efectuarse en la próxima operación de Guardar.
		/// </summary>
		/// <param name="e">La instancia a borrar desde los stocks de datos en los que aparezca.</param>
		public void Borrar(ESinClaveBase e)
		{
			// Eliminarlo de la vista y encolarlo para ser borrado de la BD.
			this.Borrar(base.IndexOf(e as T));
		}

		public void Borrar(int index)
		{
			T elim = base[index];
			// Only entities that already exist in the database are queued for deletion. Removing a
			// new, unsaved entity just drops it from the list.
			if (elim.Existe)
				this.ColaBorrados.Enqueue(base[index]);
			// try/finally guarantees the flag is reset even if RemoveAt throws. Otherwise later
			// removals would skip the deletion queue.
			try
			{
				mVengoDeBorrar = true;
				RemoveAt(index);
			}
			finally
			{
				mVengoDeBorrar = false;
			}
		}

		private bool mBorrarAlQuitar;
		public bool BorrarAlQuitar
		{
			get { return mBorrarAlQuitar; }
			set { mBorrarAlQuitar = value; }
		}
		private bool mVengoDeBorrar;
		/// <summary>
		/// Quita el item 'index' de la colección. Si BorrarAlQuitar está activo, se encola además
		/// para ser eliminado de la BD en el próximo Guardar.
		/// </summary>
		protected override void RemoveItem(int index)
		{
			// Borrar itself ends in RemoveAt, which calls back into RemoveItem. mVengoDeBorrar
			// stops that second call from enqueuing again and recursing without end.
			if (this.BorrarAlQuitar && !mVengoDeBorrar)
			{
				this.Borrar(index);
				return;
			}
			base.RemoveItem(index);
		}
		#endregion
		#region Guardando
		public bool EstaSucio
		{
			get
			{
				// Pending deletions alone make the collection dirty even when every item is clean.
				if (ColaBorrados.Count > 0)
					return true;
				foreach (ESinClaveBase e in this)
					if (e.EstaSucio)
						return true;
				return false;
			}
		}
		/// <summary>
		///		Vuelca la colección a la BD: guarda los elementos modificados y elimina los de la cola de
		///		elementos borrados por el usuario.
		/// </summary>
		public void Guardar()
		{
			// Saving stops with EntidadNoValidaException at the first dirty entity that is not
			// valid. Entities before it are already saved, and no queued deletion runs in that
			// case.
			foreach (ESinClaveBase entidad in this)
			{
				if (entidad.EstaSucio)
				{
					if (entidad.EsValido)
						entidad.Guardar();
					else
						throw new EntidadNoValidaException(entidad, entidad.AlgunError);
				}
			}

			// Deletions run after all updates. The queue is read through ColaBorrados, which
			// creates it if it is missing.
			while (ColaBorrados.Count > 0)
			{
				// Peek before Eliminar and Dequeue after it, so an entity whose Eliminar throws
				// stays queued and is retried on the next Guardar.
				T item = ColaBorrados.Peek();
				item.Eliminar();
				ColaBorrados.Dequeue();
			}
		}
		#endregion

		#region IColeccionVista (incluido IEColeccion)
		/// <summary>
		/// Colección no ordenable de descriptores de columnas cuyos valores pueden ser totalizados (ya que son del tipo
		/// numérico básico de .NET): todas las columnas (de dichos tipos), tanto las visibles como las no visibles.
		/// </summary>
		public PropertyDescriptorCollection ColumnasTotalizables
		{
			get { return mImpl.ColumnasTotalizables; }
		}

		/// <summary>
		/// Columna (de entre las totalizables) cuyo total se quiere visualizar.
		/// </summary>
		public PropertyDescriptor ColumnaTotalizar
		{
			get { return mImpl.ColumnaTotalizar; }
			set { mImpl.ColumnaTotalizar = value; }
		}

		/// <summary>
		/// Nombre de la columna (de entre las totalizables) cuyo total se quiere visualizar.
		/// </summary>
		public string ColumnaTotalizarNombre
		{
			get { return mImpl.ColumnaTotalizarNombre; }
			set { mImpl.ColumnaTotalizarNombre = value; }
		}

		/// <summary>
		/// Devuelve el total de la ColumnaTotalizar actual. Dicha columna ha de ser
		/// asignada primero a la propiedad ColumnaTotalizar (según el nombre de la columna o su descriptor.
		/// Llamar a este método en caso de que ColumnaTotalizar esté a null devolverá siempre -1.
		/// El valor es complicado de determinar, debe reflejar si al menos un elemento de la fila es null,
		/// la columna además de numérica debe cumplir los requisitos establecidos y todo esto debe tenerse
		/// en consideración para devolver el valor.</summary>
		/// <returns>El total de la columna indicada, o el Type-converter-equivalent del mismo. GetType().</returns>
		public object CalcularTotalDeColumna()
		{
			return mImpl.CalcularTotalDeColumna();
		}

		/// <summary>
		/// Devuelve el total de la ColumnaTotalizar actual. Dicha columna ha de ser
		/// asignada primero a la propiedad ColumnaTotalizar (según el nombre de la columna o su descriptor.
		/// Llamar a este método en caso de que nombre sea null, de la longitud de cero o no corresponda a una columna
		/// devolverá siempre -1.
		/// </summary>
		/// <returns>El total de la columna indicada, o el Type-converter-equivalent del mismo. GetType().</returns>
		public object CalcularTotalDeColumna(string nombre)
		{
			return mImpl.CalcularTotalDeColumna(nombre);
		}

		/// <summary>
		/// Devuelve el total de la columna indicada. Llamar a este método en caso de que pd sea null
		/// devolverá siempre -1.
		/// </summary>
		/// <param name="pd">El descriptor de la columna cuyo total se quiere averiguar. Ha de ser
		/// un miembro de esta colección, bien porque provenga de ella, o bien de forma artificial, pero
		/// con todas las relaciones padre-hijo de sus componentes en orden.</param>
		/// <returns>El total de la columna indicada, o el Type-converter-equivalent del mismo. GetType().</returns>
		public object CalcularTotalDeColumna(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumna(pd);
		}

		/// <summary>
		/// Devuelve el total de la columna indicada.  Dicha columna ha de ser asignada primero a la propiedad
		/// ColumnaTotalizar (según el nombre de la columna o su descriptor). Llamar a este método en caso de que
		/// nombre sea null, de la longitud de cero o no corresponda a una columna devolverá siempre -1.
		/// </summary>
		/// <exception cref="System.ArgumentException">Si la columna de nombre nombre no
		/// es de tipo byte. El total de la columna se devuelve con el tipo esperado.</exception>
		public byte CalcularTotalDeColumnaByte(string nombre)
		{
			return mImpl.CalcularTotalDeColumnaByte(nombre);
		}

		/// <summary>
		/// Devuelve el total de la columna indicada.  Dicha columna ha de ser asignada primero a la propiedad
		/// ColumnaTotalizar (según el nombre de la columna o su descriptor). Llamar a este método en caso de que
		/// pd sea null, o no sea una columna válida en esta colección, nunca devolverá en esos casos.
		/// </summary>
		/// <exception cref="System.ArgumentException">Si la columna de nombre nombre no
		/// es de tipo byte. El total de la columna se devuelve con el tipo esperado.</exception>
		public byte CalcularTotalDeColumnaByte(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumnaByte(pd);
		}

		/// <summary>
		/// Devuelve el total de la columna indicada. Llamar a este método en caso de que nombre sea null, de la longitud
		/// de cero o no corresponda a una columna devolverá siempre -1.
		/// </summary>
		/// <exception cref="System.ArgumentException">Si la columna de nombre nombre no
		/// es de tipo int. El total de la columna se devuelve con el tipo esperado.</exception>
		public int CalcularTotalDeColumnaInt(string nombre)
		{
			return mImpl.CalcularTotalDeColumnaInt(nombre);
		}

		/// <summary>
		/// Devuelve el total de la columna indicada. Llamar a este método en caso de que
		/// pd sea null, o no sea una columna válida en esta colección, nunca devolverá en esos casos.
		/// </summary>
		/// <exception cref="System.ArgumentException">Si la columna de nombre nombre no
		/// es de tipo int. El total de la columna se devuelve con el tipo esperado.</exception>
		public int CalcularTotalDeColumnaInt(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumnaInt(pd);
		}

		/// <summary>
		/// Devuelve el total de la ColumnaTotalizar actual. Dicha columna ha de ser
		/// asignada primero a la propiedad ColumnaTotalizar (según el nombre de la columna o su descriptor.
		/// Llamar a este método en caso de que nombre sea null, de la longitud de cero o no corresponda a una columna
		/// devolverá siempre -1.
		/// </summary>
		/// <exception cref="System.ArgumentException">Si la columna de nombre nombre no
		/// es de tipo long. El total de la columna se devuelve con el tipo esperado.</exception>
		public long CalcularTotalDeColumnaLong(string nombre)
		{
			return mImpl.CalcularTotalDeColumnaLong(nombre);
		}

		/// <summary>
		/// Devuelve el total de la columna de tipo long indicada. Llamar a este método en caso de que
		/// pd sea null, o no sea una columna válida en esta colección, nunca devolverá en esos casos.
		/// </summary>
		/// <exception cref="System.ArgumentException">Si la columna de nombre nombre no
		/// es de tipo long. El total de la columna se devuelve con el tipo esperado.</exception>
		public long CalcularTotalDeColumnaLong(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumnaLong(pd);
		}

		/// <summary>
		/// Devuelve el total de la columna indicada. Llamar a este método en caso de que nombre sea null, de la longitud
		/// de cero o no corresponda a una columna devolverá siempre -1.
		/// </summary>
		/// <exception cref="System.ArgumentException">Si la columna de nombre nombre no
		/// es de tipo float. El total de la columna se devuelve con el tipo esperado.</exception>
		public float CalcularTotalDeColumnaFloat(string nombre)
		{
			return mImpl.CalcularTotalDeColumnaFloat(nombre);
		}

		/// <summary>
		/// Devuelve el total de la columna indicada. Llamar a este método en caso de que
		/// pd sea null, o no sea una columna válida en esta colección, nunca devolverá en esos casos.
		/// </summary>
		/// <exception cref="System.ArgumentException">Si la columna de nombre nombre no
		/// es de tipo float. El total de la columna se devuelve con el tipo esperado.</exception>
		public float CalcularTotalDeColumnaFloat(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumnaFloat(pd);
		}

		/// <summary>
		/// Devuelve el total de la ColumnaTotalizar actual. Dicha columna ha de ser
		/// asignada primero a la propiedad ColumnaTotalizar (según el nombre de la columna o su descriptor.
		/// Llamar a este método en caso de que nombre sea null, de la longitud de cero o no corresponda a una columna
		/// devolverá siempre -1.
		/// </summary>
		/// <exception cref="System.ArgumentException">Si la columna de nombre nombre no
		/// es de tipo double. El total de la columna se devuelve con el tipo esperado.</exception>
		public double CalcularTotalDeColumnaDouble(string nombre)
		{
			return mImpl.CalcularTotalDeColumnaDouble(nombre);
		}

		/// <summary>
		/// Devuelve el total de la columna de tipo double indicada. Llamar a este método en caso de que
		/// pd sea null, o no sea una columna válida en esta colección, nunca devolverá en esos casos.
		/// </summary>
		/// <exception cref="System.ArgumentException">Si la columna de nombre nombre no
		/// es de tipo double. El total de la columna se devuelve con el tipo esperado.</exception>
		public double CalcularTotalDeColumnaDouble(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumnaDouble(pd);
		}

		/// <summary>
		/// Devuelve el total de la ColumnaTotalizar actual. Dicha columna ha de ser
		/// asignada primero a la propiedad ColumnaTotalizar (según el nombre de la columna o su descriptor.
		/// Llamar a este método en caso de que nombre sea null, de la longitud de cero o no corresponda a una columna
		/// devolverá siempre -1.
		/// </summary>
		/// <exception cref="System.ArgumentException">Si la columna de nombre nombre no
		/// es de tipo decimal. El total de la columna se devuelve con el tipo esperado.</exception>
		public decimal CalcularTotalDeColumnaDecimal(string nombre)
		{
			return mImpl.CalcularTotalDeColumnaDecimal(nombre);
		}

		/// <summary>
		/// Devuelve el total de la columna de tipo decimal indicada. Llamar a este método en caso de que
		/// pd sea null, o no sea una columna válida en esta colección, nunca devolverá en esos casos.
		/// </summary>
		/// <exception cref="System.ArgumentException">Si la columna de nombre nombre no
		/// es de tipo decimal. El total de la columna se devuelve con el tipo esperado.</exception>
		public decimal CalcularTotalDeColumnaDecimal(PropertyDescriptor pd)
		{
			return mImpl.CalcularTotalDeColumnaDecimal(pd);
		}

		public void ColumnaMostrar(string nombreColumna)
		{
			mImpl.ColumnaMostrar(nombreColumna);
		}

		public void ColumnaMostrar(PropertyDescriptor pdColumna)
		{
			mImpl.ColumnaMostrar(pdColumna);
		}

		public void ColumnaMostrarRango(params object[] columns)
		{
			mImpl.ColumnaMostrarRango(columns);
		}

		public void ColumnaOcultar(string nombreColumna)
		{
			mImpl.ColumnaOcultar(nombreColumna);
		}

		public void ColumnaOcultar(PropertyDescriptor pdColumna)
		{
			mImpl.ColumnaOcultar(pdColumna);
		}

		public bool ColumnaVisible(string nombreColumna)
		{
			return mImpl.ColumnaVisible(nombreColumna);
		}

		public bool ColumnaVisible(PropertyDescriptor pdColumna)
		{
			return mImpl.ColumnaVisible(pdColumna);
		}

		public void ColumnaMostrarTodas()
		{
			mImpl.ColumnaMostrarTodas();
		}

		public void ColumnaOcultarTodas()
		{
			mImpl.ColumnaOcultarTodas();
		}

		/// <summary>
		/// Column visibility changes raised by the implementation are passed on as this list's own
		/// ListChanged events, so bound grids refresh.
		/// </summary>
		void mImpl_ListChanged(object sender, ListChangedEventArgs e)
		{
			OnListChanged(e);
		}

		public PropertyDescriptorInterior Profundizar(string propLocal, string propDestino)
		{
			return Profundizar(propLocal, propDestino, null);
		}

		public PropertyDescriptorInterior Profundizar(string propLocal, string propDestino, string tituloColumna)
		{
			// The descriptor is looked up on T by the local property name. The target path is
			// resolved inside PropertyDescriptorInterior.
			PropertyDescriptor pd = PropertyDescriptorInterior.ObtenerPropertyDescriptor(typeof(T), propLocal);
			return new PropertyDescriptorInterior(pd, propDestino, null, tituloColumna);
		}

		/// <summary>
		/// Para ITypedList...
		/// </summary>
		/// <param name="listAccessors"></param>
		/// <returns></returns>
		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			return mImpl.GetItemProperties(listAccessors);
		}
		/// <summary>
		/// Para ITypedList...
		/// Devuelve el título de la colección como nombre de la lista.
		/// </summary>
		/// <param name="listAccessors"></param>
		/// <returns></returns>
		public string GetListName(PropertyDescriptor[] listAccessors)
		{
			// Bound controls use the title as the list name, which may be null.
			return this.Titulo;
		}
		#endregion
		public bool EsValido
		{
			get
			{
				// An empty collection counts as valid, and AlgunError then returns null.
				foreach (ESinClaveBase e in this)
					if (!e.EsValido)
						return false;
				return true;
			}
		}

		public PropertyException AlgunError
		{
			get
			{
				foreach (ESinClaveBase e in this)
					if (!e.EsValido)
						return e.AlgunError;
				return null;
			}
		}

		#region IEnumerable<PropertyException> Members

		IEnumerator<PropertyException> IEnumerable<PropertyException>.GetEnumerator()
		{
			// Yields the errors of every item in list order, flattened into one sequence.
			foreach (ESinClaveBase e in this)
				foreach (PropertyException p in e)
					yield return p;
		}
		#endregion

		/// <summary>
		/// Clona esta instancia devolviendo otra que se considera igual a esta.
		/// </summary>
		/// <returns>El clon de esta colección.</returns>
		public object Clone()
		{
			// The clone holds the same item instances, not copies, and a separate copy of the
			// filters. The sort state is applied before the items are added.
			EColeccion<T> tgt = new EColeccion<T>();
			tgt.mFiltros = this.Filtros.Clone() as FiltrosColeccion;
			if (this.IsSorted)
				tgt.ApplySort(this.SortProperty, this.SortDirection);
			else
				tgt.RemoveSort();
			foreach (T item in this)
				tgt.Add(item);
			return tgt;
		}

		event AddingNewEventHandler IEColeccion.AddingNew
		{
			add { this.AddingNew += value; }
			remove { this.AddingNew -= value; }
		}
	}
}
