using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using Aldatix.Dal;
using Aldatix.Negocio.Properties;

namespace Aldatix.Negocio
{
    /// <summary>
    /// Base de todas las entidades de negocio. Lleva el estado (nueva, cargada, sucia, eliminada),
    /// la carga perezosa a través de su fábrica, los errores de validación y el guardado.
    /// </summary>
    /// <remarks>
    /// Cargar sólo apunta las propiedades por las que se carga; la consulta se hace en la primera
    /// lectura o escritura de otra propiedad, o al preguntar por Existe.
    /// </remarks>
    public abstract class ESinClaveBase : INotifyPropertyChanged, IEnumerable<PropertyException>
    {
        #region Atributos
        private bool mEsNuevo;
        private bool mEstaCargado;
        private bool mSucio;
        private bool mEliminado;
        /// <summary>
        /// Mientras se rellena desde la BD no se carga, no se comprueba Modificable, no se ensucia,
        /// no se notifica y no se apuntan errores.
        /// </summary>
        private bool mCargando;
        /// <summary>
        /// Mientras se inicializa una instancia nueva no se comprueba Modificable, no se ensucia ni
        /// se notifica, pero los errores sí se apuntan.
        /// </summary>
        private bool mInicializando;
        private string[] mNombresClave;
        private FabrDBase mFabricaD;
        private List<PropertyException> mErrores = new List<PropertyException>();
        /// <summary>
        /// La propiedad que se está asignando y su valor anterior, para no ensuciar si no cambia.
        /// </summary>
        private KeyValuePair<string, object> mValorAnterior;
        private static Dictionary<Type, string> mNombresEntidad = new Dictionary<Type, string>();
        #endregion

        #region Constructores
        protected ESinClaveBase()
        {
            AsignarFabrica();
            mEsNuevo = true;
            mInicializando = true;
            try
            {
                InicializarClaveNueva();
                InicializarObjetoNuevo();
            }
            finally
            {
                mInicializando = false;
            }
        }

        /// <summary>
        /// Instancia no nueva, identificada por el valor de una propiedad.
        /// </summary>
        protected ESinClaveBase(string nombreProp, object valor)
        {
            AsignarFabrica();
            Cargar(nombreProp, valor);
        }

        private void AsignarFabrica()
        {
            if (InspectorDeAtributos.EsPersistenteEntidad(GetType()))
                FabricaD = FabrDBase.ObtenerFabrica(InspectorDeAtributos.TablaAttributeDeEntidad(GetType()).Esquema);
        }

        /// <summary>
        /// Se llama para las instancias nuevas, desde el constructor y desde Deshacer.
        /// </summary>
        protected virtual void InicializarObjetoNuevo() { }

        protected internal virtual void InicializarClaveNueva() { }
        #endregion

        #region Estado
        [Browsable(false)]
        public bool EsNuevo { get { return mEsNuevo; } }

        [Browsable(false)]
        public bool EstaCargado { get { return mEstaCargado; } }

