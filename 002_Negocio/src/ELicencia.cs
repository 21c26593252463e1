using System;
using System.Collections.Generic;
using Aldatix.Dal;
using Aldatix.Negocio;

namespace Negocio
{
    /// <summary>
    /// Licence type, stored in the "Licencias" table. A licence can be switched on and off through
    /// DarAltaBaja, and it cannot be deleted while any numbered copy refers to it.
    /// </summary>
    [TablaAttribute("Licencias")]
    public class ELicencia : EIdBase, IAltaBaja
    {
        #region Constructors

        public ELicencia() { }
        public ELicencia(int vId) : base(vId) { }
        /// <summary>
        /// Loads the licence by its unique code rather than by id. A code that matches nothing
        /// leaves the object as the shared data layer's Cargar leaves it.
        /// </summary>
        public ELicencia(string cod)
        {
            // NPCodigo names the Codigo column, which is marked Unico, so at most one row can
            // match.
            this.Cargar(NPCodigo, cod);
        }

        #endregion

        #region Propiedades

        //Los nombres de las propiedades
        public const string NPCodigo = "Codigo";
        public const string NPNombre = "Nombre";
        public const string NPTipoDirigido = "TipoDirigido";
        public const string NPDocumentacion = "Documentacion";
        public const string NPImporte = "Importe";
        public const string NPActivo = "Activo";
        /// <summary>
        /// Private because the numbered copies are used only inside this class, for the delete
        /// check.
        /// </summary>
        private const string NPLicenciasNumeradas = "LicenciasNumeradas";

        //Declaración de las variables
        private string mCodigo;
        private string mNombre;
        private TipoDirigido mTipoDirigido;
        private string mDocumentacion;
        private double mImporte;
        private bool mActivo;
        /// <summary>
        /// Stays null until LicenciasNumeradas is first read, so the database is queried only when
        /// it is needed.
        /// </summary>
        private EColeccion<ELicenciaNumerada> mLicenciasNumeradas = null;
        #endregion

        #region Metedos de EObjetoNegocio
        #region TratarCambios

        #region InicializarObjetoNuevo

        /// <summary>
        /// New licences start active and with no type, so they show up at once in the collections
        /// that filter on Activo = true.
        /// </summary>
        protected override void InicializarObjetoNuevo()
        {
            this.Codigo = null;
            this.Nombre = null;
            this.TipoDirigido = TipoDirigido.Ninguno;
            this.Documentacion = null;
            this.Importe = 0;
            this.Activo = true;
        }

        #endregion InicializarObjetoNuevo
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
            get { return "Licencia"; }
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
        /// Devuelve la propiedad de Nombre si tuviera una.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string NPToString
        {
            // The code is the identifying text for a licence, and it is also what
            // GetCollectionCombo shows in combos.
            get { return NPCodigo; }
        }
        #endregion NPToString
        #endregion Metedos de EObjetoNegocio

