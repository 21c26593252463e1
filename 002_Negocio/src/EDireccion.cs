/*
 * Stores one postal address, with its phone, mobile, fax and web fields, in the Direcciones table,
 * and lets people and teams point to it. The setters for CodigoPostal, Telefono, Movil and Fax
 * check their text as it is assigned. A bad value is still stored, and an error is recorded
 * against that property name; a good or empty value clears the error. Personas and Escuderias are
 * loaded on first read by filtering on this address, and the Escuderias collection keeps the
 * address's error state in step with its contents. EstaVacio and EliminarDireccionVacia let
 * callers tell whether an address holds data or is still referenced, and delete it when nothing
 * uses it.
 */
using System;
using System.ComponentModel;
using Aldatix.Negocio;
using Aldatix.Dal;

namespace Negocio
{
    /// <summary>
    /// Representa una direccion a la que pertenece una persona o escuderia.
    /// </summary>
    [Tabla("Direcciones")]
    public class EDireccion : EIdBase
    {
        #region PROPIEDADES
        /// <summary>
        /// Nombre de la propiedad Domicilio.
        /// </summary>
        public const string NPDomicilio = "Domicilio";
        /// <summary>
        /// Nombre de la propiedad CodigoPostal.
        /// </summary>
        public const string NPCodigoPostal = "CodigoPostal";
        /// <summary>
        /// Nombre de la propiedad Localidad.
        /// </summary>
        public const string NPLocalidad = "Localidad";
        /// <summary>
        /// Nombre de la propiedad Provincia.
        /// </summary>
        public const string NPProvincia = "Provincia";
        /// <summary>
        /// Nombre de la propiedad Pais.
        /// </summary>
        public const string NPPais = "Pais";
        /// <summary>
        /// Nombre de la propiedad Telefono.
        /// </summary>
        public const string NPTelefono = "Telefono";
        /// <summary>
        /// Nombre de la propiedad Movil.
        /// </summary>
        public const string NPMovil = "Movil";
        /// <summary>
        /// Nombre de la propiedad Fax.
        /// </summary>
        public const string NPFax = "Fax";
        /// <summary>
        /// Nombre de la propiedad Web.
        /// </summary>
        public const string NPWeb = "Web";

        /// <summary>
        /// Nombre de la propiedad Personas.-Personas que viven en esa dirección.
        /// </summary>
        public const string NPPersonas = "Personas";

        /// <summary>
        /// Nombre de la propiedad Escuderias.-Escuderias que tiene esa dirección.
        /// </summary>
        public const string NPEscuderias = "Escuderias";

        /// <summary>
        /// Backing fields for the mapped properties. Code outside the getters, such as EstaVacio,
        /// reads them directly and so skips the PrePropertyRead hook.
        /// </summary>
        private string mDomicilio;
        private string mCodigoPostal;
        private string mLocalidad;
        private string mProvincia;
        private string mPais;
        private string mTelefono;
        private string mMovil;
        private string mFax;
        private string mWeb;
        /// <summary>
        /// Both collections stay null until their getter is first read. After that the same
        /// instance is cached and is not loaded again.
        /// </summary>
        private EColeccion<EPiloto> mPersonas = null;
        private EColeccion<EEscuderia> mEscuderias = null;

        #endregion PROPIEDADES

        #region CONSTRUCTORES
        /// <summary>
        /// Constructor en estado nuevo.
        /// </summary>
        public EDireccion()
            : base() { }

        /// <summary>
        /// Constructor dado un id.
        /// </summary>
        /// <param name="vId">Id del objeto.</param>
        public EDireccion(int vId)
            : base(vId) { }

        /// <summary>
        /// Constructor dado el domicilio
        /// </summary>
        /// <param name="domicilio">Domicilio</param>
        public EDireccion(string domicilio)
            : this()
        {
            // Loads through Cargar using the Domicilio property and the given text, the same
            // load-by-property call that ETramo.DevolverTramo uses. Domicilio is marked Unico.
            this.Cargar(NPDomicilio, domicilio);
        }

        #endregion

        #region Iniciar Nuevo

        /// <summary>
        /// Inicializa un objeto nuevo con valores por defecto.
        /// </summary>
        protected override void InicializarObjetoNuevo()
        {
            // The values are assigned through the properties rather than the fields, so each one
            // raises its change notifications. For Telefono, Movil and Fax, null takes the empty
            // branch of their setters and clears any error. CodigoPostal is not reset here, so its
            // field keeps its default null and its validation does not run.
            this.Domicilio = null;
            this.Web = null;
            this.Fax = null;
            this.Localidad = null;
            this.Provincia = null;
            this.Movil = null;
            this.Telefono = null;
            this.Pais = null;
        }
        #endregion

