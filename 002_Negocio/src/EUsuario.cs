/*
 * Represents a user account as a person stored in the Personas table, marked by the EsUsuario
 * flag. Setters validate the nick, password and e-mail as they are assigned, and they record
 * failures through AddError and RemoveError instead of throwing. Saving requires a nick and hashes
 * a password that was set by hand into lowercase MD5 hex. It then saves the base record and any
 * permissions already loaded. Finally it gives a user without permissions either Administrador,
 * when that user is the only one, or Publico. The static Actual holds one current user for the
 * whole process, and Permisos is loaded on first use and dropped by Deshacer.
 */
using System;
using System.Text;
using Aldatix.Negocio;
using System.ComponentModel;
using Aldatix.Dal;

namespace Negocio
{
    [Serializable]
    [Tabla("Personas")]
    public class EUsuario : EPersona
    {
        public const string NPActivo = "Activo";
        public const string NPActual = "Actual";
        public const string NPNick = "Nick";
        private const int MINLENGTHNICK = 4;
        public const string NPContrasenha = "Contrasenha";
        private const int MINLENGTHPASS = 4;
        public const string NPEsUsuario = "EsUsuario";
        public const string NPPermisos = "Permisos";

        #region Atributos no implementados en la BD

        private bool mActivo;
        /// <summary>
        /// Static, so one current user is shared by every caller in the process; it is not stored
        /// in the database.
        /// </summary>
        private static EUsuario mActual;
        
        #endregion

        #region Atributos implementados en la BD

        private string mNick;
        private string mContrasenha;
        // True when the password was set by hand (not loaded), so it is still plain text.
        private bool mContrasenhaCambiada;
        private bool mEsUsuario;
        /// <summary>
        /// Excluded from serialization, so a deserialized user has a null field and Permisos
        /// rebuilds and reloads it on the next read.
        /// </summary>
        [NonSerialized]
        private EColeccion<EPermiso> mPermisos = null;
        
        #endregion

        #region Constructores
        public EUsuario()
            : base()
        { }

        public EUsuario(int vId)
            : base(vId)
        { }

        public EUsuario(string nif): base(nif)
        { }
        
        /// <summary>
        /// Each value is assigned through its property so the setter checks run; a null Nick and
        /// Email therefore start as "obligatorio" errors, and EsUsuario true makes the user match
        /// the filter used by GetCollection.
        /// </summary>
        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
            Email = null;
            Nick = null;
            Nombre = null;
            Apellidos = null;
            Contrasenha = null;
            EsUsuario = true;
        }      
	    #endregion

        protected override void GuardarCore()
        {
            using (AmbitoTransa t = CrearAmbitoTransa("Guardar entidad")) 
            {
                if(string.IsNullOrEmpty(Nick))
                {
                    throw new Exception("El nick de usuario no puede estar vacío.");
                }
                // Only a hand-set password is hashed, and the flag is cleared right away so that a
                // second save does not hash the stored hash again.
                if (mContrasenhaCambiada)
                    mContrasenha = ObtenerPass(mContrasenha);
                mContrasenhaCambiada = false;

                base.GuardarCore();

                // Permissions are saved only if this instance has already read Permisos; otherwise
                // the collection was never created.
                if (mPermisos != null)
                {
                    mPermisos.Guardar();
                }

                // After the base save this user appears in the collection, so a sole user with no
                // permissions gets Administrador and any other user without permissions gets
                // Publico; both writes happen before Commit inside the same scope.
                EColeccion<EUsuario> col = GetCollection();
                if(col.Count == 1 && col[0].Equals(this) && Permisos.Count == 0)
                {
                    EPermiso p = Permisos.AddNew();
                    p.Tipo = TipoPermiso.Administrador;
                    p.Guardar();
                }
                else if (Permisos.Count == 0)
                {
                    EPermiso p = Permisos.AddNew();
                    p.Tipo = TipoPermiso.Publico;
                    p.Guardar();
                }
                
                t.Commit();
            }
        }

        /// <summary>
        /// Dropping the cached permissions first makes the next read of Permisos reload them,
        /// discarding additions that were not saved.
        /// </summary>
        public override void Deshacer()
        {
            mPermisos = null;
            base.Deshacer();
        }

        #region Metodos del Negocio

        public override bool EsMasculino
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// La descripción que tendrá la entidad en los mensajes
        /// que se le muestren al usuario.
        /// </summary>
        public override string NombreDeLaEntidad
        {
            get { return "Usuario"; }
        }
        /// <summary>
        /// Devuelve true si la propiedad puede modificarse; en caso contrario, false.
        /// El nombre de la propiedad es insensible a mayúsculas y minúsculas.
        /// </summary>
        /// <param name="nombreProp"></param>
        /// <returns></returns>
        public override bool Modificable(string nombreProp)
        {
            if (!EstaCargado)
                return true;

            return true;
        }
        #endregion

