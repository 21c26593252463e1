using System;
using System.Text;
using System.IO;
using System.Drawing;
using Aldatix.Negocio;
using Aldatix.Dal;

namespace Aldatix.Dal {
    /// <summary>
    /// Almacena imágenes en un directorio en forma de ficheros.
    /// </summary>
    /// <remarks>Se guardan con extensión .img</remarks>
    public class CentroImagenes {
        static CentroImagenes mActual = null;

        /// <summary>
        /// Objeto CentroImagenes a utilizar si no se ha especificado otro.
        /// Por defecto tiene <see cref="RutaCarpeta"/> igual a
        /// &lt;System.Environment.SpecialFolder.ApplicationData&gt;\sota\imagenes
        /// </summary>
        public static CentroImagenes Actual {
            get {
                // The shared instance is created on first access in the default folder, which is
                // created if it does not exist.
                if (mActual == null) {
                    mActual = new CentroImagenes(GetCarpetaPorDefecto());
                }
                return CentroImagenes.mActual;
            }
            set { CentroImagenes.mActual = value; }
        }

        protected static string GetCarpetaPorDefecto() {
            string carpeta = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                "sota", "imagenes");
            if (!Directory.Exists(carpeta))
                Directory.CreateDirectory(carpeta);
            return carpeta;
        }
        /// <summary>
        /// Ruta de acceso al directorio en el que se almacenarán las imágenes.
        /// </summary>
        public readonly string RutaCarpeta;
        private const string EXTIMAGEN = "img"; // Formato .img
        private const string EXTICONO = "mic"; // Formato .mic (mini icono)

        /// <summary>
        /// Inicializa una nueva instancia de <see cref="CentroImagenes"/>.
        /// </summary>
        /// <param name="rutaCarpeta">Ruta del directorio a utilizar. Debe existir en el momento de llamar al constructor.</param>
        public CentroImagenes(string rutaCarpeta) {
            // The folder must already exist; this constructor never creates it.
            if (!Directory.Exists(rutaCarpeta))
                throw new DirectoryNotFoundException();
            this.RutaCarpeta = rutaCarpeta;          
        }

        /// <summary>
        /// The file name is built as tipo.clave.extension. For example, tipo "Cliente" with clave
        /// 42 and extension "img" gives Cliente.42.img. A null clave gives Cliente.img. The text
        /// from clave.ToString must be valid in a file name.
        /// </summary>
        private string ComponerRutaImagen(string tipo, object clave, string extension) {
            StringBuilder ruta = new StringBuilder();
            // The folder may come joined with backslashes (the default "\imgs" setting), which GDI+
            // under Mono cannot open, so they are turned into the platform separator.
            ruta.Append(RutaCarpeta.Replace('\\', Path.DirectorySeparatorChar)).Append(Path.DirectorySeparatorChar).Append(tipo);
            if (clave != null) {
                ruta.Append(".").Append(clave.ToString());
            }
            ruta.Append(".").Append(extension);
            return ruta.ToString();
        }

        private void AddImagen(string tipo, object clave, Image imagen, string extension) {
            // Passing a null image deletes any stored file, so "set to null" and "remove" behave
            // the same way.
            if (imagen == null) {
                BorrarImagen(tipo, clave, extension);
            }
            else {
                string ruta = ComponerRutaImagen(tipo, clave, extension);
                // Save is called with only a path, so the image is written in the image's own raw
                // format, not in a format chosen from the .img or .mic extension.
                imagen.Save(ruta);
            }
        }

        private void AddImagen(string tipo, object clave, string rutaImagen, string extension) {
            if (rutaImagen == null) {
                BorrarImagen(tipo, clave, extension);
            }
            else {
                string ruta = ComponerRutaImagen(tipo, clave, extension);
                // An image already stored for this tipo and clave is replaced.
                File.Copy(rutaImagen, ruta, true);
                Bitacora.Anotar("CentroImagenes: Copiada imagen de {0} en {1}.", rutaImagen, ruta);
            }
        }

        private Image GetImagen(string tipo, object clave, string extension) {
            string ruta = ComponerRutaImagen(tipo, clave, extension);
            if (File.Exists(ruta)) {
                // Image.FromFile keeps the file locked while the image is alive. Returning a
                // Bitmap copy keeps that lock from reaching the caller, so the stored file can
                // still be replaced or deleted.
                using (Image imagen = Image.FromFile(ruta)) {
                    Bitacora.Anotar("CentroImagenes: Cargada imagen de {0}.", 
                        ruta);
                    // Debemos hacer una copia del bitmap porque por defecto
                    // se deja bloqueado el fichero
                    return new Bitmap(imagen);
                }
            }
            else {
                return null;
            }
        }

        private void BorrarImagen(string tipo, object clave, string extension) {
            string ruta = ComponerRutaImagen(tipo, clave, extension);
            // File.Delete does not throw for a file that does not exist, so removing an image that
            // was never stored still succeeds and is logged.
            File.Delete(ruta);
            Bitacora.Anotar("CentroImagenes: Borrada imagen de {0}.", ruta);
        }

