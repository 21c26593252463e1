using Aldatix.Dal;
using Aldatix.Negocio;

namespace Negocio
{
    /// <summary>
    /// One row of a fixed points table: the points awarded for a finishing position in a scoring
    /// championship.
    /// </summary>
    [TablaAttribute("TablasFijas")]
    public class ETablaFija : EIdBase
    {
        #region Constructors

        public ETablaFija() { }
        public ETablaFija(int vId) : base(vId) { }

        #endregion

        #region Propiedades

        //Los nombres de las propiedades
        public const string NPPuesto = "Puesto";
        public const string NPPuntos = "Puntos";
        public const string NPCampeonatoPuntuable = "CampeonatoPuntuable";

        //Declaración de las variables
        private int mPuesto;
        private int mPuntos;
        private ECampeonatoPuntuable mCampeonatoPuntuable;

        #region Métodos de EObjetoNegocio
        #region InicializarObjetoNuevo

        /// <summary>
        /// Leaves the fields at their defaults, so Puesto starts at 0 and is not valid until it is
        /// set.
        /// </summary>
        protected override void InicializarObjetoNuevo()
        {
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
            get { return "TablaFija"; }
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
            // There is no single naming property, so the entity is described by ToString, for
            // example "Puesto: 3 - Puntos: 15".
            get { return this.ToString(); }
        }
        #endregion NPToString
        #endregion Métodos de EObjetoNegocio

        #region Propiedades
        [CampoAttribute]
        public int Puesto
        {
            get
            {
                //Preparo para leer la variable
                this.PrePropertyRead(NPPuesto);
                //Devuelvo el valor
                return this.mPuesto;
            }
            set
            {
                //Preparo para la modificación de la variable
                this.PrePropertyChanged(NPPuesto);
                //Ejecuto los cambios
                this.mPuesto = value;
                // Positions start at 1. Zero or a negative value records an error on the property
                // and does not throw, so the value is still stored.
                if (this.mPuesto > 0)
                {
                    // Clears any error left by an earlier invalid value, so fixing the field makes
                    // the object valid again.
                    this.RemoveError(NPPuesto);
                }
                else
                {
                    this.AddError(new PropertyException(NPPuesto, this, "El puesto tiene que ser mayor que cero."));
                }
                //Llamo para que se ejecuten los eventos
                this.OnPropertyChanged(NPPuesto);

                #region Comentarios sobre la validación
                /*
                 *  Dos opciones hacer la validación en esta parte o hacerla en el método PropertyValidate
                 *  Preferiblemente hacerla en el metodo PropertyValidate, ya que solo se lanza al guardar
                 *   para validar.
                 */
                #endregion
            }
        }
        [CampoAttribute]
        public int Puntos
        {
            get
            {
                this.PrePropertyRead(NPPuntos);
                return this.mPuntos;
            }
            set
            {
                this.PrePropertyChanged(NPPuntos);
                this.mPuntos = value;
                // Zero points is allowed, for positions that do not score. Only negative values
                // are recorded as an error.
                if (this.mPuntos >= 0)
                {
                    this.RemoveError(NPPuntos);
                }
                else
                {
                    this.AddError(new PropertyException(NPPuntos, this, "Los puntos asignados no pueden ser negativos."));
                }
                this.OnPropertyChanged(NPPuntos);
            }
        }
        /// <summary>
        /// Each points row belongs to exactly one scoring championship.
        /// </summary>
        [CampoAttribute("CampeonatoPuntuableId"), Requerido]
        public ECampeonatoPuntuable CampeonatoPuntuable
        {
            get
            {
                this.PrePropertyRead(NPCampeonatoPuntuable);
                return this.mCampeonatoPuntuable;
            }
            set
            {
                this.PrePropertyChanged(NPCampeonatoPuntuable);
                this.mCampeonatoPuntuable = value;
                this.OnPropertyChanged(NPCampeonatoPuntuable);
            }
        }
        #endregion

        #region Métodos de Definición
        public override string ToString()
        {
            // Example: position 1 with 25 points gives "Puesto: 1 - Puntos: 25".
            return "Puesto: " + this.Puesto + " - Puntos: " + this.Puntos;
        }
        #endregion Fin Métodos de Definición
    }
}
