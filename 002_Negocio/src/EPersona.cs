using System;
using System.Drawing;
using Aldatix.Dal;
using Aldatix.Negocio;

namespace Negocio
{
    /// <summary>
    /// Todos los datos del pasaporte de la persona
    /// </summary>
    [TablaAttribute("Personas")]
    public abstract class EPersona : EIdBase, IAltaBaja
    {
        #region Constructors

        public EPersona() { }
        public EPersona(int vId) : base(vId) { }
        /// <summary>
        /// Loads a person by NIF. Unlike the licence code, Nif is not marked Unico.
        /// </summary>
        public EPersona(string nif) : this()
        {
            this.Cargar(NPNif, nif);
        }

        #endregion

        #region Propiedades

        //Los nombres de las propiedades
        public const string NPNif = "Nif";
        public const string NPNombre = "Nombre";
        public const string NPApellidos = "Apellidos";
        public const string NPFechaNacimiento = "FechaNacimiento";
        public const string NPEmail = "Email";
        public const string NPDireccion = "Direccion";
        public const string NPFoto = "Foto";

        //Declaración de las variables
        private string mNif;
        private string mNombre;
        private string mApellidos;
        private DateTime mFechaNacimiento;
        private string mEmail;
        private EDireccion mDireccion;
        private Image mFoto;
        private Image mFotoAnterior;
        private TipoFoto tipoFoto;

        /// <summary>
        /// Abstract, so each kind of person decides where the active flag lives. DarAltaBaja and
        /// InicializarObjetoNuevo both use it.
        /// </summary>
        public abstract bool Activo { get; set; }

        private bool mFotoCargada = false;//Se utiliza para ver si se ha cargado la imagen
        #endregion

        #region Métodos de EObjetoNegocio
        #region TratarCambios
        #region InicializarObjetoNuevo

        protected override void InicializarObjetoNuevo()
        {
            this.Nif = null;
            this.Nombre = null;
            this.Apellidos = null;
            // A new person starts with the current date and time as the birth date, not DateTime's
            // default value.
            this.FechaNacimiento = DateTime.Now;
            this.Direccion = null;
            this.Activo = true;
        }

        #endregion InicializarObjetoNuevo

        #region GuardarCore

        /// <summary>
        /// The address is saved or unlinked first, then the person, then the photo, all in one
        /// transaction. Removing an address that no one uses waits until after the commit.
        /// </summary>
        protected override void GuardarCore()
        {
            bool eliminarDir = false;
            int idDirEliminar = 0;
            using (AmbitoTransa ambT = this.CrearAmbitoTransa("Guardar persona"))
            {
                // An address with no content is not stored. The person is unlinked from it before
                // the person row is written, so no reference to it remains.
                if (this.Direccion != null && this.Direccion.EstaVacio())
                {
                    //Si está vacía la desenlazo y, si nadie más la usa, se elimina después
                    eliminarDir = this.Direccion.Personas.Count == 1 && this.Direccion.Escuderias.Count == 0;
                    // The id is kept now, because Direccion is set to null on the next line.
                    idDirEliminar = this.Direccion.Id;
                    this.Direccion = null;
                }
                else if (this.mDireccion != null)
                {
                    //Si no está vacía necesito guardarla
                    this.Direccion.Guardar();
                }
                base.GuardarCore();
                // The photo is written only if it was read or assigned, as with EImagen.
                if (this.mFotoCargada)
                {
                    CentroImagenesE.Actual.AddImagen(this, this.Foto);
                }
                ambT.Commit();
            }
            // Deleting after the transaction has committed means no other row still points at the
            // address.
            if (eliminarDir)
            {
                EDireccion.EliminarDireccionVacia(idDirEliminar);
            }
        }

        #endregion GuardarCore

        /// <summary>
        /// Throws away the cached photo and any unsaved changes to the linked address before
        /// undoing the person's own fields.
        /// </summary>
        public override void Deshacer()
        {
            this.mFotoCargada = false;
            this.mFoto = null;
            if (Direccion != null)
            {
                Direccion.Deshacer();
            }
            base.Deshacer();
        }
        #endregion TratarCambios

        #region EsMasculino
        /// <summary>
        /// Vuelve True, si es masculino
        /// </summary>
        public override bool EsMasculino
        {
            get { return false; }
        }
        #endregion EsMasculino

        #region NombreDeLaEntidad
        /// <summary>
        /// El Nombre de La entidad
        /// </summary>
        public override string NombreDeLaEntidad
        {
            get { return "Persona"; }
        }
        #endregion NombreDeLaEntidad

        #region PropiedadModificable
        /// <summary>
        /// Verifica si la propiedad es modificable
        /// </summary>
        /// <param name="nombreProp">La propiedad que se ejecutara</param>
        /// <returns>Si es modificable devuelve true</returns>
        public override bool Modificable(string nombreProp)
        {
            if (!base.EstaCargado) return true;

            return true;
        }
        #endregion PropiedadModificable

        #region NPToString
        /// <summary>
        /// Devuelve la propiedad identificativa si tuviera una.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string NPToString
        {
            get { return this.ToString(); }
        }
        #endregion NPToString
        #endregion Métodos de EObjetoNegocio