        /// <summary>
        /// Añade un imagen del tipo y clave especificados
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="clave"></param>
        /// <param name="imagen"></param>
        public void AddImagen(string tipo, object clave, Image imagen) {
            AddImagen(tipo, clave, imagen, EXTIMAGEN);
        }
        /// <summary>
        /// Añade una imagen a partir de un fichero del tipo y clave especificados
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="clave"></param>
        /// <param name="rutaImagen"></param>
        public void AddImagen(string tipo, object clave, string rutaImagen) {
            AddImagen(tipo, clave, rutaImagen, EXTIMAGEN);
        }
        /// <summary>
        /// Obtiene la imagen del tipo y clave especificados.
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="clave"></param>
        /// <returns></returns>
        public Image GetImagen(string tipo, object clave) {
            return GetImagen(tipo, clave, EXTIMAGEN);
        }
        /// <summary>
        /// Elimina la imagen del tipo y clave especificados.
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="clave"></param>
        public void BorrarImagen(string tipo, object clave) {
            BorrarImagen(tipo, clave, EXTIMAGEN);
        }
        /// <summary>
        /// Añade un icono del tipo y clave especificados
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="clave"></param>
        /// <param name="icono"></param>
        public void AddIcono(string tipo, object clave, Image icono) {
            AddImagen(tipo, clave, icono, EXTICONO);
        }
        /// <summary>
        /// Añade un icono del tipo y clave especificados. Utilizará la imagen del fichero de la ruta especificada y guardará una copia
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="clave"></param>
        /// <param name="rutaIcono"></param>
        public void AddIcono(string tipo, object clave, string rutaIcono) {
            AddImagen(tipo, clave, rutaIcono, EXTICONO);
        }
        /// <summary>
        /// Obtiene el icono del tipo y clave especificados.
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="clave"></param>
        /// <returns></returns>
        public Image GetIcono(string tipo, object clave) {
            return GetImagen(tipo, clave, EXTICONO);
        }
        /// <summary>
        /// Elimina el icono del tipo y clave especificados.
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="clave"></param>
        public void BorrarIcono(string tipo, object clave) {
            BorrarImagen(tipo, clave, EXTICONO);
        }

    }

    /// <summary>
    /// Almacena imágenes en un directorio en forma de ficheros para aplicar a entidades.
    /// </summary>
    public class CentroImagenesE : CentroImagenes {
        static CentroImagenesE mActual = null;

        /// <summary>
        /// Objeto <see cref="CentroImagenesE"/> a utilizar si no se ha especificado otro.
        /// Por defecto tiene <see cref="CentroImagenes.RutaCarpeta"/> igual a
        /// &lt;System.Environment.SpecialFolder.ApplicationData&gt;\sota\imagenes
        /// </summary>
        /// <remarks>Será el mismo al que apunta <see cref="CentroImagenes.Actual"/>.</remarks>
        new public static CentroImagenesE Actual {
            get {
                // The setter is used here so that the base class's Actual is pointed at the same
                // instance. After the first access, both properties share one object.
                if (mActual == null) {
                    Actual = new CentroImagenesE(GetCarpetaPorDefecto());
                }
                return CentroImagenesE.mActual;
            }
            set {
                CentroImagenesE.mActual = value;
                CentroImagenes.Actual = value;
            }
        }

        /// <summary>
        /// Inicializa una nueva instancia de <see cref="CentroImagenesE"/>.
        /// </summary>
        /// <param name="rutaCarpeta">Ruta del directiorio a utilizar.</param>
        public CentroImagenesE(string rutaCarpeta)
        : base(rutaCarpeta) {
        }

        #region Métodos para entidades

        /// <summary>
        /// Añade un imagen correspondiente a la entidad especificada
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="imagen"></param>
        public void AddImagen(ESinClaveBase obj, Image imagen) {
            if (obj == null) throw new ArgumentNullException("obj");

            // Entity images are keyed by the runtime type's short name plus the entity's key
            // value. Two types with the same short name in different namespaces therefore share
            // files.
            AddImagen(obj.GetType().Name, obj.ValorClave(), imagen);
        }
        /// <summary>
        /// Añade una imagen a partir de un fichero correspondiente a la entidad especificada
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="rutaImagen"></param>
        public void AddImagen(ESinClaveBase obj, string rutaImagen) {
            if (obj == null) throw new ArgumentNullException("obj");

            AddImagen(obj.GetType().Name, obj.ValorClave(), rutaImagen);
        }
        /// <summary>
        /// Obtiene la imagen correspondiente a la entidad especificada.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public Image GetImagen(ESinClaveBase obj) {
            if (obj == null) throw new ArgumentNullException("obj");

            return GetImagen(obj.GetType().Name, obj.ValorClave());
        }
        /// <summary>
        /// Añade un icono correspondiente a la entidad especificada
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="icono"></param>
        public void AddIcono(ESinClaveBase obj, Image icono) {
            if (obj == null) throw new ArgumentNullException("obj");

            AddIcono(obj.GetType().Name, obj.ValorClave(), icono);
        }
        /// <summary>
        /// Añade un icono correspondiente a la entidad especificada. Utilizará la imagen del fichero de la ruta especificada y guardará una copia
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="rutaIcono"></param>
        public void AddIcono(ESinClaveBase obj, string rutaIcono) {
            if (obj == null) throw new ArgumentNullException("obj");

            AddIcono(obj.GetType().Name, obj.ValorClave(), rutaIcono);
        }
        /// <summary>
        /// Obtiene el icono correspondiente a la entidad especificada.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public Image GetIcono(ESinClaveBase obj) {
            if (obj == null) throw new ArgumentNullException("obj");

            return GetIcono(obj.GetType().Name, obj.ValorClave());
        }
        #endregion
    }
}