        /// <summary>
        /// false si es nueva o eliminada; si aún no se cargó, la carga, y es false si no hay fila.
        /// </summary>
        [Browsable(false)]
        public bool Existe
        {
            get
            {
                if (mEsNuevo || mEliminado) return false;
                if (mEstaCargado) return true;
                try
                {
                    CargarDesdeAlmacen();
                    return true;
                }
                catch (EntidadNoEncontradaException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Una instancia nueva está siempre sucia, para que las colecciones la guarden.
        /// </summary>
        [Browsable(false)]
        public virtual bool EstaSucio { get { return mSucio || mEsNuevo; } }

        protected internal FabrDBase FabricaD
        {
            get { return mFabricaD; }
            set { mFabricaD = value; }
        }

        /// <summary>
        /// Nadie asigna instancias base: las tablas padre se guardan con el mismo objeto.
        /// </summary>
        internal ESinClaveBase InstanciaBase { get { return null; } }
        internal Type TipoComunInstanciaBase { get { return null; } }
        #endregion

        #region Seguimiento de cambios
        public event PropertyChangedEventHandler PropertyChanged;

        private bool EsPropiedadClave(string np)
        {
            return mNombresClave != null && Array.IndexOf(mNombresClave, np) >= 0;
        }

        private void CargarSiHaceFalta(string np)
        {
            if (!mEsNuevo && !mEstaCargado && !mCargando && !mEliminado && mFabricaD != null && !EsPropiedadClave(np))
                CargarDesdeAlmacen();
        }

        protected void PrePropertyRead(string np)
        {
            CargarSiHaceFalta(np);
        }

        protected void PrePropertyChanged(string np)
        {
            if (mCargando || mInicializando) return;
            // Se carga antes, para no sobreescribir luego el valor asignado ahora.
            CargarSiHaceFalta(np);
            if (!Modificable(np))
                throw new ReadOnlyPropertyException(np, this);
            mValorAnterior = new KeyValuePair<string, object>(np, GetPropertyValue(np));
        }

        protected void OnPropertyChanged(string np)
        {
            if (mCargando || mInicializando) return;
            // Volver a escribir el mismo valor (un control enlazado al validarse) no ensucia.
            if (mValorAnterior.Key != np || !Equals(mValorAnterior.Value ?? "", GetPropertyValue(np) ?? ""))
                mSucio = true;
            mValorAnterior = new KeyValuePair<string, object>();
            NotificarCambio(np);
        }

        protected void OnPropertyCollectionChanged(string np)
        {
            NotificarCambio(np);
        }

        private void NotificarCambio(string np)
        {
            PropertyChangedEventHandler h = PropertyChanged;
            if (h != null) h(this, new PropertyChangedEventArgs(np));
        }

        /// <summary>
        /// Descarta los cambios: una nueva vuelve a inicializarse, una cargada se recarga en el
        /// siguiente acceso.
        /// </summary>
        public virtual void Deshacer()
        {
            mErrores.Clear();
            mSucio = false;
            if (mEsNuevo)
            {
                mInicializando = true;
                try { InicializarObjetoNuevo(); }
                finally { mInicializando = false; }
            }
            else
                mEstaCargado = false;
            NotificarCambio("");
        }

        public virtual bool Modificable(string nombreProp) { return true; }
        #endregion

        #region Validación
        protected void AddError(PropertyException e)
        {
            if (mCargando) return;
            mErrores.RemoveAll(x => x.Propiedad == e.Propiedad && x.GetType() == e.GetType());
            mErrores.Add(e);
        }

        protected void RemoveError(string np)
        {
            if (mCargando) return;
            mErrores.RemoveAll(x => x.Propiedad == np);
        }

        protected void RemoveError(string np, Type tipoError)
        {
            if (mCargando) return;
            mErrores.RemoveAll(x => x.Propiedad == np && x.GetType() == tipoError);
        }

        /// <summary>
        /// Primer error de la propiedad, también si está entre las de un error de varias ("A, B").
        /// </summary>
        public PropertyException ErrorDePropiedad(string np)
        {
            foreach (PropertyException e in mErrores)
                if (e.Propiedad != null && Array.IndexOf(e.Propiedad.Split(new string[] { ", " }, StringSplitOptions.None), np) >= 0)
                    return e;
            return null;
        }

        /// <summary>
        /// Los avisos no impiden guardar.
        /// </summary>
        [Browsable(false)]
        public bool EsValido { get { return AlgunError == null; } }

        [Browsable(false)]
        public PropertyException AlgunError
        {
            get
            {
                foreach (PropertyException e in mErrores)
                    if (e.Tipo == PropertyException.TipoExcepcion.Excepcion)
                        return e;
                return null;
            }
        }

        public IEnumerator<PropertyException> GetEnumerator()
        {
            return mErrores.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region Persistencia
        public void Guardar()
        {
            if (!EsValido)
                throw new EntidadNoValidaException(this, AlgunError);
            foreach (PropertyInfo pi in GetType().GetProperties())
                if (InspectorDeAtributos.EsRequeridaPropiedad(pi) && (pi.GetValue(this, null) == null || "".Equals(pi.GetValue(this, null))))
                    throw new RequeridoPropertyException(pi.Name, this);
            AmbitoTransa exterior = AmbitoTransa.Actual;
            bool eraNuevo = mEsNuevo, estabaCargado = mEstaCargado;
            try
            {
                using (AmbitoTransa t = CrearAmbitoTransa("Guardar " + NombreDeLaEntidad))
                {
                    GuardarCore();
                    t.Commit();
                }
            }
            catch
            {
                mEsNuevo = eraNuevo;
                mEstaCargado = estabaCargado;
                throw;
            }
            // If an enclosing transaction is rolled back, nothing was stored after all.
            if (exterior != null)
                exterior.TransaAbortada += delegate { mEsNuevo = eraNuevo; mEstaCargado = estabaCargado; mSucio = true; };
            mEsNuevo = false;
            mEstaCargado = true;
            mSucio = false;
            mNombresClave = new string[] { InspectorDeAtributos.CrearInspector(GetType()).PropiedadClave.Name };
            Cachear();
        }

        protected virtual void GuardarCore()
        {
            FabricaD.Guardar(this);
            // The row is stored: what an override does after base.GuardarCore() sees it as existing.
            mEsNuevo = false;
            mEstaCargado = true;
        }

        public virtual void Eliminar()
        {
            if (mEsNuevo)
                throw new InvalidOperationException(string.Format(Cadenas.ErrEBaseEliminarNuevo, GetType().Name));
            if (AmbitoTransa.Actual != null)
                AmbitoTransa.Actual.TransaAbortada += delegate { mEliminado = false; };
            FabricaD.Eliminar(this);
            mEliminado = true;
            if (InspectorDeAtributos.EsCacheableEntidad(GetType()) != TipoCache.None)
                CacheEntidades.Actual.InvalidarCache(GetType());
        }

        protected AmbitoTransa CrearAmbitoTransa(string nombre)
        {
            return (FabricaD ?? FabrDBase.Actual).CrearAmbitoTransa(nombre);
        }

        protected void Cargar(string nombreProp, object valor)
        {
            Cargar(new string[] { nombreProp }, new object[] { valor });
        }

        protected void Cargar(string np1, object v1, string np2, object v2)
        {
            Cargar(new string[] { np1, np2 }, new object[] { v1, v2 });
        }

        /// <summary>
        /// Identifica la instancia por esas propiedades; se lee de la BD en el primer acceso.
        /// </summary>
        protected void Cargar(string[] nombresProp, object[] valores)
        {
            if (nombresProp.Length != valores.Length)
                throw new ArgumentException(string.Format(Cadenas.ErrEBaseCargar, nombresProp.Length, valores.Length), "valores");
            mEsNuevo = false;
            mEstaCargado = false;
            mEliminado = false;
            mCargando = true;
            try
            {
                for (int i = 0; i < nombresProp.Length; i++)
                    InspectorDeAtributos.ObtenerPropiedad(GetType(), nombresProp[i]).SetValue(this, valores[i], null);
            }
            finally
            {
                mCargando = false;
            }
            mErrores.Clear();
            mSucio = false;
            mNombresClave = nombresProp;
        }

        internal void Cargar(ESinClaveBase otra)
        {
            Cargar(InspectorDeAtributos.CrearInspector(GetType()).PropiedadClave.Name, otra.ValorClave());
        }

        /// <summary>
        /// Vuelve a leer la entidad de la BD, descartando los cambios locales.
        /// </summary>
        public void Actualizar()
        {
            if (mEsNuevo) return;
            mErrores.Clear();
            mSucio = false;
            CargarDesdeAlmacen();
        }

        private void CargarDesdeAlmacen()
        {
            mCargando = true;
            try
            {
                FabricaD.Cargar(mNombresClave, this);
                mEstaCargado = true;
            }
            finally
            {
                mCargando = false;
            }
            Cachear();
        }

        internal void CargarElementoDeColeccion(object reader, Dictionary<string, ESinClaveBase> dicEntidadesConocidas, object asignaciones, string ruta)
        {
            mEsNuevo = false;
            mCargando = true;
            try
            {
                FabricaD.CargarElementoDeColeccion(this, reader, asignaciones, ruta, dicEntidadesConocidas);
            }
            finally
            {
                mCargando = false;
            }
            mEstaCargado = true;
            mEliminado = false;
            mSucio = false;
            mErrores.Clear();
            mNombresClave = new string[] { InspectorDeAtributos.CrearInspector(GetType()).PropiedadClave.Name };
            Cachear();
        }

        private void Cachear()
        {
            if (InspectorDeAtributos.EsCacheableEntidad(GetType()) != TipoCache.None)
                CacheEntidades.Actual.AgregarInstancia(this);
        }

        internal object GetPropertyValue(string np)
        {
            return InspectorDeAtributos.ObtenerPropiedad(GetType(), np).GetValue(this, null);
        }

        protected internal virtual object ValorClave()
        {
            return InspectorDeAtributos.CrearInspector(GetType()).PropiedadClave.GetValue(this, null);
        }

        /// <summary>
        /// Valor para una columna NULL: null en tipos referencia, el valor por defecto en los demás.
        /// </summary>
        protected internal virtual object ObtenerValorPorDefecto(string np)
        {
            Type t = InspectorDeAtributos.ObtenerPropiedad(GetType(), np).PropertyType;
            return t.IsValueType ? Activator.CreateInstance(t) : null;
        }

        protected internal virtual void LeerPropiedadConMapeoPersonalizado(string nombreProp, ref object valorBD, IDataRecord row)
        {
            throw new DalException(string.Format(Cadenas.ErrDalMapeoPersLecturaNoDefinida, typeof(CampoMapeoPersonalizadoAttribute).Name, GetType().Name));
        }

        protected internal virtual void EscribirCampoConMapeoPersonalizado(string campo, out object valor)
        {
            throw new DalException(string.Format(Cadenas.ErrDalMapeoPersEscrituraNoDefinida, typeof(CampoMapeoPersonalizadoAttribute).Name, GetType().Name));
        }
        #endregion

        #region Descripción
        [Browsable(false)]
        public abstract bool EsMasculino { get; }

        [Browsable(false)]
        public abstract string NombreDeLaEntidad { get; }

        /// <summary>
        /// Nombre de la propiedad que da el texto de la entidad; por defecto, la clave.
        /// </summary>
        [Browsable(false)]
        public virtual string NPToString
        {
            get { return InspectorDeAtributos.CrearInspector(GetType()).PropiedadClave.Name; }
        }

        /// <summary>
        /// El valor de la propiedad que nombra NPToString; si no nombra ninguna, ese mismo texto.
        /// </summary>
        public override string ToString()
        {
            string np = NPToString;
            if (np == null)
                return NombreDeLaEntidad + " " + ValorClave();
            PropertyDescriptor pd = TypeDescriptor.GetProperties(GetType())[np];
            if (pd == null)
                return np;
            object v = pd.GetValue(this);
            return v == null ? "" : v.ToString();
        }

        public string ArticuloDeterminado(bool mayuscula)
        {
            if (EsMasculino)
                return mayuscula ? "El" : "el";
            return mayuscula ? "La" : "la";
        }
        #endregion

        #region Estáticos
        public static PropertyDescriptorInterior Profundizar(Type tipo, string propLocal, string propDestino)
        {
            return Profundizar(tipo, propLocal, propDestino, null);
        }

        public static PropertyDescriptorInterior Profundizar(Type tipo, string propLocal, string propDestino, string tituloColumna)
        {
            PropertyDescriptor pd = PropertyDescriptorInterior.ObtenerPropertyDescriptor(tipo, propLocal);
            return new PropertyDescriptorInterior(pd, propDestino, null, tituloColumna);
        }

        public static string ObtenerNombreEntidad(Type tipo)
        {
            if (!typeof(ESinClaveBase).IsAssignableFrom(tipo))
                throw new ArgumentException(string.Format(Cadenas.ErrArgumentoNoSubtipoDeEBase, tipo.Name), "tipo");
            string nombre;
            if (!mNombresEntidad.TryGetValue(tipo, out nombre))
                mNombresEntidad[tipo] = nombre = ((ESinClaveBase)Activator.CreateInstance(tipo)).NombreDeLaEntidad;
            return nombre;
        }
        #endregion
    }
}