        #region Propiedades
        /// <summary>
        /// The code is limited to 5 characters, must be present, and must be unique across
        /// licences, because the string constructor looks a licence up by it.
        /// </summary>
        [CampoAttribute(Tamanyo = 5), Unico, Requerido]
        public string Codigo
        {
            get
            {
                //Preparo para leer la variable
                this.PrePropertyRead(NPCodigo);
                //Devuelvo el valor
                return this.mCodigo;
            }
            set
            {
                //Preparo para la modificación de la variable
                this.PrePropertyChanged(NPCodigo);
                //Ejecuto los cambios
                this.mCodigo = value;
                //Llamo para que se ejecuten los eventos
                this.OnPropertyChanged(NPCodigo);

                #region Comentarios sobre la validación
                /*
                 *  Dos opciones hacer la validación en esta parte o hacerla en el método PropertyValidate
                 *  Preferiblemente hacerla en el metodo PropertyValidate, ya que solo se lanza al guardar
                 *   para validar.
                 */
                #endregion
            }
        }
        [CampoAttribute(Tamanyo = 60), Requerido]
        public string Nombre
        {
            get
            {
                this.PrePropertyRead(NPNombre);
                return this.mNombre;
            }
            set
            {
                this.PrePropertyChanged(NPNombre);
                this.mNombre = value;
                this.OnPropertyChanged(NPNombre);
            }
        }
        /// <summary>
        /// The C# property is TipoDirigido but the database column is named "Tipo".
        /// </summary>
        [CampoAttribute("Tipo"), Requerido]
        public TipoDirigido TipoDirigido
        {
            get
            {
                this.PrePropertyRead(NPTipoDirigido);
                return this.mTipoDirigido;
            }
            set
            {
                this.PrePropertyChanged(NPTipoDirigido);
                this.mTipoDirigido = value;
                this.OnPropertyChanged(NPTipoDirigido);
            }
        }
        [CampoAttribute(Tamanyo = 255)]
        public string Documentacion
        {
            get
            {
                this.PrePropertyRead(NPDocumentacion);
                return this.mDocumentacion;
            }
            set
            {
                this.PrePropertyChanged(NPDocumentacion);
                this.mDocumentacion = value;
                this.OnPropertyChanged(NPDocumentacion);
            }
        }
        /// <summary>
        /// Importe is a double, so amounts are floating point and not an exact decimal type.
        /// </summary>
        [CampoAttribute]
        public double Importe
        {
            get
            {
                this.PrePropertyRead(NPImporte);
                return this.mImporte;
            }
            set
            {
                this.PrePropertyChanged(NPImporte);
                this.mImporte = value;
                this.OnPropertyChanged(NPImporte);
            }
        }
        [CampoAttribute]
        public bool Activo
        {
            get
            {
                this.PrePropertyRead(NPActivo);
                return this.mActivo;
            }
            set
            {
                this.PrePropertyChanged(NPActivo);
                this.mActivo = value;
                this.OnPropertyChanged(NPActivo);
            }
        }
        /// <summary>
        /// Lazily builds the list of numbered copies that point at this licence.
        /// </summary>
        private EColeccion<ELicenciaNumerada> LicenciasNumeradas
        {
            get
            {
                if (this.mLicenciasNumeradas == null)
                {
                    this.mLicenciasNumeradas = new EColeccion<ELicenciaNumerada>();

                    // A licence that has not been saved has no row that others could reference, so
                    // its list is left empty and no query runs.
                    if (!this.EsNuevo)
                    {
                        // Filters on the "Licencia" property of ELicenciaNumerada, with this
                        // instance as the value, so only this licence's copies are loaded.
                        this.mLicenciasNumeradas.Filtros.Add("Licencia", this);

                        this.mLicenciasNumeradas.Cargar();

                    }
                }
                return this.mLicenciasNumeradas;
            }
        }

        #endregion

        #region Métodos de Acceso
        #region GetCollection

