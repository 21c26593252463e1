/*
 * Saves each Vista as an XML file named after the view in one folder, by default Bili\Vistas under
 * the application data folder, and rebuilds views from those files. Guardar writes through
 * Almacenar with an XmlTextWriter: name, class and assembly come first, then each non-empty
 * section. Cargar opens the file, and LeerBloqueVista walks it node by node, switching on element
 * names and handing each section to a LeerBloque method that reads up to the matching end tag. The
 * view object is created through reflection once both the class and the assembly name are known,
 * and later sections are added to it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using System.ComponentModel;

namespace Aldatix.Negocio.Vistas {
    /// <summary>
    /// Persiste en XML las vistas.
    /// </summary>
    public class PersistorVistasXml : PersistorVistasBase {
        /// <summary>
        /// Folder holding the view files, set by a constructor. Every file path is built as this
        /// folder, a backslash, the view name and .xml.
        /// </summary>
        private string path;

        /// <summary>
        /// Asigna el directorio donde se guardarán las vistas por defecto.
        /// </summary>
        public PersistorVistasXml() {
            // The default folder is Bili\Vistas under the application data folder;
            // CreateSubdirectory makes both levels when the path is missing.
            DirectoryInfo directorio = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            path = directorio.FullName + "\\Bili\\Vistas";
            if (!Directory.Exists(path))
                CrearDirectorioPorDefecto(directorio);
        }

        /// <summary>
        /// Asigna el directorio donde se guardarán las vistas.
        /// </summary>
        /// <param name="directorio">El directorio para guardar las vistas.</param>
        public PersistorVistasXml(string directorio) {
            // Unlike the default constructor, this one does not create a given folder; a missing
            // folder throws InvalidOperationException.
            if (!Directory.Exists(directorio))
                throw new InvalidOperationException("La Ruta " + directorio + " No Existe");
            path = directorio;

        }

        /// <summary>
        /// Guarda una vista.
        /// </summary>
        /// <param name="vista">La vista a guardar.</param>
        public override void Guardar(Vista vista) {
            // A renamed view loses its old file first. Example: NombreOriginal Ventas and Nombre
            // Ventas2 delete Ventas.xml and then write Ventas2.xml; a null NombreOriginal deletes
            // nothing.
            if (vista.NombreOriginal != null && vista.NombreOriginal != vista.Nombre)
                Eliminar(vista.NombreOriginal);
            string rutacompleta = path + "\\" + vista.Nombre + ".xml";
            Almacenar(vista, rutacompleta);
        }
        private void Almacenar(Vista vista, string rutacompleta) {
            // The file is written with UTF-8 encoding and indented, and an existing file at this
            // path is replaced.
            XmlTextWriter escritor = new XmlTextWriter(rutacompleta, new UTF8Encoding(false));

            escritor.Formatting = Formatting.Indented;
            escritor.WriteStartDocument();
            escritor.WriteStartElement("Vista");
            // Nombre, Clase and Ensamblado are written before any section because the reader can
            // only create the view once it has read both Clase and Ensamblado, and it passes the
            // name seen so far to the constructor.
            escritor.WriteElementString("Nombre", vista.Nombre);
            // Type.ToString gives the full type name and Assembly.ToString the full display name,
            // which CrearVistaSiEsPosible later passes to Assembly.GetType and Assembly.Load.
            escritor.WriteElementString("Clase", vista.Clase.ToString());
            escritor.WriteElementString("Ensamblado", vista.Clase.Assembly.ToString());

            // Each section is written only when it has entries, and the reader treats a missing
            // section as empty. Every Columna carries all five children because LeerBloqueColumna
            // adds a column only after it has seen all five; Totalizada is written as True or
            // False.
            if (vista.Columnas.Count > 0) {
                escritor.WriteStartElement("Columnas");
                foreach (Columna col in vista.Columnas) {
                    escritor.WriteStartElement("Columna");
                    escritor.WriteElementString("Titulo", col.Titulo);
                    escritor.WriteElementString("Nombre", col.Propiedad.Name);
                    escritor.WriteElementString("Ancho", col.Ancho.ToString());
                    escritor.WriteElementString("Descripcion", col.Descripcion);
                    escritor.WriteElementString("Totalizada", col.Totalizada.ToString());
                    escritor.WriteEndElement();
                }
                escritor.WriteEndElement();
            }
            // Only FiltroSimple filters are written, so other filters in the list are left out.
            // Operador is the enum member name, which Enum.Parse reads back, and Valor is the text
            // from FormatearValor, which LeerBloqueFiltro splits on ';' or ','. Operador must come
            // before Valor because the reader builds the filter as soon as it has ColumnaFiltrada
            // and Valor.
            if (vista.Filtros.Count > 0) {
                escritor.WriteStartElement("Filtros");
                foreach (IFiltro filtro in vista.Filtros) {
                    FiltroSimple filtroSimple = filtro as FiltroSimple;
                    if (filtroSimple != null) {
                        escritor.WriteStartElement("FiltroSimple");
                        escritor.WriteElementString("ColumnaFiltrada", filtroSimple.NombrePropiedad);
                        escritor.WriteElementString("Operador", filtroSimple.Operador.ToString());
                        escritor.WriteElementString("Valor", filtroSimple.FormatearValor());
                        escritor.WriteEndElement();
                    }
                }
                escritor.WriteEndElement();
            }
            if (vista.OrdenacionesTotales.Count > 0) {
                escritor.WriteStartElement("Ordenaciones");
                // Sentido is the ListSortDirection name; the reader treats only Descending as
                // descending.
                foreach (ListSortDescription directriz in vista.OrdenacionesTotales) {
                    escritor.WriteStartElement("Ordenacion");
                    escritor.WriteElementString("ColumnaOrdenada", directriz.PropertyDescriptor.Name);
                    escritor.WriteElementString("Sentido", directriz.SortDirection.ToString());
                    escritor.WriteEndElement();
                }
                escritor.WriteEndElement();
            }
            // The grouping direction is written, but LeerBloqueAgrupacion reads back only the
            // column name.
            if (vista.Agrupaciones.Count > 0) {
                escritor.WriteStartElement("Agrupaciones");
                foreach (ListSortDescription directriz in vista.Agrupaciones) {
                    escritor.WriteStartElement("Agrupacion");
                    escritor.WriteElementString("ColumnaAgrupada", directriz.PropertyDescriptor.Name);
                    escritor.WriteElementString("SentidoOrdenDeAgrupacion", directriz.SortDirection.ToString());
                    escritor.WriteEndElement();
                }
                escritor.WriteEndElement();
            }
            // Methods are saved by name only and looked up again by name through
            // Vista.AgregarMetodo.
            if (vista.Metodos.Count > 0) {
                escritor.WriteStartElement("Metodos");
                foreach (MethodInfo met in vista.Metodos)
                    escritor.WriteElementString("Metodo", met.Name);
                escritor.WriteEndElement();
            }
            // Usuario is written only when the view is assigned to a user.
            if (vista.Usuario != null) {
                escritor.WriteElementString("Usuario", vista.Usuario);
            }
            if (vista.Permisos.Count > 0) {
                escritor.WriteStartElement("Permisos");
                foreach (Permiso permiso in vista.Permisos) {
                    escritor.WriteStartElement("Permiso");
                    escritor.WriteElementString("Departamento", permiso.Departamento);
                    escritor.WriteElementString("Nivel", permiso.Nivel.ToString());
                    escritor.WriteEndElement();
                }
                escritor.WriteEndElement();
            }

            // WriteEndDocument closes any element still open, and Close flushes the text and
            // releases the file.
            escritor.WriteEndDocument();
            escritor.Close();
        }
        /// <summary>
        /// Deleting a view that has no file does nothing.
        /// </summary>
        protected internal override void Eliminar(string nombre) {
            if (File.Exists(path + "\\" + nombre + ".xml"))
                File.Delete(path + "\\" + nombre + ".xml");
        }
        /// <summary>
        /// Indica si existe una vista por el nombre.
        /// </summary>
        /// <param name="nombre">El nombre de la vista.</param>
        /// <returns>true si existe, false si no.</returns>
        public override bool Existe(string nombre) {
            return File.Exists(path + "\\" + nombre + ".xml");
        }
        /// <summary>
        /// Devuelve los nombres de las vistas guardadas.
        /// </summary>
        /// <returns>Lista con los nombres.</returns>
        public override List<string> ObtenerVistas() {
            // Every file in the folder is listed by its name without extension, whatever that
            // extension is, so a.xml yields a.
            DirectoryInfo directorio = new DirectoryInfo(path);
            FileInfo[] ficheros = directorio.GetFiles();
            List<string> lVistas = new List<string>();

            foreach (FileInfo fichero in ficheros)
                lVistas.Add(Path.GetFileNameWithoutExtension(fichero.FullName));

            return lVistas;

        }
        /// <summary>
        /// A missing file raises FileNotFoundException with the full path as its message.
        /// </summary>
        protected internal override Vista Cargar(string nombreVista) {
            string rutacompleta = path + "\\" + nombreVista + ".xml";
            if (!File.Exists(rutacompleta))
                throw new FileNotFoundException(rutacompleta);
            return CargarRutaCompleta(rutacompleta);
        }

        /// <summary>
        /// XmlResolver is set to null so that external references in the file are not fetched.
        /// Nodes are read up to the first one named Vista, whose block LeerBloqueVista turns into
        /// the view; a file without it gives null, and the reader is closed in both cases.
        /// </summary>
        private Vista CargarRutaCompleta(string rutacompleta) {
            XmlTextReader lector = new XmlTextReader(rutacompleta);
            lector.XmlResolver = null;
            try {
                while (!lector.EOF) {
                    lector.Read();
                    switch (lector.LocalName) {
                        case "Vista":
                            return LeerBloqueVista(lector);
                    }
                }
                return null;
            }
            finally {
                lector.Close();
            }
        }

        private void CrearDirectorioPorDefecto(DirectoryInfo directorio) {
            directorio.CreateSubdirectory("Bili\\Vistas");
        }

        /// <summary>
        /// The caller has already consumed the opening Vista tag, so this reads nodes until the
        /// next one named Vista, the closing tag. Each ReadString leaves the reader on the end tag
        /// of the element it read, and each section loop stops on its own end tag, which is what
        /// lets the loop conditions test the current LocalName. A Nombre read before the view
        /// exists goes to the constructor; one read after is assigned to it.
        /// </summary>
        private Vista LeerBloqueVista(XmlTextReader lector) {
            Vista vista = null;
            string nombreVista = null;
            string nombreClase = null;
            string nombreEnsamblado = null;
            do {
                lector.Read();
                switch (lector.LocalName) {
                    case "Nombre":
                        nombreVista = lector.ReadString();
                        if (vista != null)
                            vista.Nombre = nombreVista;
                        break;
                    // The view is created on whichever of Clase or Ensamblado comes second; the
                    // first call returns null because the other name is still missing.
                    case "Clase":
                        nombreClase = lector.ReadString();
                        if (vista == null)
                            vista = CrearVistaSiEsPosible(nombreEnsamblado, nombreClase, nombreVista);
                        break;
                    case "Ensamblado":
                        nombreEnsamblado = lector.ReadString();
                        if (vista == null)
                            vista = CrearVistaSiEsPosible(nombreEnsamblado, nombreClase, nombreVista);
                        break;
                    case "Columnas":
                        // A self-closing Columnas element has no end tag, so without the
                        // IsEmptyElement check the inner loop, which stops only on a node named
                        // Columnas, would read on into later elements. Every section is also
                        // skipped while no view exists.
                        if (vista != null && !lector.IsEmptyElement) {
                            do {
                                lector.Read();
                                if (lector.LocalName == "Columna") {
                                    LeerBloqueColumna(vista, lector);
                                }
                            } while (lector.LocalName != "Columnas");
                        }
                        break;
                    case "Filtros":
                        if (vista != null && !lector.IsEmptyElement) {
                            do {
                                lector.Read();
                                if (lector.LocalName == "FiltroSimple") {
                                    LeerBloqueFiltro(vista, lector);
                                }
                            } while (lector.LocalName != "Filtros");
                        }
                        break;
                    case "Ordenaciones":
                        if (vista != null && !lector.IsEmptyElement) {
                            do {
                                lector.Read();
                                if (lector.LocalName == "Ordenacion")
                                    LeerBloqueOrdenacion(vista, lector);
                            } while (lector.LocalName != "Ordenaciones");
                        }
                        break;
                    case "Agrupaciones":
                        if (vista != null && !lector.IsEmptyElement) {
                            do {
                                lector.Read();
                                if (lector.LocalName == "Agrupacion") {
                                    LeerBloqueAgrupacion(vista, lector);
                                }
                            } while (lector.LocalName != "Agrupaciones");
                        }
                        break;
                    case "Metodos":
                        if (vista != null && !lector.IsEmptyElement) {
                            do {
                                lector.Read();
                                // The text of each Metodo element is a method name passed to
                                // AgregarMetodo.
                                if (lector.LocalName == "Metodo")
                                    vista.AgregarMetodo(lector.ReadString());
                            } while (lector.LocalName != "Metodos");
                        }
                        break;
                    case "Usuario":
                        vista.AsignarAUsuario(lector.ReadString());
                        break;
                    case "Permisos":
                        if (vista != null && !lector.IsEmptyElement) {
                            do {
                                lector.Read();
                                if (lector.LocalName == "Permiso")
                                    LeerBloquePermiso(vista, lector);
                            } while (lector.LocalName != "Permisos");
                        }
                        break;
                }
            } while (lector.LocalName != "Vista");
            return vista;

        }

        /// <summary>
        /// Returns null until both names are known. Assembly.Load takes the display name written by
        /// Almacenar, and GetType looks up the class by its full name inside that assembly.
        /// </summary>
        private Vista CrearVistaSiEsPosible(string nombreEnsamblado, string nombreClase, string nombreVista) {
            if (nombreClase != null && nombreEnsamblado != null) {
                Assembly ensamblado = Assembly.Load(nombreEnsamblado);
                Type tipo = ensamblado.GetType(nombreClase);
                return new Vista(tipo, nombreVista);
            }
            return null;
        }

        /// <summary>
        /// Values are collected until all five children of one Columna have been read; the column
        /// is then added by property name. Its width is parsed as an int, so 120 gives 120 and a
        /// non-numeric width throws FormatException, and Totalizada is set only when the text is
        /// exactly True. The loop ends on the Columna end tag.
        /// </summary>
        private void LeerBloqueColumna(Vista vista, XmlTextReader lector) {
            string nombre = null;
            string ancho = null;
            string titulo = null;
            string descripcion = null;
            string totalizada = null;
            do {
                lector.Read();
                switch (lector.LocalName) {
                    case "Titulo":
                        titulo = lector.ReadString();
                        break;
                    case "Nombre":
                        nombre = lector.ReadString();
                        break;
                    case "Ancho":
                        ancho = lector.ReadString();
                        break;
                    case "Descripcion":
                        descripcion = lector.ReadString();
                        break;
                    case "Totalizada":
                        totalizada = lector.ReadString();
                        break;
                }
                if (nombre != null && ancho != null && titulo != null && descripcion != null && totalizada != null) {
                    Columna columna = vista.Columnas.Add(nombre);
                    columna.Ancho = int.Parse(ancho);
                    columna.Titulo = titulo;
                    columna.Descripcion = descripcion;
                    if (totalizada == "True") {
                        columna.Totalizada = true;
                    }
                    nombre = null;
                    ancho = null;
                    titulo = null;
                    descripcion = null;
                }
            }while(lector.LocalName != "Columna");
        }

        private void LeerBloqueFiltro(Vista vistaAux, XmlTextReader lector) {
            string columna = null;
            string valor = null;
            // Stays null when the file has no Operador before Valor, which lets each branch below
            // choose its own default through the ?? operator.
            FiltroSimple.TipoOperador? operador = null;
            do {
                lector.Read();
                switch (lector.LocalName) {
                    case "ColumnaFiltrada":
                        columna = lector.ReadString();
                        break;
                    case "Operador":
                        operador = (FiltroSimple.TipoOperador)Enum.Parse(typeof(FiltroSimple.TipoOperador), lector.ReadString());
                        break;
                    case "Valor":
                        valor = lector.ReadString();
                        break;
                }
                // The filter is built as soon as both the column and the value are known, so an
                // Operador element placed after Valor would not be applied.
                if ((columna != null) && (valor != null)) {
                    // The filter path is resolved through the view's type, and the filter class is
                    // chosen from the property's CLR type. The saved operator is used again; a
                    // file without one gives Como for text and Igual for the rest. A range keeps
                    // both of its values (dates joined by ',', numbers by ';').
                    PropertyDescriptor des = vistaAux.ObtenerPropiedadDeRuta(columna);
                    IFiltro filtro = null;
                    // Both splits are made for every type, but each branch uses only one. Example:
                    // 10;20 gives valores 10 and 20, a range from 10 to 20; 15 gives one element,
                    // so both ends are 15.
                    string[] valores = valor.Split(';');
                    string[] fechas = valor.Split(',');
                    if (des.PropertyType == typeof(string)) {
                        filtro =
                        new FiltroTexto(des, operador ?? FiltroSimple.TipoOperador.Como, valor);
                    }
                    else if (des.PropertyType == typeof(int)) {
                        filtro =
                            new FiltroNumero(des, operador ?? FiltroSimple.TipoOperador.Igual, int.Parse(valores[0]), int.Parse(valores[valores.Length - 1]));
                    }
                    else if (des.PropertyType == typeof(DateTime)) {
                        // Comparing a null nullable with a value gives false, so a date filter
                        // without a saved operator takes the single-date constructor with Igual.
                        // Only operators whose enum value is greater than MenorIgual read two
                        // dates, the first and last parts of a comma-separated value; dates are
                        // parsed with the current culture.
                        filtro = operador > FiltroSimple.TipoOperador.MenorIgual
                            ? new FiltroFecha(des, operador.Value, DateTime.Parse(fechas[0]), DateTime.Parse(fechas[fechas.Length - 1]))
                            : new FiltroFecha(des, operador ?? FiltroSimple.TipoOperador.Igual, DateTime.Parse(fechas[0]));
                    }
                    else if (des.PropertyType == typeof(decimal)) {
                        // decimal properties are parsed with double.Parse and go to the same
                        // FiltroNumero class as int and float properties.
                        filtro =
                            new FiltroNumero(des, operador ?? FiltroSimple.TipoOperador.Igual, double.Parse(valores[0]), double.Parse(valores[valores.Length - 1]));
                    }
                    else if (des.PropertyType == typeof(float)) {
                        filtro =
                            new FiltroNumero(des, operador ?? FiltroSimple.TipoOperador.Igual, float.Parse(valores[0]), float.Parse(valores[valores.Length - 1]));
                    }
                    else if (des.PropertyType == typeof(bool)) {
                        // Boolean filters ignore any saved operator and parse the whole value with
                        // bool.Parse.
                        filtro =
                            new FiltroSiNo(des, bool.Parse(valor));
                    }
                    // A property type not handled above leaves filtro null, and the saved filter
                    // is not added.
                    if (filtro != null)
                        vistaAux.Filtros.Add(filtro);
                    // Clearing the values lets a later pair in the same block build another
                    // filter; the loop ends on the FiltroSimple end tag.
                    columna = null;
                    valor = null;
                    operador = null;
                }
            }while(lector.LocalName != "FiltroSimple");
        }

        /// <summary>
        /// Any Sentido other than Descending, an unknown word included, gives ascending order. The
        /// loop ends on the Ordenacion end tag.
        /// </summary>
        private void LeerBloqueOrdenacion(Vista vistaAux, XmlTextReader lector) {
            string columnaOrdenada = null;
            string sentido = null;
            do {
                lector.Read();
                switch (lector.LocalName) {
                    case "ColumnaOrdenada":
                        columnaOrdenada = lector.ReadString();
                        break;
                    case "Sentido":
                        sentido = lector.ReadString();
                        break;
                }
                if (columnaOrdenada != null && sentido != null) {
                    vistaAux.AgregarOrdenacion(
                        columnaOrdenada,
                        sentido == "Descending" ? ListSortDirection.Descending : ListSortDirection.Ascending);
                    columnaOrdenada = null;
                    sentido = null;
                }
            }while(lector.LocalName != "Ordenacion");
        }

        /// <summary>
        /// Each ColumnaAgrupada adds a grouping by that column, and SentidoOrdenDeAgrupacion is
        /// passed over. The loop ends on the Agrupacion end tag.
        /// </summary>
        private void LeerBloqueAgrupacion(Vista vistaAux, XmlTextReader lector) {
            do {
                lector.Read();
                switch (lector.LocalName) {
                    case "ColumnaAgrupada":
                        vistaAux.AgregarAgrupacion(lector.ReadString());
                        break;
                }
            }while(lector.LocalName != "Agrupacion");
        }
        /// <summary>
        /// A permission is added once both Departamento and Nivel have been read; Nivel must parse
        /// as an int or FormatException is thrown. The loop ends on the Permiso end tag.
        /// </summary>
        private void LeerBloquePermiso(Vista vistaAux, XmlTextReader lector) {
            string departamento = null;
            string nivel = null;
            do {
                lector.Read();
                switch (lector.LocalName) {
                    case "Departamento":
                        departamento = lector.ReadString();
                        break;
                    case "Nivel":
                        nivel = lector.ReadString();
                        break;
                }
                if (departamento != null && nivel != null) {
                    Permiso per = new Permiso(departamento, int.Parse(nivel));
                    vistaAux.Permisos.Add(per);
                    departamento = null;
                    nivel = null;
                }
            }while(lector.LocalName != "Permiso");
        }
    }
}