        #region IRelacionable

        /// <summary>
        /// Returns false, which the framework reads through the IRelacionable members.
        /// </summary>
        public override bool EsMasculino
        {
            get { return false; }
        }
        #endregion

        #region IConceptoEntidad

        override public string NombreDeLaEntidad
        {
            get { return "Dirección"; }
        }

        #endregion

        #region Modificable
        /// <summary>
        /// Both branches return true, so every property can be edited whether the address is new or
        /// loaded.
        /// </summary>
        public override bool Modificable(string nombreProp)
        {
            if (!this.EstaCargado)
                return true;
            else
                return true;
        }
        #endregion

        #region ESinClaveBase
        /// <summary>
        /// Returns the property name NPDomicilio, so the Domicilio value stands for the address as
        /// text. ETramo differs and returns its full ToString() text here.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string NPToString
        {
            get
            {
                return NPDomicilio;
            }
        }
        #endregion

        #region Propiedades de la Clase
        /// <summary>
        /// Obtiene o establece el Domicilio.
        /// </summary>
        [Campo(Tamanyo = 200)]
        [Unico]
        public string Domicilio
        {
            // Every simple property follows the same pattern. PrePropertyRead runs before the
            // field is returned, and PrePropertyChanged runs before assignment, followed by
            // OnPropertyChanged afterwards.
            get
            {
                this.PrePropertyRead(NPDomicilio);
                return this.mDomicilio;
            }
            set
            {
                this.PrePropertyChanged(NPDomicilio);
                this.mDomicilio = value;
                OnPropertyChanged(NPDomicilio);
            }
        }

        /// <summary>
        /// Obtiene o establece el CodigoPostal.
        /// </summary>
        [Campo]
        public string CodigoPostal
        {
            get
            {
                this.PrePropertyRead(NPCodigoPostal);
                return this.mCodigoPostal;
            }
            set
            {
                this.PrePropertyChanged(NPCodigoPostal);
                this.mCodigoPostal = value;
                // Convert.ToInt32 throws for text that is not numeric or that overflows Int32, and
                // the catch block handles both cases. Examples: "28001" passes and clears the
                // error. "123" fails on length, "00000" fails on the zero value, and "28a01"
                // throws. Null or "" clears the error.
                try
                {
                    if (!(string.IsNullOrEmpty(this.mCodigoPostal)))
                    {
                        int num = Convert.ToInt32(this.mCodigoPostal);
                        // Only five-character strings that parse to a positive number are
                        // accepted; anything else records the error but keeps the value.
                        if (this.mCodigoPostal.Length != 5 || num <= 0)
                        {
                            base.AddError(new PropertyException(NPCodigoPostal, this, "El código postal si se escribe tiene que ser un número de 5 dígitos mayor que cero."));
                        }

                        else
                            base.RemoveError(NPCodigoPostal);
                    }
                    else
                        base.RemoveError(NPCodigoPostal);
                }
                catch (Exception)
                {
                    // The catch clears any earlier error for this property before it records the
                    // new one.
                    base.RemoveError(NPCodigoPostal);
                    base.AddError(new PropertyException(NPCodigoPostal, this, "El código postal, si se escribe, tiene que ser un número de 5 dígitos mayor que cero."));
                }
                OnPropertyChanged(NPCodigoPostal);
            }
        }

        /// <summary>
        /// Obtiene o establece la Localidad.
        /// </summary>
        [Campo(Tamanyo = 70)]
        public string Localidad
        {
            get
            {
                this.PrePropertyRead(NPLocalidad);
                return this.mLocalidad;
            }
            set
            {
                this.PrePropertyChanged(NPLocalidad);
                this.mLocalidad = value;
                OnPropertyChanged(NPLocalidad);
            }
        }

        /// <summary>
        /// Obtiene o establece la Provincia.
        /// </summary>
        [Campo(Tamanyo = 50)]
        public string Provincia
        {
            get
            {
                this.PrePropertyRead(NPProvincia);
                return this.mProvincia;
            }
            set
            {
                this.PrePropertyChanged(NPProvincia);
                this.mProvincia = value;
                OnPropertyChanged(NPProvincia);
            }
        }