        /// <summary>
        /// Loads all active licences straight away and in the same thread.
        /// </summary>
        public static EColeccion<ELicencia> GetCollection()
        {
            return ELicencia.GetCollection(false, false);
        }
        /// <summary>
        /// If vacio is true, the collection is configured but not loaded, so the caller can add
        /// filters first. If asincronamente is true, the load runs asynchronously through the data
        /// layer.
        /// </summary>
        public static EColeccion<ELicencia> GetCollection(bool vacio, bool asincronamente)
        {
            EColeccion<ELicencia> col = new EColeccion<ELicencia>("LICENCIAS");

            #region Filtros
            // Inactive licences, which DarAltaBaja turned off, are left out of this list.
            col.Filtros.Add(ELicencia.NPActivo, true); 
            #endregion

            // Only these columns are shown, in this order, wherever the collection is bound.
            col.ColumnaMostrarRango(
                NPCodigo, NPNombre, NPDocumentacion, NPImporte, NPTipoDirigido);
            if (!vacio) col.Cargar(asincronamente);
            return col;
        }
        /// <summary>
        /// Active licences of a single type. This overload is loaded at once, and it passes no name
        /// to the collection, unlike the other overloads.
        /// </summary>
        public static EColeccion<ELicencia> GetCollection(TipoDirigido t)
        {
            EColeccion<ELicencia> col = new EColeccion<ELicencia>();

            #region Filtros
            col.Filtros.Add(ELicencia.NPActivo, true);
            col.Filtros.Add(ELicencia.NPTipoDirigido, t);
            #endregion

            col.ColumnaMostrarRango(
                NPCodigo, NPNombre, NPDocumentacion, NPImporte, NPTipoDirigido);
            col.Cargar();
            return col;
        }
        /// <summary>
        /// Filters on the given active state, so passing false lists only the inactive licences.
        /// </summary>
        public static EColeccion<ELicencia> GetCollection(Boolean activo)
        {
            EColeccion<ELicencia> col = new EColeccion<ELicencia>("LICENCIAS");

            #region Filtros
            col.Filtros.Add(ELicencia.NPActivo, activo); 
            #endregion

            col.ColumnaMostrarRango(
                NPCodigo, NPNombre, NPDocumentacion, NPImporte, NPTipoDirigido);
            col.Cargar();
            return col;
        }
        /// <summary>
        /// Builds pairs of licence and code for binding a combo. It takes only active licences of
        /// the given type, in the order the collection returns them.
        /// </summary>
        public static System.Collections.ObjectModel.Collection<KeyValuePair<ELicencia, string>> GetCollectionCombo(TipoDirigido t)
        {
            EColeccion<ELicencia> col = ELicencia.GetCollection(t);
            System.Collections.ObjectModel.Collection<KeyValuePair<ELicencia, string>> colCombo = new System.Collections.ObjectModel.Collection<KeyValuePair<ELicencia, string>>();
            foreach (ELicencia l in col)
            {
                colCombo.Add(new KeyValuePair<ELicencia, string>(l, l.Codigo));
            }
            return colCombo;
        }
        #endregion GetCollection
        #endregion Métodos de Acceso

        #region Métodos de Negocio
        #region DarAltaBaja

        /// <summary>
        /// Soft delete and restore: only the Activo flag changes, and the row remains.
        /// </summary>
        public void DarAltaBaja(bool alta)
        {
            this.Activo = alta;
        }
        #endregion DarAltaBaja

        #region Eliminar

        /// <summary>
        /// Refuses to delete while any person or team holds a numbered copy of this licence.
        /// Checking first keeps those copies from being left with no licence.
        /// </summary>
        public override void Eliminar()
        {
            // Reading LicenciasNumeradas loads the copies at this point if they were not loaded
            // yet. For a licence that is still new, the count is always 0.
            if (this.LicenciasNumeradas.Count > 0)
            {
                throw new Exception("La licencia no se puede eliminar por que hay personas y/o entidades que la poseen.");
            }
            base.Eliminar();
        }
        #endregion Eliminar 
        #endregion Métodos de Negocio
    }

    /// <summary>
    /// A numbered copy of a licence. It expires on FechaCaducidad and is stored in the
    /// "LicenciasNumeradas" table.
    /// </summary>
    [TablaAttribute("LicenciasNumeradas")]
    public class ELicenciaNumerada : EIdBase
    {
        #region Constructors

        public ELicenciaNumerada() { }
        public ELicenciaNumerada(int vId) : base(vId) { }
        /// <summary>
        /// Loads a copy by its number, which is unique.
        /// </summary>
        public ELicenciaNumerada(string num) : this()
        {
            this.Cargar(NPNumero, num);
        }

        #endregion

        #region Propiedades

        //Los nombres de las propiedades
        public const string NPNumero = "Numero";
        public const string NPLicencia = "Licencia";
        public const string NPFechaCaducidad = "FechaCaducidad";

        //Declaración de las variables
        private string mNumero;
        private ELicencia mLicencia;
        private DateTime mFechaCaducidad;

        #region Métodos de EObjetoNegocio
        #region InicializarObjetoNuevo

        /// <summary>
        /// Clears the number and the licence; the expiry date starts today, a date the editors'
        /// pickers can show.
        /// </summary>
        protected override void InicializarObjetoNuevo()
        {
            this.Numero = null;
            this.Licencia = null;
            this.FechaCaducidad = DateTime.Today;
        }

        #endregion InicializarObjetoNuevo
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
            get { return "Licencia Numerada"; }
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
        /// Devuelve la propiedad de Nombre si tuviera una.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string NPToString
        {
            get { return NPNumero; }
        }
        #endregion NPToString
        #endregion Métodos de EObjetoNegocio

