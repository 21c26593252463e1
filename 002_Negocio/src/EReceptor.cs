/*
 * Links a document to one kind of official who receives it. It is stored as a row with a receptor
 * value and a document reference, and both properties are marked as required. Reads and writes of
 * both properties go through the base class's read and change hooks. The text form of a receptor
 * is the description of its enum value, and NPToString uses that same text.
 */
#region using
using Aldatix.Negocio;
#endregion

namespace Negocio
{
    /// <summary>
    /// Define los datos de un un Receptor.
    /// </summary>
    [Aldatix.Dal.TablaAttribute("ReceptoresDocumentos")]
    public class EReceptor : EIdBase
    {

        #region Propiedades, Indexador
        public const string NPReceptor = "Receptor";
        public const string NPDocumento = "Documento";
        #endregion

        #region Campos Miembro

        //Miembros de datos privados
        private TipoCargoOficial mReceptor;
        private EDocumento mDocumento;

        #endregion

        #region Constructores
        public EReceptor()
            : base()
        {
        }
        public EReceptor(int vId)
            : base(vId)
        {
        }
        #endregion Constructores
        #region Funciones de Inicialización (1)

        /// <summary>
        /// Sets no defaults, so a new receptor starts with no document and the enum's default
        /// receptor value.
        /// </summary>
        protected override void InicializarObjetoNuevo()
        { }
        #endregion
        #region Implementaciones abstractas
        public override bool EsMasculino
        {
            get { return true; }
        }
        public override string NombreDeLaEntidad
        {
            get { return NPReceptor; }
        }
        /// <summary>
        /// Retorna verdadero si a la prop. dada se le permite alterar su valor.
        /// </summary>
        /// <param name="nombreProp"></param>
        /// <returns></returns>

        public override bool Modificable(string nombreProp)
        {
            // Both branches return true, so every property stays editable.
            if (!this.EstaCargado) return true;
            else
                return true;
        }
        #endregion Implementaciones abstractas

        #region Propiedades
        [System.ComponentModel.Browsable(false)]
        public override string NPToString
        {
            // Returns the ToString text, which is the description of the receptor enum value.
            get
            { return this.ToString(); }
        }

        /// <summary>
        /// Stored under the column of the property's own name. The document, by contrast, maps to
        /// DocumentoId.
        /// </summary>
        [Aldatix.Dal.CampoAttribute()]
        [Aldatix.Negocio.RequeridoAttribute()]
        public TipoCargoOficial Receptor
        {
            get
            {
                PrePropertyRead(NPReceptor);
                return mReceptor;
            }
            set
            {
                PrePropertyChanged(NPReceptor);
                mReceptor = value;
                OnPropertyChanged(NPReceptor);
            }
        }
        [Aldatix.Dal.CampoAttribute("DocumentoId")]
        [Aldatix.Negocio.RequeridoAttribute()]
        public EDocumento Documento
        {
            get
            {
                PrePropertyRead(NPDocumento);
                return mDocumento;
            }
            set
            {
                PrePropertyChanged(NPDocumento);
                mDocumento = value;
                OnPropertyChanged(NPDocumento);
            }
        }
        #endregion

        #region Metodos
        public override string ToString()
        {
            EnumConvert ec = new EnumConvert();
            // Builds the text from the description of the Receptor enum value, read through the
            // property getter.
            return ec.GetDescription(this.Receptor);
        }
        #endregion
    }
}