        /// <summary>
        /// Obtiene o establece el Pais.
        /// </summary>
        [Campo(Tamanyo = 50)]
        public string Pais
        {
            get
            {
                this.PrePropertyRead(NPPais);
                return this.mPais;
            }
            set
            {
                this.PrePropertyChanged(NPPais);
                this.mPais = value;
                OnPropertyChanged(NPPais);
            }
        }

        /// <summary>
        /// Obtiene o establece el Telefono.
        /// </summary>
        [Campo(Tamanyo = 50)]
        public string Telefono
        {
            get
            {
                this.PrePropertyRead(NPTelefono);
                return this.mTelefono;
            }
            set
            {
                this.PrePropertyChanged(NPTelefono);
                this.mTelefono = value;
                try
                {
                    if (!(string.IsNullOrEmpty(this.mTelefono)))
                    {
                        int num = Convert.ToInt32(this.mTelefono);
                        // Since && binds tighter than ||, and the text is known to be non-empty
                        // here, the test reduces to a length other than 6 or a number of zero or
                        // less. "945123" passes, "94512" fails on length and "000000" fails on the
                        // zero value. "6001234567" overflows Int32 and ends in the catch block
                        // with the same message.
                        if (this.mTelefono.Length != 6 && !string.IsNullOrEmpty(this.mTelefono) || num <= 0)
                        {
                            base.AddError(new PropertyException(NPTelefono, this, "El teléfono, si se escribe, tiene que ser un número de 6 dígitos mayor que cero."));
                        }
                        else
                            base.RemoveError(NPTelefono);
                    }
                    else
                        base.RemoveError(NPTelefono);
               }
               catch (Exception)
                {
                    base.RemoveError(NPTelefono);
                    base.AddError(new PropertyException(NPTelefono, this, "El teléfono, si se escribe, tiene que ser un número de 6 dígitos mayor que cero."));
                }
                OnPropertyChanged(NPTelefono);
            }
        }

        /// <summary>
        /// Obtiene o establece el Movil.
        /// </summary>
        [Campo(Tamanyo = 50)]
        public string Movil
        {
            get
            {
                this.PrePropertyRead(NPMovil);
                return this.mMovil;
            }
            set
            {
                this.PrePropertyChanged(NPMovil);
                this.mMovil = value;
                try
                {
                    if (!(string.IsNullOrEmpty(this.mMovil)))
                    {
                        int num = Convert.ToInt32(this.mMovil);
                        // Same rule as Telefono: the text must be exactly six characters and parse
                        // to a positive Int32.
                        if (this.mMovil.Length != 6 && !string.IsNullOrEmpty(this.mMovil) || num <= 0)
                        {
                            base.AddError(new PropertyException(NPMovil, this, "El móvil, si se escribe, tiene que ser un número de 6 dígitos mayor que cero."));
                        }
                        else
                            base.RemoveError(NPMovil);
                    }
                    else
                        base.RemoveError(NPMovil);
                }
                catch (Exception)
                {
                    base.RemoveError(NPMovil);
                    base.AddError(new PropertyException(NPMovil, this, "El móvil, si se escribe, tiene que ser un número de 6 dígitos mayor que cero."));
                }

                OnPropertyChanged(NPMovil);
            }
        }

        /// <summary>
        /// Obtiene o establece el Fax.
        /// </summary>
        [Campo(Tamanyo = 50)]
        public string Fax
        {
            get
            {
                this.PrePropertyRead(NPFax);
                return this.mFax;
            }
            set
            {
                this.PrePropertyChanged(NPFax);
                this.mFax = value;
                try
                {
                    if (!(string.IsNullOrEmpty(this.mFax)))
                    {
                        int num = Convert.ToInt32(this.mFax);
                        // Same six-character positive-number rule as Telefono and Movil, with its
                        // own message.
                        if (this.mFax.Length != 6 && !string.IsNullOrEmpty(this.mFax) || num <= 0)
                        {
                            base.AddError(new PropertyException(NPFax, this, "El fax, si se escribe, tiene que ser un número de 6 dígitos mayor que cero."));
                        }
                        else
                            base.RemoveError(NPFax);
                    }
                    else
                        base.RemoveError(NPFax);
               }
               catch (Exception)
                {
                    base.RemoveError(NPFax);
                    base.AddError(new PropertyException(NPFax, this, "El fax, si se escribe, tiene que ser un número de 6 dígitos mayor que cero."));
                }
                OnPropertyChanged(NPFax);
            }
        }