        #region Propiedades del Negocio

        [Browsable(false)]
        public override string NPToString
        {
            get
            {
                return base.NPToString;
            }
        }
        [Campo("ActivoUsuario")]
        public override bool Activo
        {
            get
            {
                PrePropertyRead(NPActivo);
                return mActivo;
            }
            set
            {
                PrePropertyChanged(NPActivo);
                mActivo = value;
                OnPropertyChanged(NPActivo);
            }
        }
        /// <summary>
        /// Reads and writes go straight to the static field with no checks.
        /// </summary>
        public static EUsuario Actual
        {
            get { return EUsuario.mActual; }
            set { EUsuario.mActual = value; }
        }
        /// <summary>
        /// No puede exceder los 50 caracteres.
        /// </summary>
        [Campo(Tamanyo = 50), Requerido, Unico]
        public string Nick
        {
            get
            {
                PrePropertyRead(NPNick);
                return mNick;
            }
            // The checks run in order and only the first that matches applies: for example, "a b"
            // (3 characters) gets the length error, "ana b" gets the character error, and an empty
            // or null nick gets the required error; the length branch adds its error without
            // removing an earlier one first.
            set
            {
                PrePropertyChanged(NPNick);
                mNick = value;
                string[] vValores = null;
                if (!String.IsNullOrEmpty(mNick))
                {
                    // Split serves as a test: more than one piece means at least one of the listed
                    // characters is present, for example "ana/b" gives two pieces.
                    vValores = value.Split(new char[] { ' ', '`', '/', ',', '(', ')' });
                }
                if (!String.IsNullOrEmpty(mNick) && mNick.Length < MINLENGTHNICK)
                {
                    AddError(new PropertyException(NPNick, this, "El nick debe tener al menos " + MINLENGTHNICK + " caracteres."));
                }
                else if (vValores != null && vValores.Length > 1)
                {
                    RemoveError(NPNick);
                    AddError(new PropertyException(NPNick, this, "El nick no puede tener los siguientes caracteres: ( ' ', '`', '/', ',' '(', ')' )."));
                }
                else if (String.IsNullOrEmpty(mNick))
                {
                    RemoveError(NPNick);
                    AddError(new PropertyException(NPNick, this, "El nick es obligatorio."));
                }
                else
                {
                    RemoveError(NPNick);
                }
                OnPropertyChanged(NPNick);
            }
        }
        /// <summary>
        /// No puede exceder los 50 caracteres.
        /// </summary>
        [Requerido, Campo(Tamanyo = 50)]
        public string Contrasenha
        {
            get
            {
                PrePropertyRead(NPContrasenha);
                return mContrasenha;
            }
            set
            {
                PrePropertyChanged(NPContrasenha);
                mContrasenha = value;
                // Marks the password for hashing when the object is new or already loaded;
                // assignments made while neither holds leave the flag false, so that value is
                // saved unchanged.
                mContrasenhaCambiada = EsNuevo || EstaCargado;
                string[] vValores = null;
                if (!String.IsNullOrEmpty(mContrasenha))
                {
                    vValores = value.Split(new char[] { ' ', '`', '/', ',', '(', ')' });
                }
                // The same checks as Nick apply, except that an empty or null password clears the
                // error instead of adding one.
                if (!String.IsNullOrEmpty(mContrasenha) && mContrasenha.Length < MINLENGTHPASS)
                {
                    AddError(new PropertyException(NPContrasenha, this, "El password debe tener al menos " + MINLENGTHPASS + " caracteres."));
                }
                else if (vValores != null && vValores.Length > 1)
                {
                    RemoveError(NPContrasenha);
                    AddError(new PropertyException(NPContrasenha, this, "El password no puede tener los siguientes caracteres: ( ' ', '`', '/', ',' '(', ')' )."));
                }
                else
                {
                    RemoveError(NPContrasenha);
                }
                OnPropertyChanged(NPContrasenha);
            }
        }
        [Requerido]
        [Campo]
        public override string Email
        {
            get
            {
                return base.Email;
            }
            set
            {
                // The base setter runs first, so the check reads the stored value through the
                // getter.
                base.Email = value;
                if (String.IsNullOrEmpty(Email))
                {
                    AddError(new PropertyException(NPEmail, this, "El E-mail es obligatorio."));
                }
                else
                {
                    RemoveError(NPEmail);
                }
                // The base setter notified the change before this check, so it is notified again
                // for those who show the error.
                OnPropertyChanged(NPEmail);
            }
        }
        [Campo]
        public bool EsUsuario
        {
            get
            {
                PrePropertyRead(NPEsUsuario);
                return mEsUsuario;
            }
            set
            {
                PrePropertyChanged(NPEsUsuario);
                mEsUsuario = value;
                OnPropertyChanged(NPEsUsuario);
            }
        }
        /// <summary>
        /// Created on the first read: for a saved user it is filtered by this user and loaded,
        /// while for a new one it starts empty; the AddingNew handler is attached each time the
        /// collection is created, so AddNew always yields a permission linked to this user.
        /// </summary>
        public EColeccion<EPermiso> Permisos
        {
            get
            {
                if (mPermisos == null)
                {
                    mPermisos = new EColeccion<EPermiso>();
                    if(!EsNuevo)
                    {
                         mPermisos.Filtros.Add("Usuario", this);
                         mPermisos.ColumnaMostrarRango("Tipo");
                         mPermisos.Cargar();
                    }
                    mPermisos.AddingNew += new AddingNewEventHandler(mPermisos_AddingNew);
                }
                return mPermisos;
            }
        }

