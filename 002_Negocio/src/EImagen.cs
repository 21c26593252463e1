/*
 * Persists a named, described image entity tied to a required ECarrera. The picture itself has no
 * CampoAttribute and is kept through CentroImagenesE.Actual. mImagenCargada links the parts: the
 * Imagen getter loads the picture lazily on first read, the setter marks it loaded, GuardarCore
 * stores it only when that flag is set, and Deshacer clears the flag so the next read fetches the
 * stored picture again.
 */
using System.Drawing;
using Aldatix.Dal;
using Aldatix.Negocio;

namespace Negocio
{
    [TablaAttribute("Imagenes")]
    public class EImagen : EIdBase
    {
        #region Constructors

        public EImagen() { }
        public EImagen(int vId) : base(vId) { }

        #endregion

        #region Propiedades

        //Los nombres de las propiedades
        public const string NPImagen = "Imagen";
        public const string NPNombre = "Nombre";
        public const string NPDescripcion = "Descripcion";
        public const string NPCarrera = "Carrera";

        private Image mImagen;
        private string mNombre;
        private string mDescripcion;
        private ECarrera mCarrera;

        private bool mImagenCargada = false;//Se utiliza para ver si se ha cargado la imagen
        #endregion

        #region Métodos de EObjetoNegocio
        #region TratarCambios
        #region InicializarObjetoNuevo

        /// <summary>
        /// Goes through the property setters rather than the fields, so each reset raises the same
        /// change notifications as a user edit.
        /// </summary>
        protected override void InicializarObjetoNuevo()
        {
            this.Nombre = null;
            this.Descripcion = null;
            this.Carrera = null;
        }

        #endregion InicializarObjetoNuevo

        #region GuardarCore

        protected override void GuardarCore()
        {
            // Base save and image storage share one transaction scope; if either step throws,
            // Commit is never reached.
            using (AmbitoTransa ambT = this.CrearAmbitoTransa("Guardar Imagen"))
            {
                // The entity's own fields are saved before the picture is handed to
                // CentroImagenesE with this entity.
                base.GuardarCore();
                // Tests the flag instead of Imagen, because reading Imagen while unloaded would
                // fetch the picture only to write it back.
                if (this.mImagenCargada)
                {
                    // The flag is true here, so the getter returns the held value (possibly null)
                    // without another lookup.
                    CentroImagenesE.Actual.AddImagen(this, this.Imagen);
                }
                ambT.Commit();
            }
        }

        #endregion GuardarCore

        #region Deshacer

        public override void Deshacer()
        {
            // Clearing the flag first means any unsaved picture is dropped and the next read of
            // Imagen reloads from CentroImagenesE.
            this.mImagenCargada = false;
            base.Deshacer();
        }

        #endregion Deshacer
        #endregion TratarCambios

        #region EsMasculino
        /// <summary>
        /// Vuelve True, si es masculino
        /// </summary>
        public override bool EsMasculino
        {
            get { return true; }
        }
        #endregion EsMasculino

        #region NombreDeLaEntidad
        /// <summary>
        /// El Nombre de La entidad
        /// </summary>
        public override string NombreDeLaEntidad
        {
            get { return NPImagen; }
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
            // Returns the display text itself, which is Nombre via ToString.
            get { return this.ToString(); }
        }
        #endregion NPToString
        #endregion Métodos de EObjetoNegocio

        #region Propiedades

        public Image Imagen
        {
            get
            {
                // The flag is set even when GetImagen returns null, so a missing picture is looked
                // up once, not on every read.
                if (!this.mImagenCargada)
                {
                    this.mImagen = CentroImagenesE.Actual.GetImagen(this);
                    this.mImagenCargada = true;
                }                

                return this.mImagen;
            }
            set
            {
                // Unlike the other properties, it skips PrePropertyChanged; setting the flag is
                // what makes GuardarCore store this value.
                this.mImagen = value;
                this.mImagenCargada = true;
                this.OnPropertyChanged(NPImagen);
            }
        }
        /// <summary>
        /// Required, at most 80 characters.
        /// </summary>
        [CampoAttribute(Tamanyo = 80), Requerido]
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
            }
        }
        [CampoAttribute]
        public string Descripcion
        {
            get
            {
                this.PrePropertyRead(NPDescripcion);
                return this.mDescripcion;
            }
            set
            {
                this.PrePropertyChanged(NPDescripcion);
                this.mDescripcion = value;
                this.OnPropertyChanged(NPDescripcion);
            }
        }

        /// <summary>
        /// Mapped under the name CarreraId and required.
        /// </summary>
        [CampoAttribute("CarreraId"), Requerido]
        public ECarrera Carrera
        {
            get
            {
                this.PrePropertyRead(NPCarrera);
                return this.mCarrera;
            }
            set
            {
                this.PrePropertyChanged(NPCarrera);
                this.mCarrera = value;
                this.OnPropertyChanged(NPCarrera);
            }
        }

        #endregion Fin Propiedades

        #region Métodos de Definición
        public override string ToString()
        {
            // Null on a new object, since InicializarObjetoNuevo clears Nombre.
            return this.Nombre;
        }
        #endregion Fin Métodos de Definición

        #region Métodos de Negocio
        #region Eliminar

        /// <summary>
        /// Only the base delete runs; CentroImagenesE is not called here.
        /// </summary>
        public override void Eliminar()
        {
            base.Eliminar();
        }
        #endregion Eliminar
        #endregion Métodos de Negocio
    }
}