        /// <summary>
        /// Obtiene o establece la Web.
        /// </summary>
        [Campo(Tamanyo = 50)]
        public string Web
        {
            get
            {
                this.PrePropertyRead(NPWeb);
                return this.mWeb;
            }
            set
            {
                this.PrePropertyChanged(NPWeb);
                this.mWeb = value;
                OnPropertyChanged(NPWeb);
            }
        }

        /// <summary>
        /// Obtiene o establece las Personas que viven en esa direccion.
        /// </summary>
        // EPersona is abstract, so every person on the address is loaded as an EPiloto (all share
        // the Personas table); only the count is read.
        public EColeccion<EPiloto> Personas
        {
            get
            {
                // A new address gets an empty collection that is never loaded, because no stored
                // row can reference it yet. Otherwise only people whose Direccion is this address
                // are loaded.
                if (this.mPersonas == null)
                {
                    this.mPersonas = new EColeccion<EPiloto>();
                    if (!this.EsNuevo)
                    {
                        this.mPersonas.Filtros.Add("Direccion", this);
                        this.mPersonas.Cargar();
                    }
                }
                return this.mPersonas;
            }
        }

        /// <summary>
        /// Obtiene o establece las Escuderias que tienen esa direccion.
        /// </summary>
        public EColeccion<EEscuderia> Escuderias
        {
            get
            {
                if (this.mEscuderias == null)
                {
                    // Created and, for a stored address, loaded once; the event handlers are
                    // attached inside this null check, so each one is subscribed exactly once.
                    this.mEscuderias = new EColeccion<EEscuderia>();
                    if (!this.EsNuevo)
                    {
                        this.mEscuderias.Filtros.Add("Direccion", this);
                        this.mEscuderias.Cargar();
                    }
                    // The handlers are attached after Cargar has returned, so events raised while
                    // the collection loads are not handled here.
                    this.mEscuderias.AddingNew += new AddingNewEventHandler(mEscuderias_AddingNew);
                    this.mEscuderias.ListChanged += new ListChangedEventHandler(mEscuderias_ListChanged);
                }
                return this.mEscuderias;
            }
        }

        /// <summary>
        /// Handles the collection's AddingNew event. The new item it supplies is an EEscuderia
        /// whose Direccion is already set to this address, so teams added through the collection
        /// belong to it.
        /// </summary>
        void mEscuderias_AddingNew(object sender, AddingNewEventArgs e)
        {
            EEscuderia esc = new EEscuderia();
            esc.Direccion = this;
            e.NewObject = esc;
        }

        /// <summary>
        /// Runs after every change to the team list. If any team is invalid, the message and
        /// exception from AlgunError are recorded as an error on the Escuderias property; otherwise
        /// that error is cleared. Listeners are then told the collection changed.
        /// </summary>
        void mEscuderias_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Escuderias is already non-null here, because the handler is only attached after the
            // field has been assigned, so this read does not load the list again.
            if (!this.Escuderias.EsValido)
                base.AddError(new PropertyException(NPEscuderias, this, this.Escuderias.AlgunError.Message, this.Escuderias.AlgunError));
            else
                base.RemoveError(NPEscuderias);
            OnPropertyCollectionChanged(NPEscuderias);
        }

        /// <summary>
        /// Returns true only when all nine text fields are null or empty. It reads the fields
        /// directly and does not look at Personas or Escuderias.
        /// </summary>
        public bool EstaVacio()
        {
            return string.IsNullOrEmpty(this.mDomicilio) && string.IsNullOrEmpty(this.mFax) &&
                string.IsNullOrEmpty(this.mLocalidad) && string.IsNullOrEmpty(this.mMovil) &&
            string.IsNullOrEmpty(this.mPais) && string.IsNullOrEmpty(this.mProvincia) &&
            string.IsNullOrEmpty(this.mTelefono) && string.IsNullOrEmpty(this.mWeb) && string.IsNullOrEmpty(this.mCodigoPostal);
        }

        /// <summary>
        /// Deletes the stored address with this id only when it is not in the new state and no
        /// person or team refers to it. Reading both Count values triggers their filtered loads.
        /// </summary>
        internal static void EliminarDireccionVacia(int idDirecc)
        {
            EDireccion dirrecc = new EDireccion(idDirecc);
            if (!dirrecc.EsNuevo && dirrecc.Personas.Count == 0 && dirrecc.Escuderias.Count == 0)
            {
                dirrecc.Eliminar();
            }
        }

        #endregion

    }
}