        #region Propiedades
        /// <summary>
        /// Optional, unlike Nombre and Apellidos.
        /// </summary>
        [CampoAttribute(Tamanyo = 50)]
        public string Nif
        {
            get
            {
                //Preparo para leer la variable
                this.PrePropertyRead(NPNif);
                //Devuelvo el valor
                return this.mNif;
            }
            set
            {
                //Preparo para la modificación de la variable
                this.PrePropertyChanged(NPNif);
                //Ejecuto los cambios
                this.mNif = value;
                //Llamo para que se ejecuten los eventos
                this.OnPropertyChanged(NPNif);
            }
        }
        [CampoAttribute(Tamanyo = 50), Requerido]
        public string Nombre
        {
            get
            {
                //Preparo para leer la variable
                this.PrePropertyRead(NPNombre);
                //Devuelvo el valor
                return this.mNombre;
            }
            set
            {
                //Preparo para la modificación de la variable
                this.PrePropertyChanged(NPNombre);
                //Ejecuto los cambios
                this.mNombre = value;
                //Llamo para que se ejecuten los eventos
                this.OnPropertyChanged(NPNombre);

                #region Comentarios sobre la validación
                /*
                 *  Dos opciones hacer la validación en esta parte o hacerla en el método PropertyValidate
                 *  Preferiblemente hacerla en el metodo PropertyValidate, ya que solo se lanza al guardar
                 *   para validar.
                 */
                #endregion
            }
        }
        [CampoAttribute(Tamanyo = 80), Requerido]
        public string Apellidos
        {
            get
            {
                this.PrePropertyRead(NPApellidos);
                return this.mApellidos;
            }
            set
            {
                this.PrePropertyChanged(NPApellidos);
                this.mApellidos = value;
                this.OnPropertyChanged(NPApellidos);
            }
        }
        [CampoAttribute]
        public DateTime FechaNacimiento
        {
            get
            {
                this.PrePropertyRead(NPFechaNacimiento);
                return this.mFechaNacimiento;
            }
            set
            {
                this.PrePropertyChanged(NPFechaNacimiento);
                this.mFechaNacimiento = value;
                this.OnPropertyChanged(NPFechaNacimiento);
            }
        }
        [CampoAttribute(Tamanyo = 100)]
        public virtual string Email
        {
            get
            {
                this.PrePropertyRead(NPEmail);
                return this.mEmail;
            }
            set
            {
                this.PrePropertyChanged(NPEmail);
                this.mEmail = value;
                this.OnPropertyChanged(NPEmail);
            }
        }

        [CampoAttribute("DireccionId")]
        public EDireccion Direccion
        {
            get
            {
                this.PrePropertyRead(NPDireccion);
                return this.mDireccion;
            }
            set
            {
                this.PrePropertyChanged(NPDireccion);
                this.mDireccion = value;
                this.OnPropertyChanged(NPDireccion);
            }
        }
        
        /// <summary>
        /// The photo is stored under the concrete kind of person. The getter tries pilot, then
        /// co-pilot, then official, then user, and uses the first picture it finds.
        /// </summary>
        public Image Foto
        {
            get
            {
                if (!this.mFotoCargada)
                {
                    //Compruebo si es piloto
                    Image imgPiloto = CentroImagenesE.Actual.GetImagen(new EPiloto(this.Id));
                    //Si no es piloto compruebo si es Copiloto
                    Image imgCopiloto = null;
                    Image imgOficial = null;
                    Image imgUsuario = null;
                    if (imgPiloto != null)
                    {
                        this.mFoto = imgPiloto;
                        this.tipoFoto = TipoFoto.Piloto;
                    }
                    else if ((imgCopiloto = CentroImagenesE.Actual.GetImagen(new ECopiloto(this.Id))) != null)
                    {
                        this.mFoto = imgCopiloto;
                        this.tipoFoto = TipoFoto.Copiloto;
                    }
                    else if ((imgOficial = CentroImagenesE.Actual.GetImagen(new EOficial(this.Id))) != null)
                    {
                        this.mFoto = imgOficial;
                        this.tipoFoto = TipoFoto.Oficial;
                    }
                    else if ((imgUsuario = CentroImagenesE.Actual.GetImagen(new EUsuario(this.Id))) != null)
                    {
                        // A user's photo is saved under EUsuario, so it is looked for there last.
                        this.mFoto = imgUsuario;
                        this.tipoFoto = TipoFoto.Usuario;
                    }
                    else
                    {
                        // If there is no picture for any kind, the result is null and tipoFoto is
                        // Ninguno. This is cached, so no further lookups are made.
                        this.mFoto = null;
                        this.tipoFoto = TipoFoto.Ninguno;
                    }
                    // Keeps the picture that was read from the store before any assignment
                    // replaces it.
                    this.mFotoAnterior = this.mFoto;
                    this.mFotoCargada = true;
                }

                return this.mFoto;
            }
            // Assigning a value marks the photo as loaded, so GuardarCore writes it, null
            // included. tipoFoto is left as it was.
            set
            {
                this.mFoto = value;
                this.mFotoCargada = true;
                this.OnPropertyChanged(NPFoto);
            }
        }
        #endregion

        #region Métodos de Definición

        public override string ToString()
        {
            // Example: "Ana, Ruiz Gil". A null Nombre or Apellidos becomes an empty string when
            // concatenated.
            return this.Nombre + ", " + this.Apellidos;
        }
        
        #endregion Fin Métodos de Definición

        #region Métodos de Negocio
        #region Eliminar

        public override void Eliminar()
        {
            base.Eliminar();
        }

        #endregion Eliminar

        #region DarAltaBaja

        /// <summary>
        /// Soft delete and restore through the Activo that each subclass implements.
        /// </summary>
        public void DarAltaBaja(Boolean alta)
        {
            this.Activo = alta;
        }
        #endregion DarAltaBaja 
        #endregion Métodos de Negocio

        /// <summary>
        /// Records which kind of entity the cached photo was found under.
        /// </summary>
        private enum TipoFoto
        {
            Ninguno,
            Piloto,
            Copiloto,
            Oficial,
            Usuario
        }
    }
}