        #region Propiedades
        /// <summary>
        /// The number is unique among all rows of LicenciasNumeradas, including the team copies
        /// that share this table.
        /// </summary>
        [CampoAttribute(Tamanyo = 50), Unico, Requerido]
        public string Numero
        {
            get
            {
                //Preparo para leer la variable
                this.PrePropertyRead(NPNumero);
                //Devuelvo el valor
                return this.mNumero;
            }
            set
            {
                //Preparo para la modificación de la variable
                this.PrePropertyChanged(NPNumero);
                //Ejecuto los cambios
                this.mNumero = value;
                //Llamo para que se ejecuten los eventos
                this.OnPropertyChanged(NPNumero);

                #region Comentarios sobre la validación
                /*
                 *  Dos opciones hacer la validación en esta parte o hacerla en el método PropertyValidate
                 *  Preferiblemente hacerla en el metodo PropertyValidate, ya que solo se lanza al guardar
                 *   para validar.
                 */
                #endregion
            }
        }
        /// <summary>
        /// Required, because every copy must belong to a licence. Deleting a licence is blocked
        /// while any copy points at it.
        /// </summary>
        [CampoAttribute("LicenciaId"), Requerido]
        public ELicencia Licencia
        {
            get
            {
                this.PrePropertyRead(NPLicencia);
                return this.mLicencia;
            }
            set
            {
                this.PrePropertyChanged(NPLicencia);
                this.mLicencia = value;
                this.OnPropertyChanged(NPLicencia);
            }
        }
        [CampoAttribute]
        public DateTime FechaCaducidad
        {
            get
            {
                this.PrePropertyRead(NPFechaCaducidad);
                return this.mFechaCaducidad;
            }
            set
            {
                this.PrePropertyChanged(NPFechaCaducidad);
                this.mFechaCaducidad = value;
                this.OnPropertyChanged(NPFechaCaducidad);
            }
        }
        #endregion Fin Propiedades
    }

    /// <summary>
    /// A numbered licence held by a team. It is stored in the same "LicenciasNumeradas" table as
    /// the base class, with an extra EscuderiaId column.
    /// </summary>
    [TablaAttribute("LicenciasNumeradas")]
    public class ELicenciaEscuderia : ELicenciaNumerada
    {
        #region Constructors

        public ELicenciaEscuderia() { }
        public ELicenciaEscuderia(int vId) : base(vId) { }
        public ELicenciaEscuderia(string num):base(num){}

        #endregion

        #region Propiedades

        //Los nombres de las propiedades
        public const string NPEscuderia = "Escuderia";

        //Declaración de las variables
        private EEscuderia mEscuderia;

        #region Métodos de EObjetoNegocio
        #region InicializarObjetoNuevo

        /// <summary>
        /// Initialises the numbered licence and sets Escuderia to null.
        /// </summary>
        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
            this.Escuderia = null;
        }

        #endregion InicializarObjetoNuevo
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
            get { return "LicenciaEscuderia"; }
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
        /// Devuelve la propiedad de Nombre si tuviera una.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string NPToString
        {
            get { return NPNumero; }
        }
        #endregion NPToString
        #endregion Métodos de EObjetoNegocio

        #region Propiedades
        /// <summary>
        /// Optional: a null value means the copy is not linked to any team.
        /// </summary>
        [CampoAttribute("EscuderiaId")]
        public EEscuderia Escuderia
        {
            get
            {
                //Preparo para leer la variable
                this.PrePropertyRead(NPEscuderia);
                //Devuelvo el valor
                return this.mEscuderia;
            }
            set
            {
                //Preparo para la modificación de la variable
                this.PrePropertyChanged(NPEscuderia);
                //Ejecuto los cambios
                this.mEscuderia = value;
                //Llamo para que se ejecuten los eventos
                this.OnPropertyChanged(NPEscuderia);

                #region Comentarios sobre la validación
                /*
                 *  Dos opciones hacer la validación en esta parte o hacerla en el método PropertyValidate
                 *  Preferiblemente hacerla en el metodo PropertyValidate, ya que solo se lanza al guardar
                 *   para validar.
                 */
                #endregion
            }
        }

        #endregion
    }
}
