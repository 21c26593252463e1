/*
 * Wraps a data collection for a business type behind the .NET data-binding interfaces, and also
 * holds the view's saved definition: columns, filters, groupings, orderings, callable methods and
 * access rules. Data is loaded lazily. The first read of Coleccion asks
 * AdaptadorVistasNegocioBase.Actual for the collection of Clase, passing a snapshot of the filters
 * and the current sort descriptions. The binding members then forward to whichever of IList,
 * IBindingList or IBindingListView that collection implements. Change events from the inner list
 * and from the column set reach listeners through one ListChanged event, and only the column set
 * defines the schema. Definitions are loaded, listed and saved through PersistorVistasBase.Actual,
 * and a loaded view must pass Permiso.ComprobarPermisos before it is returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Principal;
using System.ComponentModel;
using System.Reflection;
using Aldatix.Negocio.Vistas;
using Aldatix;


namespace Aldatix.Negocio.Vistas
{
    /// <summary>
    /// Acts as a bindable list whose visible properties come from Columnas rather than from the
    /// item type. The ICollection and IEnumerable members load data on first use; most IList and
    /// IBindingList members throw InvalidOperationException when the loaded collection does not
    /// implement that interface.
    /// </summary>
    public class Vista : IBindingListView, IList, IEnumerable, ITypedList, ICloneable
    {   
        #region Campos privados y constructores

        /// <summary>
        /// Current name; Guardar requires it to be non-empty.
        /// </summary>
        private string mNombre;
        /// <summary>
        /// Name under which the definition was last loaded or saved; null for a view built in
        /// memory. ComprobarNombre compares it with Nombre to tell a plain resave from a rename.
        /// </summary>
        private string mNombreOriginal;
        private Type mClase;
        private string mDescripcion;

        /// <summary>
        /// Collection exactly as returned by the last storage load. In-memory filtering in
        /// AplicarFiltros always starts from this one, not from the currently filtered result.
        /// </summary>
        private ICollection mColeccionBD;
        /// <summary>
        /// Collection currently exposed; either mColeccionBD or an in-memory filtered result. Null
        /// until the first load, which is how CargaDatosVaga knows to load.
        /// </summary>
        private ICollection mColeccion;
        /// <summary>
        /// The next three fields and mList are casts of mColeccion, set together in the Coleccion
        /// setter; each is null when the collection lacks that interface.
        /// </summary>
        private IBindingListView mBindingListView;
        /// <summary>
        /// Sorts last passed to ApplySort; they are also sent to the adapter on every storage load.
        /// </summary>
        private ListSortDescriptionCollection mSortDescriptions;
        private IBindingList mBindingList;
        /// <summary>
        /// Backing delegate for the ListChanged event; its accessors lock the instance.
        /// </summary>
        private ListChangedEventHandler ListChangedEvent;
        private IList mList;

        private ColumnasColeccion mColumnas;
        /// <summary>
        /// Clone of mFiltros taken at the last storage load, so AplicarFiltros can tell whether the
        /// new filters only narrow the loaded data. Null until the first load.
        /// </summary>
        private FiltrosColeccion mFiltrosBD;
        /// <summary>
        /// Filters being edited; they take effect only through AplicarFiltros or a reload.
        /// </summary>
        private FiltrosColeccion mFiltros;
        /// <summary>
        /// Grouping and ordering lists are replaced by new collections on each change, so code
        /// holding an old reference does not see later changes.
        /// </summary>
        public ListSortDescriptionCollection Agrupaciones;
        public ListSortDescriptionCollection OrdenacionesTotales;

        /// <summary>
        /// Parameterless methods of Clase that the view exposes; InvocarMetodo only calls methods
        /// in this list.
        /// </summary>
        private List<MethodInfo> mMetodos;

        /// <summary>
        /// Usuario and mPermisos are kept mutually exclusive by their setters.
        /// </summary>
        private string mUsuario;
        private List<Permiso> mPermisos;

        #region Constructores

        public Vista(Type tipo)
        {
            // The type is required because the column and filter sets are built for it in
            // InicializarListas.
            if (tipo == null)
            {
                throw new ArgumentNullException("tipo");
            }
            else
            {
                mClase = tipo;
                InicializarListas();
            }
        }

        /// <summary>
        /// Chains to the type constructor first, so the lists exist before the name is set.
        /// </summary>
        public Vista(Type tipo, string nombre)
            : this(tipo)
        {
            Nombre = nombre;
        }

        /// <summary>
        /// Builds the per-instance sets and hooks the column events, so column additions, moves and
        /// removals reach ListChanged listeners as schema changes. mFiltrosBD and the data fields
        /// stay null until the first load.
        /// </summary>
        private void InicializarListas()
        {
            mColumnas = new ColumnasColeccion(Clase);
            mColumnas.ColumnaAgregada += new EventHandler<ColumnasColeccion.ColumnaEventArgs>(mColumnas_ColumnaAgregada);
            mColumnas.ColumnaMovida += new EventHandler<ColumnasColeccion.ColumnaEventArgs>(mColumnas_ColumnaMovida);
            mColumnas.ColumnaEliminada += new EventHandler<ColumnasColeccion.ColumnaEventArgs>(mColumnas_ColumnaEliminada);

            mFiltros = new FiltrosColeccion(Clase);

            Agrupaciones = new ListSortDescriptionCollection();
            mSortDescriptions = new ListSortDescriptionCollection();
            OrdenacionesTotales = new ListSortDescriptionCollection();

            mMetodos = new List<MethodInfo>();

            mPermisos = new List<Permiso>();
        }


        #endregion

        #region Propiedades

        public string Nombre
        {
            get { return mNombre; }

            set { mNombre = value; }
        }

        public string NombreOriginal
        {
            get { return mNombreOriginal; }
        }

        public Type Clase
        {
            get { return mClase; }
        }

        public string Descripcion
        {
            get { return mDescripcion; }
            set { mDescripcion = value; }
        }

        #endregion

        #endregion


        #region Métodos Estáticos y métodos de Persistencia

        /// <summary>
        /// Guards every member that touches persistence; the static service must be set up
        /// beforehand.
        /// </summary>
        private static void ComprobarPersistorVistas()
        {
            if (PersistorVistasBase.Actual == null)
            {
                throw new InvalidOperationException("No se ha inicializado el sistema de persistencia de vistas.");
            }
        }

        /// <summary>
        /// Loads a definition through the persistence service. It records the name it was loaded
        /// under, then rejects the view with VistaSinPermisoException when the permission check
        /// fails, so a caller never receives a view it may not use.
        /// </summary>
        public static Vista Cargar(string nombreVista)
        {
            ComprobarPersistorVistas();
            Vista v = PersistorVistasBase.Actual.Cargar(nombreVista);

            v.mNombreOriginal = nombreVista;

            if ( !Permiso.ComprobarPermisos(v) )
            {
                throw new VistaSinPermisoException(v);
            }

            return v;
        }

        /// <summary>
        /// Validates the name before saving, then records it as the original. Later saves under the
        /// same name are then treated as overwrites of this view rather than collisions.
        /// </summary>
        public void Guardar()
        {
            ComprobarPersistorVistas();
            ComprobarNombre();
            PersistorVistasBase.Actual.Guardar(this);
            mNombreOriginal = Nombre;
        }

        /// <summary>
        /// Two rules: the name must be non-empty, and a changed name must not already exist. A view
        /// loaded as "Ventas" and saved unchanged passes. Renamed to "Compras" while "Compras"
        /// exists, it throws. A new view has a null original name, so any existing name counts as a
        /// collision.
        /// </summary>
        private void ComprobarNombre()
        {
            if (string.IsNullOrEmpty(Nombre))
            {
                throw new VistaNoValidaException(this, "La vista debe tener un nombre.");
            }

            if (Nombre != NombreOriginal && PersistorVistasBase.Actual.Existe(Nombre))
            {
                throw new VistaNoValidaException(String.Format("Ya existe otra vista con el nombre {0}.\nDebe eliminarla primero si quiere usar ese nombre para esta nueva vista.", Nombre));
            }
        }

        #endregion


        #region Duplicar(), Clone

        /// <summary>
        /// Copies the definition into a fresh, unnamed view with no data loaded. The copy cannot be
        /// saved until it is given a name, because ComprobarNombre rejects a null name.
        /// </summary>
        public Vista Duplicar()
        {
            Vista v = new Vista(Clase);
            v.Nombre = null;

            v.Descripcion = Descripcion;

            foreach (Columna c in Columnas)
            {
                // The copy gets its own ColumnasColeccion and FiltrosColeccion, so the loops below
                // add each item to the new sets.
                v.Columnas.Add(c);
            }

            foreach (IFiltro f in Filtros)
            {
                v.Filtros.Add(f);
            }

            foreach (ListSortDescription desc in Agrupaciones)
            {
                // Going through the Agregar methods rebuilds the copy's collections one entry at a
                // time, with the same deduplication by property name as the originals.
                v.AgregarAgrupacion(desc);
            }

            foreach (ListSortDescription desc in OrdenacionesTotales)
            {
                v.AgregarOrdenacion(desc);
            }

            foreach (MethodInfo mI in Metodos)
            {
                v.AgregarMetodo(mI);
            }

            // Usuario must be copied before the permissions: its setter throws once mPermisos has
            // any entry, so the reverse order would fail whenever the source has permissions.
            v.Usuario = Usuario;

            foreach (Permiso p in Permisos)
            {
                v.AsignarPermiso(p);
            }

            return v;
        }

        /// <summary>
        /// ICloneable returns the same result as Duplicar, so clones are unnamed and have no data.
        /// </summary>
        public object  Clone()
        {
 	        return Duplicar();
        }

        #endregion

        #region Acceso a la colección de datos

        /// <summary>
        /// Reading loads data on first access. The private setter is the single place where the
        /// exposed collection and its interface casts change.
        /// </summary>
        public ICollection Coleccion
        {
            get
            {
                CargaDatosVaga();
                return mColeccion;
            }

            // Resets all interface casts together and moves the ListChanged subscription to the
            // new collection. The old handler is detached first, so a replaced collection can no
            // longer raise events through this view. Listeners then get a Reset, since the whole
            // content may differ.
            private set
            {
                mColeccion = value;
                mList = value as IList;

                if (mBindingList != null)
                {
                    mBindingList.ListChanged -= mBindingList_ListChanged;
                }

                mBindingList = value as IBindingList;

                if (mBindingList != null)
                {
                    mBindingList.ListChanged += mBindingList_ListChanged;
                }

                mBindingListView = value as IBindingListView;

                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        private void ComprobarAdaptadorNegocio()
        {
            if (AdaptadorVistasNegocioBase.Actual == null)
            {
                throw new InvalidOperationException("No se ha inicializado el adaptador de negocio.");
            }
        }

        /// <summary>
        /// Storage load. It snapshots the filters before the call, so mFiltrosBD describes exactly
        /// what mColeccionBD contains, and it sends the last applied sorts along.
        /// </summary>
        private void CargarDatos()
        {
            ComprobarAdaptadorNegocio();
            mFiltrosBD = (FiltrosColeccion)Filtros.Clone();
            mColeccionBD = AdaptadorVistasNegocioBase.Actual.CargarColeccion(Clase, mFiltrosBD, mSortDescriptions);
            Coleccion = mColeccionBD;
        }

        /// <summary>
        /// Loads only when nothing has been exposed yet; after that, only ActualizarDatos or
        /// AplicarFiltros reload.
        /// </summary>
        private void CargaDatosVaga()
        {
            if (mColeccion == null)
            {
                CargarDatos();
            }
        }

        /// <summary>
        /// Forces a storage load even if data is present, replacing any in-memory filtered result.
        /// </summary>
        public void ActualizarDatos()
        {
            CargarDatos();
        }

        #endregion

        #region Métodos que implementan la interface IBindingListView

        /// <summary>
        /// Stores the sorts even when no data is loaded, so they are used by the next storage load.
        /// With an IBindingListView all descriptions are applied. With a plain IBindingList only
        /// the first is applied: for [Nombre asc, Fecha desc], only Nombre asc takes effect. An
        /// empty collection changes nothing in the data.
        /// </summary>
        public void ApplySort(ListSortDescriptionCollection sorts)
        {
            mSortDescriptions = sorts;
            if (mBindingListView != null)
            {
                mBindingListView.ApplySort(mSortDescriptions);
            }
            else
            {
                if (mBindingList != null && mSortDescriptions.Count != 0)
                {
                    mBindingList.ApplySort(mSortDescriptions[0].PropertyDescriptor, mSortDescriptions[0].SortDirection);
                }
            }
        }

        /// <summary>
        /// Filtering through binding strings is not supported; filters go through Filtros and
        /// AplicarFiltros. SupportsFiltering reports false, so binding consumers should not use
        /// this property.
        /// </summary>
        public string Filter
        {
            get
            {
                throw new InvalidOperationException("No Es Posible Usar Filter. Usar Filtros.");
            }
            set
            {
                throw new InvalidOperationException("No Es Posible Usar Filter. Usar Filtros.");
            }
        }

        public void RemoveFilter()
        {
            throw new Exception("No es posible usar el metodo RemoveFilter(). Usar EliminarFiltro().");
        }

        /// <summary>
        /// Returns the last collection passed to ApplySort, which is not necessarily the sort in
        /// effect inside the inner list.
        /// </summary>
        public ListSortDescriptionCollection SortDescriptions
        {
            get { return mSortDescriptions; }
        }

        /// <summary>
        /// Reported as true whatever the loaded collection supports; ApplySort reduces to one sort
        /// key when only IBindingList is available.
        /// </summary>
        public bool SupportsAdvancedSorting
        {
            get { return true; }
        }

        public bool SupportsFiltering
        {
            get { return false; }
        }

        #endregion

        #region Métodos que implementan la interface IBindingList

        /// <summary>
        /// Loads data first, then requires IBindingList. The members below that use this guard
        /// throw InvalidOperationException naming the member when the collection lacks it.
        /// </summary>
        private void ComprobarSiEsIBindingList(string nombreMetodo)
        {
            CargaDatosVaga();

            if (mBindingList == null)
            {
                throw new InvalidOperationException("Esta Coleccion No Puede Usar El Metodo " + nombreMetodo + ".");
            }
        }

        /// <summary>
        /// Same loading step as above, but it reports the result instead of throwing.
        /// </summary>
        private bool ComprobarPropiedadIBindingList()
        {
            CargaDatosVaga();

            if (mBindingList == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public void AddIndex(PropertyDescriptor property)
        {
            ComprobarSiEsIBindingList("AddIndex");
            mBindingList.AddIndex(property);
        }

        public object AddNew()
        {
            ComprobarSiEsIBindingList("AddNew");
            return mBindingList.AddNew();
        }

        /// <summary>
        /// The Allow properties, IsSorted and the Supports properties below do not trigger a load;
        /// before the first load they report false.
        /// </summary>
        public bool AllowEdit
        {
            get
            {
                if (mBindingList == null)
                {
                    return false;
                }
                else
                {
                    return mBindingList.AllowEdit;
                }

            }
        }

        public bool AllowNew
        {
            get
            {
                if (mBindingList == null)
                {
                    return false;
                }
                else
                {
                    return mBindingList.AllowNew;
                }

            }
        }

        public bool AllowRemove
        {
            get
            {
                if (mBindingList == null)
                {
                    return false;
                }
                else
                {
                    return mBindingList.AllowRemove;
                }

            }
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            ComprobarSiEsIBindingList("ApplySort");
            mBindingList.ApplySort(property, direction);
        }

        public int Find(PropertyDescriptor property, object key)
        {
            ComprobarSiEsIBindingList("Find");
            return mBindingList.Find(property, key);
        }

        public bool IsSorted
        {
            get
            {
                if (mBindingList == null)
                {
                    return false;
                }
                else
                {
                    return mBindingList.IsSorted;
                }
            }
        }

        /// <summary>
        /// The add and remove accessors are marked Synchronized, so subscriptions from different
        /// threads lock on this instance.
        /// </summary>
        public event ListChangedEventHandler ListChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { ListChangedEvent += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { ListChangedEvent -= value; }

        }

        private void OnListChanged(ListChangedEventArgs e)
        {
            if (ListChangedEvent != null)
            {
                ListChangedEvent(this, e);
            }
        }

        /// <summary>
        /// Column set changes are translated into schema events, using the index the column set
        /// reports.
        /// </summary>
        void mColumnas_ColumnaAgregada(object sender, ColumnasColeccion.ColumnaEventArgs e)
        {
            OnListChanged(new ListChangedEventArgs(ListChangedType.PropertyDescriptorAdded, e.Index));
        }

        /// <summary>
        /// A column move is reported as PropertyDescriptorChanged, since there is no separate
        /// schema-move event.
        /// </summary>
        void mColumnas_ColumnaMovida(object sender, ColumnasColeccion.ColumnaEventArgs e)
        {
            OnListChanged(new ListChangedEventArgs(ListChangedType.PropertyDescriptorChanged, e.Index));
        }

        void mColumnas_ColumnaEliminada(object sender, ColumnasColeccion.ColumnaEventArgs e)
        {
            OnListChanged(new ListChangedEventArgs(ListChangedType.PropertyDescriptorDeleted, e.Index));
        }

        /// <summary>
        /// Forwards item-level events from the inner list. Events from PropertyDescriptorAdded
        /// upward in the enum (added, deleted and changed descriptors) are dropped, because the
        /// view's properties come from Columnas, whose own events are relayed above.
        /// </summary>
        void mBindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType >= ListChangedType.PropertyDescriptorAdded)
            {
                return;
            }

            OnListChanged(e);
        }

        public void RemoveIndex(PropertyDescriptor property)
        {
            ComprobarSiEsIBindingList("RemoveIndex");
            mBindingList.RemoveIndex(property);
        }

        public void RemoveSort()
        {
            ComprobarSiEsIBindingList("RemoveSort");
            mBindingList.RemoveSort();
        }

        /// <summary>
        /// SortDirection and SortProperty report the inner list's single sort, not
        /// SortDescriptions.
        /// </summary>
        public ListSortDirection SortDirection
        {
            get
            {
                ComprobarSiEsIBindingList("SortDirection");
                return mBindingList.SortDirection;
            }
        }

        public PropertyDescriptor SortProperty
        {
            get
            {
                ComprobarSiEsIBindingList("SortProperty");
                return mBindingList.SortProperty;
            }
        }

        public bool SupportsChangeNotification
        {
            get
            {
                if (mBindingList == null)
                {
                    return false;
                }
                else
                {
                    return mBindingList.SupportsChangeNotification;
                }
            }
        }

        public bool SupportsSearching
        {
            get
            {
                if (mBindingList == null)
                {
                    return false;
                }
                else
                {
                    return mBindingList.SupportsSearching;
                }
            }
        }

        public bool SupportsSorting
        {
            get
            {
                if (mBindingList == null)
                {
                    return false;
                }
                else
                {
                    return mBindingList.SupportsSorting;
                }
            }
        }

        #endregion

        #region Métodos que implementan la interface IList

        /// <summary>
        /// Unlike the IBindingList guard, this one does not load data, so before Coleccion, Count
        /// or enumeration has run, mList is null and these members throw.
        /// </summary>
        private void ComprobarSiEsIList(string nombreMetodo)
        {
            if (mList == null)
            {
                throw new InvalidOperationException("Con esta colección no pueden usarse métodos de IList como " + nombreMetodo + ".");
            }
        }

        public int Add(object value)
        {
            ComprobarSiEsIList("Add");
            return mList.Add(value);
        }

        public void Clear()
        {
            ComprobarSiEsIList("Clear");
            mList.Clear();
        }

        public bool Contains(object value)
        {
            ComprobarSiEsIList("Contains");
            return mList.Contains(value);
        }

        public int IndexOf(object value)
        {
            ComprobarSiEsIList("IndexOf");
            return mList.IndexOf(value);
        }

        public void Insert(int index, object value)
        {
            ComprobarSiEsIList("Insert");
            mList.Insert(index, value);
        }

        /// <summary>
        /// IsFixedSize and IsReadOnly report false while no IList is loaded.
        /// </summary>
        public bool IsFixedSize
        {
            get
            {
                if (mList == null)
                {
                    return false;
                }
                else
                {
                    return mList.IsFixedSize;
                }
            }
        }

        public bool IsReadOnly
        {
            get
            {
                if (mList == null)
                {
                    return false;
                }
                else
                {
                    return mList.IsReadOnly;
                }
            }
        }

        public void Remove(object value)
        {
            ComprobarSiEsIList("Remove");
            mList.Remove(value);
        }

        public void RemoveAt(int index)
        {
            ComprobarSiEsIList("RemoveAt");
            mList.RemoveAt(index);
        }

        public object this[int index]
        {
            get
            {
                ComprobarSiEsIList("Acceso por Indices");
                return mList[index];
            }
            set
            {
                ComprobarSiEsIList("Acceso por Indices");
                mList[index] = value;
            }
        }

        #endregion

        #region Métodos que implementan la interface ICollection

        /// <summary>
        /// The ICollection and IEnumerable members go through Coleccion and so load data on first
        /// use; they work with any ICollection, not only lists.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            Coleccion.CopyTo(array, index);
        }

        public int Count
        {
            get { return Coleccion.Count; }
        }

        public bool IsSynchronized
        {
            get { return Coleccion.IsSynchronized; }
        }

        public object SyncRoot
        {
            get { return Coleccion.SyncRoot; }
        }

        #endregion

        #region Métodos que implementan la interface IEnumerable

        public IEnumerator GetEnumerator()
        {
            return Coleccion.GetEnumerator();
        }

        #endregion

        #region Métodos que implementan la interface ITypedList

        /// <summary>
        /// Ignores listAccessors and returns one descriptor per column, in column order, so bound
        /// controls show exactly the view's columns rather than every property of Clase. Passing
        /// null to the constructor gives an empty collection that accepts Add.
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            PropertyDescriptorCollection iPdc = new PropertyDescriptorCollection(null);

            foreach (Columna c in Columnas)
            {
                iPdc.Add(c.Propiedad);
            }

            return iPdc;
        }

        /// <summary>
        /// The list name shown to binding consumers is the view name, which may be null for an
        /// unnamed copy.
        /// </summary>
        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return Nombre;
        }

        #endregion

        #region ToString, ObtenerPropiedadesHijas, ObtenerPropiedadesHijas

        public override string ToString()
        {
            return Nombre;
        }

        /// <summary>
        /// Returns the child properties of the property's type, for example to offer nested members
        /// of a navigable column.
        /// </summary>
        public PropertyDescriptorCollection ObtenerPropiedadesHijas(PropertyDescriptor pd)
        {
            return PropertyDescriptorInterior.ObtenerPropertyDescriptorCollection(pd.PropertyType);
        }

        public PropertyDescriptorCollection ObtenerPropiedadesHijas()
        {
            return PropertyDescriptorInterior.ObtenerPropertyDescriptorCollection(Clase);
        }

        #endregion


        #region Columnas

        public ColumnasColeccion Columnas
        {
            get { return mColumnas; }
        }

        #endregion


        #region Filtros

        public FiltrosColeccion Filtros
        {
            get { return mFiltros; }
        }

        /// <summary>
        /// Applies the edited filters. When the adapter supports in-memory filtering, data is
        /// already loaded, and ContieneTodos finds every filter of the last storage load among the
        /// current ones, the adapter filters mColeccionBD with the resulting faplicar in memory.
        /// Otherwise the data is reloaded from storage with the new filters. The storage result
        /// stays untouched in the in-memory case, so a later, looser filter set can still be served
        /// from it as long as it keeps the stored filters.
        /// </summary>
        public void AplicarFiltros()
        {
            ComprobarAdaptadorNegocio();

            FiltrosColeccion faplicar;
            if (AdaptadorVistasNegocioBase.Actual.SoportaFiltradoEnMemoria && mColeccion != null
                && mFiltros.ContieneTodos(mFiltrosBD, out faplicar))
            {
                Coleccion = AdaptadorVistasNegocioBase.Actual.FiltrarColeccionEnMemoria(mColeccionBD, faplicar);
            }
            else
            {
                CargarDatos();
            }
        }

        #endregion


        #region Agrupaciones

        /// <summary>
        /// Resolves a property path on Clase into a descriptor; the grouping and ordering overloads
        /// taking a string all go through here.
        /// </summary>
        public PropertyDescriptor ObtenerPropiedadDeRuta(string nombreProp)
        {
            return PropertyDescriptorInterior.GenerarPropertyDescriptorDesdeRuta(Clase, nombreProp);
        }

        // AgregarAgrupacion(string nombreProp)
        public void AgregarAgrupacion(string nombreProp)
        {
            AgregarAgrupacion(ObtenerPropiedadDeRuta(nombreProp));
        }

        // AgregarAgrupacion(PropertyDescriptor pd)
        public void AgregarAgrupacion(PropertyDescriptor pd)
        {
            AgregarAgrupacion(new ListSortDescription(pd, ListSortDirection.Ascending));
        }

        // AgregarAgrupcion(Columna col)
        public void AgregarAgrupacion(Columna col)
        {
            AgregarAgrupacion(col.Propiedad);
        }


        /// <summary>
        /// Groupings are always ascending when added by name, descriptor or column; only this
        /// overload takes a direction. Adding an existing property updates its direction in place.
        /// </summary>
        public void AgregarAgrupacion(ListSortDescription lsd)
        {
            Agrupaciones = AgregarListSortDescriptionAColeccion(lsd, Agrupaciones);
        }

        // EliminarAgrupacion(Columna col)
        public void EliminarAgrupacion(Columna col)
        {
            EliminarAgrupacion(col.Propiedad.Name);
        }

        // EliminarAgrupacion(PropertyDescriptor pd)
        public void EliminarAgrupacion(PropertyDescriptor pd)
        {
            EliminarAgrupacion(pd.Name);
        }

        // EliminarAgrupacion(ListSortDescription lsd)
        public void EliminarAgrupacion(ListSortDescription lsd)
        {
            EliminarAgrupacion(lsd.PropertyDescriptor.Name);
        }

        // EliminarAgrupacion(string nombreColumna)
        public void EliminarAgrupacion(string nombreColumna)
        {
            // Removal matches by descriptor Name, so the Columna, descriptor and
            // ListSortDescription overloads all remove the entry with that name.
            Agrupaciones = EliminarListSortDescriptorDeColeccion(nombreColumna, Agrupaciones);
        }


        // ExisteAgrupacion(ListSortDescription lsd)
        public bool ExisteAgrupacion(ListSortDescription lsd)
        {
            return ExisteAgrupacion(lsd.PropertyDescriptor.Name);
        }

        // ExisteAgrupacion(Columna col)
        public bool ExisteAgrupacion(Columna col)
        {
            return ExisteAgrupacion(col.Propiedad.Name);
        }

        // ExisteAgrupacion(PropertyDescriptor pd)
        public bool ExisteAgrupacion(PropertyDescriptor pd)
        {
            return ExisteAgrupacion(pd.Name);
        }

        // ExisteAgrupacion(string nombreColumna)
        public bool ExisteAgrupacion(string nombreColumna)
        {
            return ExisteListSortDescriptionEnColeccion(nombreColumna, Agrupaciones);
        }


        // EliminarTodasAgrupaciones()
        public void EliminarTodasAgrupaciones()
        {
            Agrupaciones = new ListSortDescriptionCollection();
        }

        #endregion


        #region Ordenaciones

        // InsertarOrdenacion(string nombreProp)
        public void InsertarOrdenacion(string nombreProp, ListSortDirection lsDirection)
        {
            InsertarOrdenacion(ObtenerPropiedadDeRuta(nombreProp), lsDirection);
        }

        // InsertarOrdenacion(PropertyDescriptor pd)
        public void InsertarOrdenacion(PropertyDescriptor pd, ListSortDirection lsDirection)
        {
            InsertarOrdenacion(new ListSortDescription(pd, lsDirection));
        }

        // InsertarOrdenacion(Columna col)
        public void InsertarOrdenacion(Columna col, ListSortDirection lsDirection)
        {
            InsertarOrdenacion(col.Propiedad, lsDirection);
        }

        /// <summary>
        /// Puts a new ordering first, making it the primary key. [A asc, B desc] plus C asc gives
        /// [C asc, A asc, B desc]. If the property is already present, only its direction changes
        /// and its position is kept. The collection is rebuilt from a new array each time, because
        /// a ListSortDescriptionCollection cannot grow in place.
        /// </summary>
        public void InsertarOrdenacion(ListSortDescription lsd)
        {
            int longOrdenacionesOriginal = OrdenacionesTotales.Count;

            if (OrdenacionesTotales.Count == 0)
            {
                ListSortDescription[] lsdArrayNuevo = new ListSortDescription[longOrdenacionesOriginal + 1];
                lsdArrayNuevo[0] = lsd;
                OrdenacionesTotales = new ListSortDescriptionCollection(lsdArrayNuevo);
            }
            else if (!ExisteOrdenacion(lsd))
            {
                ListSortDescription[] lsdArrayNuevo = new ListSortDescription[longOrdenacionesOriginal + 1];
                // Existing entries are copied from index 1, leaving slot 0 for the new ordering.
                OrdenacionesTotales.CopyTo(lsdArrayNuevo, 1);
                lsdArrayNuevo[0] = lsd;
                OrdenacionesTotales = new ListSortDescriptionCollection(lsdArrayNuevo);
            }
            else
            {
                int pos = ObtenerPosicionListSortDescriptionEnOrdenaciones(lsd);

                if (OrdenacionesTotales[pos].SortDirection != lsd.SortDirection)
                {
                    OrdenacionesTotales[pos].SortDirection = lsd.SortDirection;
                }
            }
        }

        // AgregarOrdenacion(string nombreProp)
        public void AgregarOrdenacion(string nombreProp, ListSortDirection lsDirection)
        {
            AgregarOrdenacion(ObtenerPropiedadDeRuta(nombreProp), lsDirection);
        }

        // AgregarOrdenacion(PropertyDescriptor pd)
        public void AgregarOrdenacion(PropertyDescriptor pd, ListSortDirection lsDirection)
        {
            AgregarOrdenacion(new ListSortDescription(pd, lsDirection));
        }

        // AgregarOrdenacion(Columna col)
        public void AgregarOrdenacion(Columna col, ListSortDirection lsDirection)
        {
            AgregarOrdenacion(col.Propiedad, lsDirection);
        }

        /// <summary>
        /// Appends instead: the new ordering becomes the least significant key, with the same
        /// direction-only update for a property already present.
        /// </summary>
        public void AgregarOrdenacion(ListSortDescription lsd)
        {
            OrdenacionesTotales = AgregarListSortDescriptionAColeccion(lsd,OrdenacionesTotales);
        }

        // EliminarOrdenacion(ListSortDescription lsd)
        public void EliminarOrdenacion(ListSortDescription lsd)
        {
            EliminarOrdenacion(lsd.PropertyDescriptor.Name);
        }

        // EliminarOrdenacion(PropertyDescriptor pd)
        public void EliminarOrdenacion(PropertyDescriptor pd)
        {
            EliminarOrdenacion(pd.Name);
        }

        // EliminarOrdenacion(Columna col)
        public void EliminarOrdenacion(Columna col)
        {
            EliminarOrdenacion(col.Propiedad.Name);
        }

        // EliminarOrdenacion(string nombreColumna)
        public void EliminarOrdenacion(string nombreColumna)
        {
            OrdenacionesTotales = EliminarListSortDescriptorDeColeccion(nombreColumna, OrdenacionesTotales);
        }

        /// <summary>
        /// Replaces the collection rather than clearing it; previously returned references keep the
        /// old entries.
        /// </summary>
        public void EliminarTodasOrdenaciones()
        {
            OrdenacionesTotales = new ListSortDescriptionCollection();
        }

        // ObtenerListSortDescriptionEnOrdenaciones(string propiedad)
        public ListSortDescription ObtenerListSortDescriptionEnOrdenaciones(string nombreProp)
        {
            return ObtenerListSortDescriptionEnOrdenaciones(ObtenerPropiedadDeRuta(nombreProp));
        }

        // ObtenerListSortDescriptionEnOrdenaciones(Columna col)
        public ListSortDescription ObtenerListSortDescriptionEnOrdenaciones(Columna col)
        {
            return ObtenerListSortDescriptionEnOrdenaciones(col.Propiedad);
        }

        // ObtenerListSortDescriptionEnOrdenaciones(PropertyDescriptor pd)
        public ListSortDescription ObtenerListSortDescriptionEnOrdenaciones(PropertyDescriptor pd)
        {
            return ObtenerListSortDescriptionEnColeccion(pd, OrdenacionesTotales);
        }

        /// <summary>
        /// Returns -1 when absent; InsertarOrdenacion calls it only after ExisteOrdenacion has
        /// confirmed a match.
        /// </summary>
        private int ObtenerPosicionListSortDescriptionEnOrdenaciones(ListSortDescription lsd)
        {
            return ObtenerPosicionListSortDescriptionEnColeccion(lsd, OrdenacionesTotales);
        }

        // ExisteOrdenacion(ListSortDescription lsd)
        public bool ExisteOrdenacion(ListSortDescription lsd)
        {
            return ExisteOrdenacion(lsd.PropertyDescriptor.Name);
        }

        // ExisteOrdenacion(Columna col)
        public bool ExisteOrdenacion(Columna col)
        {
            return ExisteOrdenacion(col.Propiedad.Name);
        }

        // ExisteOrdenacion(PropertyDescriptor pd)
        public bool ExisteOrdenacion(PropertyDescriptor pd)
        {
            return ExisteOrdenacion(pd.Name);
        }

        // ExisteOrdenacion(string nombreColumna)
        public bool ExisteOrdenacion(string nombreColumna)
        {
            return ExisteListSortDescriptionEnColeccion(nombreColumna, OrdenacionesTotales);
        }

        #endregion

        #region Agrupaciones y Ordenaciones


        // Mètode per afegir un ListSortDescription a una ListSortDescriptionCollection
        private ListSortDescriptionCollection AgregarListSortDescriptionAColeccion(ListSortDescription lsd, ListSortDescriptionCollection lsdc)
        {
            int lonAgrupacionesOriginal = lsdc.Count;

            if (lsdc.Count == 0)
            {
                ListSortDescription[] lsdArrayNuevo = new ListSortDescription[lonAgrupacionesOriginal + 1];
                lsdArrayNuevo[0] = lsd;
                lsdc = new ListSortDescriptionCollection(lsdArrayNuevo);
            }
            else if (!ExisteListSortDescriptionEnColeccion(lsd.PropertyDescriptor.Name, lsdc))
            {
                ListSortDescription[] lsdArrayNuevo = new ListSortDescription[lonAgrupacionesOriginal + 1];
                lsdc.CopyTo(lsdArrayNuevo, 0);
                lsdArrayNuevo[lsdArrayNuevo.Length - 1] = lsd;
                lsdc = new ListSortDescriptionCollection(lsdArrayNuevo);
            }
            else
            {
                int pos = ObtenerPosicionListSortDescriptionEnColeccion(lsd, lsdc);

                if (lsdc[pos].SortDirection != lsd.SortDirection)
                {
                    lsdc[pos].SortDirection = lsd.SortDirection;
                }
            }

            return lsdc;
        }

        // Mètode per eliminar un ListSortDescription d'una ListSortDescriptionCollection
        private ListSortDescriptionCollection EliminarListSortDescriptorDeColeccion(string nombreColumna, ListSortDescriptionCollection lsdc)
        {
            int longLsdc = lsdc.Count;
            int posRecorrerOld = 0;
            int posRecorrerNew = 0;

            if (lsdc.Count != 0 && ExisteListSortDescriptionEnColeccion(nombreColumna, lsdc))
            {
                ListSortDescription[] lsdArrayOld = new ListSortDescription[longLsdc];
                ListSortDescription[] lsdArrayNew = new ListSortDescription[longLsdc - 1];
                lsdc.CopyTo(lsdArrayOld, 0);

                // With a single entry there is nothing to copy; the empty array becomes an empty
                // collection.
                if (longLsdc - 1 > 0)
                {
                    foreach (ListSortDescription p in lsdArrayOld)
                    {
                        if (p.PropertyDescriptor.Name != nombreColumna)
                        {
                            // posRecorrerOld advances for every entry and posRecorrerNew only for
                            // kept ones, so kept entries keep their relative order.
                            lsdArrayNew[posRecorrerNew] = lsdArrayOld[posRecorrerOld];
                            posRecorrerNew++;
                        }
                        posRecorrerOld++;
                    }
                }
                lsdc = new ListSortDescriptionCollection(lsdArrayNew);
            }

            return lsdc;
        }

        // Mètode que mira si existeix un ListSortDescription dins d'un ListSortDescriptionCollection
        private bool ExisteListSortDescriptionEnColeccion(string nombreColumna, ListSortDescriptionCollection lsdc)
        {
            foreach (ListSortDescription desc in lsdc)
            {
                if (desc.PropertyDescriptor.Name == nombreColumna)
                {
                    return true;
                }
            }

            return false;
        }

        // Mètode que obté un ListSortDescription d'una ListSortDescriptionCollection donat un PropertyDescriptor
        private ListSortDescription ObtenerListSortDescriptionEnColeccion(PropertyDescriptor pd, ListSortDescriptionCollection lsdc)
        {
            foreach (ListSortDescription desc in lsdc)
            {
                if (desc.PropertyDescriptor.Name == pd.Name)
                {
                    return desc;
                }
            }

            return null;
        }

        // Mètode que obté la posició d'un ListSortDescrption d'una ListSortDescriptionCollection
        private int ObtenerPosicionListSortDescriptionEnColeccion(ListSortDescription lsd, ListSortDescriptionCollection lsdc)
        {
            int longLsdc = lsdc.Count;
            int posRecorrer = 0;

            foreach (ListSortDescription desc in lsdc)
            {
                if (desc.PropertyDescriptor.Name == lsd.PropertyDescriptor.Name)
                {
                    return posRecorrer;
                }
                posRecorrer++;
            }

            return -1;
        }

        /// <summary>
        /// Pushes OrdenacionesTotales into the data through ApplySort, which also stores them for
        /// the next storage load. Agrupaciones are not passed here.
        /// </summary>
        public void AplicarOrdenaciones()
        {
            ApplySort(OrdenacionesTotales);
        }
        #endregion

        #region Totalizaciones

        // TotalizarColumna(string nombreColumna)
        public void TotalizarColumna(string nombreColumna)
        {
            TotalizarColumna(Columnas.ObtenerColumna(nombreColumna));
        }

        // TotalizarColumna(PropertyDescriptor pd)
        public void TotalizarColumna(PropertyDescriptor pd)
        {
            TotalizarColumna(Columnas.ObtenerColumna(pd));
        }

        // TotalizarColumna(Columna c)
        public void TotalizarColumna(Columna col)
        {
            col.Totalizada = true;
        }

        // EliminarTotalizacionColumna(string nombreColumna)
        public void EliminarTotalizacionColumna(string nombreColumna)
        {
            EliminarTotalizacionColumna(Columnas.ObtenerColumna(nombreColumna));
        }

        // EliminarTotalizacionColumna(PropertyDescriptor pd)
        public void EliminarTotalizacionColumna(PropertyDescriptor pd)
        {
            EliminarTotalizacionColumna(Columnas.ObtenerColumna(pd));
        }

        // EliminarTotalizacionColumna(Columna c)
        public void EliminarTotalizacionColumna(Columna col)
        {
            col.Totalizada = false;
        }

        public void EliminarTodasTotalizaciones()
        {
            foreach (Columna c in Columnas)
            {
                if (c.Totalizada)
                {
                    c.Totalizada = false;
                }
            }
        }

        #endregion


        #region Navegabilidad de las columnas

        /// <summary>
        /// A property counts as navigable when its type is a reference type other than string. A
        /// property of a class type or an array gives true; int, a struct or string gives false.
        /// </summary>
        public bool EsNavegable(PropertyDescriptor pd)
        {
            if (pd.PropertyType != typeof(string) && pd.PropertyType.IsClass == true)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Métodos estáticos para listado de vistas

        public static Vista[] ObtenerDisponibles()
        {
            return ObtenerDisponibles(null);
        }

        /// <summary>
        /// Loads each stored view in full and keeps those for the given type, or all of them when
        /// tipo is null. Views failing the permission check are skipped by catching
        /// VistaSinPermisoException; any other error from loading still propagates.
        /// </summary>
        public static Vista[] ObtenerDisponibles(Type tipo)
        {
            if (PersistorVistasBase.Actual != null)
            {
                List<string> l = PersistorVistasBase.Actual.ObtenerVistas();
                List<Vista> res = new List<Vista>();
                Vista v;

                foreach (string s in l)
                {
                    try
                    {
                        v = Cargar(s);
                        if (tipo == null || v.Clase == tipo)
                        {
                            res.Add(v);
                        }
                    }
                    catch (VistaSinPermisoException)
                    {


                    }
                }

                return res.ToArray();
            }
            else
            {
                throw new InvalidOperationException("No Se Ha Inicializado El Sistema De Persistencia");
            }
        }

        /// <summary>
        /// Returns the stored names only, without loading them or checking permissions.
        /// </summary>
        public static string[] ObtenerTodas()
        {
            if (PersistorVistasBase.Actual != null)
            {
                List<string> l = PersistorVistasBase.Actual.ObtenerVistas();
                return l.ToArray();
            }
            else
            {
                throw new InvalidOperationException("No Se Ha Inicializado El Sistema De Persistencia");
            }
        }

        #endregion


        #region Métodos de la Vista
        #region Métodos

        public List<MethodInfo> Metodos
        {
            get
            {
                return mMetodos;
            }
        }

        /// <summary>
        /// Adds the named public method only if it has no parameters, is not a special method such
        /// as a property accessor or operator, and is not declared by object. A BrowsableAttribute
        /// declared directly on it must be true; when it has none, it is accepted. An unknown name
        /// does nothing. Overloaded names make GetMethod throw AmbiguousMatchException.
        /// </summary>
        public void AgregarMetodo(string nombreMetodo)
        {
            MethodInfo mI = Clase.GetMethod(nombreMetodo);

            if (mI != null)
            {
                object[] attribs = mI.GetCustomAttributes(typeof(BrowsableAttribute), false);
                if (mI.IsSpecialName == false && mI.GetParameters().Length == 0 && mI.DeclaringType != typeof(object))
                {
                    if (attribs.Length != 0)
                    {
                        if (((BrowsableAttribute)attribs[0]).Browsable == true)
                        {
                            AgregarMetodo(mI);
                        }
                    }
                    else
                    {
                        AgregarMetodo(mI);
                    }
                }
            }
        }

        /// <summary>
        /// Ignores a method that is already listed, so each MethodInfo appears once.
        /// </summary>
        public void AgregarMetodo(MethodInfo mI)
        {
            if (mMetodos.Contains(mI) == false)
            {
                mMetodos.Add(mI);
            }
        }

        /// <summary>
        /// When the name is unknown, GetMethod returns null and nothing is removed.
        /// </summary>
        public void EliminarMetodo(string nombreMetodo)
        {
            MethodInfo mI = Clase.GetMethod(nombreMetodo);
            EliminarMetodo(mI);
        }

        public void EliminarMetodo(MethodInfo mI)
        {
            mMetodos.Remove(mI);
        }

        /// <summary>
        /// Replaces the list with every eligible method of Clase, in the order reflection returns
        /// them.
        /// </summary>
        public void MostrarTodosMetodos()
        {
            mMetodos.Clear();
            foreach (MethodInfo mI in ObtenerMetodos())
            {
                mMetodos.Add(mI);
            }
        }

        /// <summary>
        /// Same eligibility rules as AgregarMetodo(string), applied to every public method of
        /// Clase, so MostrarTodosMetodos and manual adding agree on what may be shown.
        /// </summary>
        public MethodInfo[] ObtenerMetodos()
        {
            List<MethodInfo> listMI = new List<MethodInfo>();
            foreach (MethodInfo mI in Clase.GetMethods())
            {
                object[] attribs = mI.GetCustomAttributes(typeof(BrowsableAttribute), false);
                if (mI.IsSpecialName == false && mI.GetParameters().Length == 0 && mI.DeclaringType != typeof(object))
                {
                    if (attribs.Length != 0)
                    {
                        if (((BrowsableAttribute)attribs[0]).Browsable == true)
                        {
                            listMI.Add(mI);
                        }
                    }
                    else
                    {
                        listMI.Add(mI);
                    }
                }
            }

            return listMI.ToArray();
        }

        /// <summary>
        /// Calls the first listed method with that name on objeto, with no arguments. A name not in
        /// Metodos does nothing, even if Clase declares it. Exceptions thrown by the method arrive
        /// wrapped in TargetInvocationException.
        /// </summary>
        public void InvocarMetodo(string str, object objeto)
        {
            foreach (MethodInfo mI in Metodos)
            {
                if (mI.Name == str)
                {
                    mI.Invoke(objeto, null);
                    break;
                }
            }
        }
        #endregion

        #region Permisos

        /// <summary>
        /// A view is assigned either to one user or to a list of permissions. The setter throws
        /// once any permission has been added.
        /// </summary>
        public string Usuario
        {
            get
            {
                return mUsuario;
            }
            private set
            {
                if (mPermisos.Count == 0)
                {
                    mUsuario = value;
                }
                else
                {
                    throw new InvalidOperationException("No es posible que la vista tenga asignado usuario y permisos a la vez");
                }
            }
        }

        /// <summary>
        /// The setter refuses a new list while a user is assigned.
        /// </summary>
        public List<Permiso> Permisos
        {
            get
            {
                return mPermisos;
            }
            private set
            {
                if (mUsuario == null)
                {
                    mPermisos = value;
                }
                else
                {
                    throw new InvalidOperationException("No es posible que la vista tenga asignado usuario y permisos a la vez");
                }
            }
        }

        public void AsignarAUsuario(string nombreUsuario)
        {
            Usuario = nombreUsuario;
        }

        /// <summary>
        /// Ignores a permission already in the list, as decided by Contains.
        /// </summary>
        public void AsignarPermiso(Permiso p)
        {
            if (mPermisos.Contains(p) == false)
            {
                Permisos.Add(p);
            }
        }

        public void EliminarPermiso(Permiso p)
        {
            Permisos.Remove(p);
        }

        public void EliminarTodosPermisos()
        {
            Permisos.Clear();
        }

        /// <summary>
        /// Runs the same check that Cargar applies, so callers can re-evaluate access after
        /// changing users or permissions.
        /// </summary>
        public bool ComprobarPermisos()
        {
            return Permiso.ComprobarPermisos(this);
        }

        #endregion 
        #endregion
    }
}