        /// <summary>
        /// Supplies the object that AddNew returns, already pointing at this user.
        /// </summary>
        private void mPermisos_AddingNew(object sender, AddingNewEventArgs e)
        {
            EPermiso p = new EPermiso();
            p.Usuario = this;
            e.NewObject = p;
        }
	    #endregion

        #region Otros Metodos

        /// <summary>
        /// Obtiene todos los usuarios ordenados por apellidos y nombre.
        /// </summary>
        /// <returns></returns>
        public static EColeccion<EUsuario> GetCollection()
        {
            return GetCollection(false, false);
        }

        /// <summary>
        /// Returns users only, ordered by the listed columns; with vacio true the collection is
        /// configured but not loaded, and asincronamente is passed to Cargar.
        /// </summary>
        public static EColeccion<EUsuario> GetCollection(bool vacio, bool asincronamente)
        {
            EColeccion<EUsuario> col = new EColeccion<EUsuario>("USUARIOS");
            col.Filtros.Add(NPEsUsuario, true);
            col.ColumnaMostrarRango(NPNick, NPNif, NPNombre, NPApellidos);
            if (!vacio)
                col.Cargar(asincronamente);
            return col;
        }
        /// <summary>
        /// Also filters on Activo and always loads at once, with a different set of columns from
        /// the other overload.
        /// </summary>
        public static EColeccion<EUsuario> GetCollection(bool activo)
        {
            EColeccion<EUsuario> col = new EColeccion<EUsuario>("USUARIOS");
            col.Filtros.Add(NPEsUsuario, true);
            col.Filtros.Add(NPActivo, activo);
            col.ColumnaMostrarRango(NPNif, NPNombre, NPApellidos, NPFechaNacimiento, NPDireccion);
            col.Cargar();
            return col;
        }
        
        /// <summary>
        /// Hashes the bytes of pass in the platform's default encoding with MD5 and writes them as
        /// 32 lowercase hex characters, so text that is not ASCII hashes differently under a
        /// different default encoding; a null pass throws.
        /// </summary>
        public string ObtenerPass(string pass)
        {
            //md5
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] contrasenaCifrada = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(pass));
            // Create a new Stringbuilder to collect the bytes and create a string.
            StringBuilder sBuilder = new StringBuilder();
            // Loop through each byte of the hashed data and format each one as a hexadecimal string.
            for (int i = 0; i < contrasenaCifrada.Length; i++)
                sBuilder.AppendFormat("{0:x2}", contrasenaCifrada[i]);
            return sBuilder.ToString();
        }
        /// <summary>
        /// Builds 8 random bytes from the cryptographic generator as 16 lowercase hex characters;
        /// the result is only returned, not assigned, and it meets the length and character rules
        /// of Contrasenha.
        /// </summary>
        public string NuevaContrasenha()
        {
            byte[] aleatorio = new byte[8];
            using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(aleatorio);
            }
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < aleatorio.Length; i++)
                sBuilder.AppendFormat("{0:x2}", aleatorio[i]);
            return sBuilder.ToString();
        }

        /// <summary>
        /// Goes through the permissions and replaces the current pick whenever res.Comparar(p)
        /// returns -1, so a later permission wins only on that result; a user with no permissions
        /// gives null.
        /// </summary>
        public EPermiso GetMayorPermiso()
        {
            EColeccion<EPermiso> col = Permisos;
            EPermiso res = null;
            foreach(EPermiso p in col)
            {
                if (res == null || res.Comparar(p) == -1)
                {
                    res = p;
                }
            }
            return res;
        }

        #endregion
    }
}
