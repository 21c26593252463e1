using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.ComponentModel;
using System.Reflection;
using Aldatix.Negocio;

namespace Aldatix.Dal
{
    /// <summary>
    /// Permite construir un Select completo por concatenación del Select a partir del tipo
    /// de la entidad, el filtro y el orden. El Dao tiene que crear una instancia nueva de
    /// esta clase y usarla cuando vaya a hacer la lectura.
    /// </summary>
    public class ConstructorSelect
    {
        #region Atributos

        /// <summary>
        /// The order matters: the first entry is the root table in FROM, and every later entry
        /// joins to an alias added before it.
        /// </summary>
        List<TablaEntidad> mTablas = new List<TablaEntidad>();
        FabrDBase mFabricaD;
        Type mTipoEntidadRaiz;
        InspectorDeAtributos mInspector;
        string mWhere;
        TraductorFiltroToSql mTraductorFiltros;

        PropertyDescriptor mSortProperty;
        ListSortDirection mSortDirection;

        #endregion // Atributos

        #region Clase anidada

        /// <summary>
        /// Each entry is one table of the query, identified by its route (a dotted property path,
        /// or null for the root) together with its table name.
        /// </summary>
        class TablaEntidad
        {
            public string Ruta;
            public Type TipoEntidad;
            public InspectorDeAtributos Inspector;
            public string NombreTabla;
            public string NombreTablaConEsquema;
            public string ClaveTabla;
            public bool EsOpcional;
            
            /// <summary>
            /// Deberá ser generado, p.ej., con GenerarAliasLibre.
            /// </summary>
            public string AliasTabla;

            /// <summary>
            /// Alias de la tabla que comparte la clave de relación, i.e. de la tabla antecesora.
            /// </summary>
            public string AliasTablaEnlace;

            /// <summary>
            /// Nombre de la clave de enlace, i.e., el nombre de la columna de la tabla
            /// antecesora distinta de su propia clave primaria.
            /// </summary>
            public string ClaveEnlace;

            public TablaEntidad(string ruta, Type tipoEntidad, FabrDBase fabrD)
            {
                TipoEntidad = tipoEntidad;
                Inspector = InspectorDeAtributos.CrearInspector(TipoEntidad);
                TablaAttribute tablaAttr = Inspector.TablaAttribute;
                NombreTabla = tablaAttr.NombreTabla;
                NombreTablaConEsquema = fabrD.ComponerNombreTabla(tablaAttr);
                ClaveTabla = Inspector.NombreCampoClave;
                Ruta = ruta;
                EsOpcional = false;
            }

            public TablaEntidad(string ruta, PropertyInfo piProfundizar, Type tipoPadrePersistente, FabrDBase fabrD)
                : this(ruta, piProfundizar.PropertyType, fabrD)
            {
                // EsOpcional here holds the result of EsRequeridaPropiedad. ToStringFrom emits
                // INNER JOIN when it is true and LEFT JOIN when it is false.
                EsOpcional = InspectorDeAtributos.EsRequeridaPropiedad(piProfundizar);
                AliasTabla = null;
                AliasTablaEnlace = null;
                InspectorDeAtributos inspectorPadre = InspectorDeAtributos.CrearInspector(tipoPadrePersistente);

                // Si es relación uno a muchos, la clave de enlace está en la tabla de la forma
                // accesible, p.ej., lineas-venta, y en caso de relación muchos a uno en la tabla actual.
                string nombrePropiedadRelInversa = InspectorDeAtributos.NombrePropiedadRelacionInversa(piProfundizar);
                // With an inverse relation (one-to-many), the parent's key is matched against the
                // child's foreign-key column. Otherwise (many-to-one), the parent's column for
                // this property is matched against the child's key.
                if (!string.IsNullOrEmpty(nombrePropiedadRelInversa))
                {
                    ClaveEnlace = inspectorPadre.NombreCampoClave;
                    ClaveTabla = Inspector.NombreCampoDeProp(nombrePropiedadRelInversa);
                    if (string.IsNullOrEmpty(ClaveTabla))
                        throw new DalException(string.Format("Se esperaba un campo en la propiedad {0} de la entidad {1} para su relación inversa con la entidad {2}. Defínale un atributo [Campo].", nombrePropiedadRelInversa, TipoEntidad.Name, piProfundizar.DeclaringType.Name));
                }
                else
                {
                    ClaveEnlace = inspectorPadre.NombreCampoDeProp(piProfundizar, true);
                    // En vez de petar, simplemente no incluimos la tabla.
                    if (string.IsNullOrEmpty(ClaveEnlace))
                    {
                        // A null ClaveTabla marks the relation as having no join column, and
                        // AgregarTablaPrivado then drops it.
                        ClaveTabla = null;
                        return;
                    }
                    ClaveTabla = Inspector.NombreCampoClave;
                }
            }

            public override string ToString()
            {
                return NombreTablaConEsquema + " AS " + AliasTabla + " en " + (Ruta == null ? "(Raíz)" : Ruta);
            }
        }

        #endregion // Clase anidada

        #region Constructores

        /// <summary>
        /// No añade ningún filtro del usuario. Se pueden añadir con AgregarFiltro. Se puede añadir
        /// un orden con AgregarOrden.
        /// </summary>
        /// <param name="tipoEntidad"></param>
        public ConstructorSelect(Type tipoEntidad, Type tipoInstanciaBase, TraductorFiltroToSql traductorFiltros, FabrDBase fabrD)
        {
            if (tipoEntidad == null)
                throw new ArgumentNullException("tipoEntidad");
            if (traductorFiltros == null)
                throw new ArgumentNullException("traductorFiltros");
            mFabricaD = fabrD;

            mTipoEntidadRaiz = tipoEntidad;
            if (InspectorDeAtributos.EsPersistenteEntidad(mTipoEntidadRaiz))
                mInspector = InspectorDeAtributos.CrearInspector(mTipoEntidadRaiz);

            mTraductorFiltros = traductorFiltros;
            // The root and its persistent ancestors, up to tipoInstanciaBase, are added first, so
            // the root always sits at position 0 in mTablas.
            AgregarTablaRaiz(tipoEntidad, tipoInstanciaBase, null, null, null);
        }

        #endregion // Constructores

        #region Métodos "Campo"

        #region (nombrePropiedad, claseActual, ruta)
        /// <summary>
        /// Más general que CampoConTabla(string, string). No es necesario que st
        /// esté heredando de la entidad base st. Simplemente el tipo raíz de este
        /// ConstructorSelect tiene que estar en la jerarquía;
        /// </summary>
        /// <param name="nombrePropiedad"></param>
        /// <param name="claseActual"></param>
        /// <returns></returns>
        public string CampoConTablaAlias(string nombrePropiedad, Type claseActual, string ruta)
        {
            return CampoConTabla(nombrePropiedad, claseActual, ruta, false, false);
        }

        public string CampoAlias(string nombrePropiedad, Type claseActual, string ruta)
        {
            return CampoConTabla(nombrePropiedad, claseActual, ruta, true, false);
        }

        public string CampoConTabla(string nombrePropiedad, Type claseActual, string ruta)
        {
            return CampoConTabla(nombrePropiedad, claseActual, ruta, false, true);
        }

        /// <summary>
        /// A dotted name such as "Cliente.Nombre" adds the join for Cliente as a side effect, then
        /// resolves "Nombre" against Cliente's type and route. When claseActual is null, the type
        /// is taken from the table already registered at that route.
        /// </summary>
        private string CampoConTabla(string nombrePropiedad, Type claseActual, string ruta, bool soloAlias, bool sinAlias)
        {
            TablaEntidad te;
            if (claseActual == null)
            {
                te = BuscarTablaEntidad(ruta);
                claseActual = te.TipoEntidad;
            }
            int iPunto = nombrePropiedad.IndexOf('.');
            if (iPunto >= 0)
            {
                string npAux = nombrePropiedad.Substring(0, iPunto);
                string resto = nombrePropiedad.Substring(iPunto + 1);
                PropertyInfo pi = InspectorDeAtributos.ObtenerPropiedad(claseActual, npAux);
                // Buscamos uan propiedad sobreescrita en subclases de la que
                // lleva un CampoAttribute. No se sobreescriben los atributos por nada que
                // haya en headers.
                PropertyInfo piSobreescrita = InspectorDeAtributos.CrearInspector(claseActual).PropiedadSobreescribeUltima(pi);
                // The overriding property is used instead, so the join follows the subclass
                // declaration that carries the mapping.
                if (piSobreescrita != null)
                {
                    pi = piSobreescrita;
                    npAux = pi.Name;
                }
                string rutaAux = ProfundizarRuta(ruta, npAux);
                Type tPropietarioAux = pi.PropertyType;
                AgregarTabla(ruta, pi);
                return CampoConTabla(resto, tPropietarioAux, rutaAux, soloAlias, sinAlias);
            }

            // Para poder llamar directamente a CampoConTabla("NPToString")
            if (nombrePropiedad == "NPToString")
                nombrePropiedad = (string)claseActual.GetProperty("NPToString").GetValue(Activator.CreateInstance(claseActual), null);

            PropertyInfo pip = InspectorDeAtributos.ObtenerPropiedad(claseActual, nombrePropiedad);
            return CampoConTabla(pip, ruta, soloAlias, sinAlias);
        }
        #endregion // (nombrePropiedad, claseActual, ruta)

        #region (pi, ruta)
        public string CampoConTablaAlias(PropertyInfo pi, string ruta)
        {
            return CampoConTabla(pi, ruta, false, false);
        }

        public string CampoAlias(PropertyInfo pi, string ruta)
        {
            return CampoConTabla(pi, ruta, true, false);
        }

        public string CampoConTabla(PropertyInfo pi, string ruta)
        {
            return CampoConTabla(pi, ruta, false, true);
        }

        private string CampoConTabla(PropertyInfo pi, string ruta, bool soloAlias, bool sinAlias)
        {
            if (pi == null)
                throw new ArgumentNullException("nombrePropiedad");

            pi = InspectorDeAtributos.StaticPropiedadPersistenteSobreescritaDe(pi);
            // The table may belong to a subclass of the declaring type at the same route. If no
            // table at that route fits, this throws instead of producing an unqualified column.
            TablaEntidad te = BuscarTablaEntidad(ruta, pi.DeclaringType);
            if (te == null)
                throw new DalException(string.Format("Se intentó acceder a la propiedad {0} de la clase {1} en la ruta ({2}) cuya tabla no se ha añadido al ConstructorSelect actual.", pi.Name, pi.DeclaringType.Name, ruta));
            string nombreCampo = InspectorDeAtributos.NombreCampoDeProp(pi, te.TipoEntidad);
            return CampoConTabla(te.AliasTabla, nombreCampo, soloAlias, sinAlias);
        }
        #endregion // (pi, ruta)

        private string CampoConTabla(string aliasTabla, string nombreCampo)
        {
            return CampoConTabla(aliasTabla, nombreCampo, false, true);
        }

        private string CampoConTablaAlias(string aliasTabla, string nombreCampo)
        {
            return CampoConTabla(aliasTabla, nombreCampo, false, false);
        }

        private string CampoAlias(string aliasTabla, string nombreCampo)
        {
            return CampoConTabla(aliasTabla, nombreCampo, true, false);
        }

        /// <summary>
        /// For alias "v" and field "Id", this gives "vId" when soloAlias is set, "v.Id" when
        /// sinAlias is set, and "v.Id AS vId" otherwise. soloAlias is checked first.
        /// </summary>
        private string CampoConTabla(string aliasTabla, string nombreCampo, bool soloAlias, bool sinAlias)
        {
            // Si no soporta varias tablas, devuelve el campo sin ninguna transformación adicional.
            if (!mFabricaD.SoportaConsultasDeMultiplesTablas)
                return nombreCampo;
            // Simplemente no creamos tabla para lo que no tiene tabla. Ej, vistas, con alias.columnas
            if (string.IsNullOrEmpty(aliasTabla) || string.IsNullOrEmpty(nombreCampo))
                return null;
            if (soloAlias)
                return aliasTabla + nombreCampo;
            if (sinAlias)
                return aliasTabla + "." + nombreCampo;
            return aliasTabla + "." + nombreCampo + " AS " + aliasTabla + nombreCampo;
        }

        #endregion // Métodos "Campo"

        /// <summary>
        /// Sirve como: pd.ComponentType + el nombre indicado en Name.
        /// </summary>
        /// <param name="pd"></param>
        /// <returns></returns>
        public string CampoConTabla(PropertyDescriptor pd)
        {
            return CampoConTabla(pd, mTipoEntidadRaiz, null);
        }

        /// <summary>
        /// A nested descriptor is resolved level by level: the route is extended with the name of
        /// each Puntero, and the type is switched to that Puntero's property type.
        /// </summary>
        private string CampoConTabla(PropertyDescriptor pd, Type claseActual, string ruta)
        {
            PropertyDescriptorInterior miPD = pd as PropertyDescriptorInterior;
            if (miPD != null)
                return CampoConTabla(miPD.Interno, miPD.Puntero.PropertyType, ProfundizarRuta(ruta, miPD.Puntero.Name));
            return CampoConTabla(pd.Name, claseActual, ruta);
        }

        /// <summary>
        /// Añade explícitamente como columnas todos los descritores que se encuentren en la lista.
        /// </summary>
        /// <param name="props"></param>
        public void AgregarColumnas(PropertyDescriptorCollection props)
		{
			if (props == null)
				throw new ArgumentNullException("props");
            foreach (PropertyDescriptor pd_ in props)
            {
                PropertyDescriptor pd = pd_;
                PropertyDescriptorInterior miPD = pd as PropertyDescriptorInterior;
                string ruta = null;
                Type tipoAux = mTipoEntidadRaiz;
                // The loop adds one join per level of the descriptor chain and extends the route
                // each time.
                while (miPD != null)
                {
                    PropertyDescriptor avanzaMiPD = miPD.Puntero;
                    PropertyInfo pi = InspectorDeAtributos.ObtenerPropiedad(avanzaMiPD.ComponentType, avanzaMiPD.Name);
                    // Buscamos uan propiedad sobreescrita en subclases de la que
                    // lleva un CampoAttribute. No se sobreescriben los atributos por nada que
                    // haya en headers.
                    InspectorDeAtributos inspectorAux = InspectorDeAtributos.CrearInspector(tipoAux);
                    PropertyInfo piSobreescrita = inspectorAux.PropiedadSobreescribeUltima(pi);
                    if (piSobreescrita != null)
                        avanzaMiPD = TypeDescriptor.GetProperties(piSobreescrita.DeclaringType)[piSobreescrita.Name];
                    // Fully cached entity types are not joined, and the walk stops at that level
                    // without following the inner properties.
                    if (InspectorDeAtributos.EsCacheableEntidad(avanzaMiPD.PropertyType) == TipoCache.Completa)
                    {
                        miPD = null;
                        continue;
                    }
                    TablaEntidad te = AgregarTablaPrivado(ruta, avanzaMiPD);
                    if (te == null)
                    {
                        miPD = null;
                        continue;
                    }
                    ruta = te.Ruta;
                    pd = miPD.Interno;
                    miPD = pd as PropertyDescriptorInterior;
                    tipoAux = avanzaMiPD.ComponentType;
                }
                // A final property that is itself a persistent entity also gets its table joined,
                // so that its columns appear in the SELECT.
                if (pd.PropertyType.IsSubclassOf(typeof(ESinClaveBase)) &&
                    InspectorDeAtributos.EsPersistenteEntidad(pd.PropertyType))
                {
                    if (mInspector != null)
                    {
                        PropertyInfo pi = InspectorDeAtributos.ObtenerPropiedad(pd.ComponentType, pd.Name);
                        PropertyInfo piSobreescrita = mInspector.PropiedadSobreescribeUltima(pi);
                        if (piSobreescrita != null)
                            pd = TypeDescriptor.GetProperties(piSobreescrita.DeclaringType)[piSobreescrita.Name];
                    }
                    AgregarTablaPrivado(ruta, pd);
                }
            }
        }

        #region Métodos "Tabla"

        /// <summary>
        /// The alias is the lowercased first letter of the table name, plus a number one above the
        /// highest suffix already used for that letter. For example, "Venta" gives "v", then
        /// "Vendedor" gives "v1", then a third gives "v2". Suffixes must parse as integers, and
        /// nombreTabla must not be empty.
        /// </summary>
        private string GenerarAliasLibre(string nombreTabla)
        {
            string prefijo = nombreTabla.Substring(0, 1).ToLower();
            int maxSufijo = -1;
            foreach (TablaEntidad te in mTablas)
            {
                if (te.AliasTabla[0] == prefijo[0])
                {
                    string sufijo = te.AliasTabla.Substring(1);
                    if (string.IsNullOrEmpty(sufijo))
                    {
                        maxSufijo = Math.Max(0, maxSufijo);
                    }
                    else
                    {
                        maxSufijo = Math.Max(int.Parse(sufijo), maxSufijo);
                    }

                }
            }
            if (maxSufijo != -1)
                prefijo += (maxSufijo + 1);
            return prefijo;
        }

        /// <summary>
        /// This is a match on both route and table name. It stops the same physical table from
        /// being added twice under one route.
        /// </summary>
        private TablaEntidad BuscarTablaEntidad(string ruta, string nombreTablaConEsquema)
        {
            foreach (TablaEntidad te in mTablas)
            {
                if (te.Ruta == ruta && te.NombreTablaConEsquema == nombreTablaConEsquema)
                    return te;
            }
            return null;
        }

        private TablaEntidad BuscarTablaEntidad(string ruta)
        {
            return BuscarTablaEntidad(ruta, (Type)null);
        }

        /// <summary>
        /// Si la ruta indicada es diferente de cualquiera de las que ya pertenecen a este constructor, devuelve
        /// la más cercana. Si se ha encontrado una tabla en la ruta indicada que pertenece a un subtipo de tipoEntidad, devuelve esa tabla;
        /// </summary>
        /// <param name="ruta"></param>
        /// <param name="tipoEntidad"></param>
        /// <returns></returns>
        private TablaEntidad BuscarTablaEntidad(string ruta, Type tipoEntidad)
        {
            // An exact type match at the route wins at once. Otherwise, the last table found whose
            // type is a subclass of tipoEntidad is returned, and null if none.
            TablaEntidad teMejor = null;
            // Si encontramos la tabla exacta, la  devolvemos de una.
            foreach (TablaEntidad te in mTablas)
            {
                if (te.Ruta == ruta)
                {
                    if (tipoEntidad == null || te.TipoEntidad == tipoEntidad)
                        return te;
                    if (te.TipoEntidad.IsSubclassOf(tipoEntidad))
                        teMejor = te;
                }
            }
            return teMejor;
        }

        /// <summary>
        /// Este método es especial porque automáticamente recorre los ancestros del tipo, buscando una entidad
        /// persistente. Si el tipo de la entidad actual no es persistente, también se busca en atrás para
        /// obtener la tabla más cercana de las que pertenece el tipo indicado; la excepción ocurre cuando el tipo
        /// de la entidad raiz del ConstructorSelect no participa en la jerarquía.
        /// </summary>
        /// <param name="tipoEntidad">En este método, si el tipo de la entidad actual no es persistente, el algoritmo vuelve a buscar uno persistente hacia arriba.</param>
        public void AgregarTablaRaiz(Type tipoEntidad)
        {
            // Once a root exists, the new hierarchy is joined to the first table's alias and key.
            if (mTablas.Count == 0)
            {
                AgregarTablaRaiz(tipoEntidad, null, null, null, null);
                return;
            }
            AgregarTablaRaiz(tipoEntidad, null, mTablas[0].AliasTabla, mTablas[0].ClaveTabla, null);
        }

        /// <summary>
        /// Este método es especial porque automáticamente recorre los ancestros del tipo, buscando una entidad
        /// persistente. Si el tipo de la entidad actual no es persistente, también se busca en atrás para
        /// obtener la tabla más cercana de las que pertenece el tipo indicado; la excepción ocurre cuando el tipo
        /// de la entidad raiz del ConstructorSelect no participa en la jerarquía.
        /// </summary>
        /// <param name="tipoEntidad">En este método, si el tipo de la entidad actual no es persistente, el algoritmo vuelve a buscar uno persistente hacia arriba.</param>
        /// <returns></returns>
        private TablaEntidad AgregarTablaRaiz(Type tipoEntidad, Type tipoInstanciaBase, string aliasTablaEnlace, string claveEnlace, string ruta)
        {
            // The walk up the hierarchy stops at tipoInstanciaBase, so that type and its ancestors
            // are not joined.
            if (tipoEntidad == tipoInstanciaBase)
                return null;
            TablaEntidad teAux = BuscarTablaEntidad(ruta, tipoEntidad);
            if (teAux != null && teAux.TipoEntidad == tipoEntidad)
                return teAux;
            TablaEntidad te = null;
            if (InspectorDeAtributos.EsPersistenteEntidad(tipoEntidad))
            {
                te = new TablaEntidad(ruta, tipoEntidad, mFabricaD);
                // Each persistent ancestor that is not already present joins on the previous
                // level's alias and key, so the tables of one object are chained by a shared
                // primary key.
                TablaEntidad teMismaTabla = BuscarTablaEntidad(ruta, te.NombreTablaConEsquema);
                // A special type sharing its ancestor's table (UsarTipoEntidad) narrows that table
                // to itself, so the properties it declares are found there.
                if (teMismaTabla != null && tipoEntidad.IsSubclassOf(teMismaTabla.TipoEntidad))
                {
                    teMismaTabla.TipoEntidad = tipoEntidad;
                    teMismaTabla.Inspector = te.Inspector;
                }
                if (teMismaTabla == null)
                {
                    if (aliasTablaEnlace != null)
                    {
                        te.AliasTablaEnlace = aliasTablaEnlace;
                        te.ClaveEnlace = claveEnlace;
                    }
                    te.AliasTabla = GenerarAliasLibre(te.NombreTabla);
                    mTablas.Add(te);
                    // Ancestors above this one link to this table. If this table was skipped, they
                    // keep linking to the previous one.
                    aliasTablaEnlace = te.AliasTabla;
                    claveEnlace = te.ClaveTabla;
                }
            }
            // Non-persistent intermediate types are skipped, but the walk still continues up to
            // object.
            if (tipoEntidad.BaseType != typeof(object))
                AgregarTablaRaiz(tipoEntidad.BaseType, tipoInstanciaBase, aliasTablaEnlace, claveEnlace, ruta);
            return te;
        }

        public void AgregarTabla(string rutaPadre, PropertyInfo piProfundizar)
        {
            AgregarTablaPrivado(rutaPadre, piProfundizar);
        }

        private TablaEntidad AgregarTablaPrivado(string rutaPadre, PropertyDescriptor pdProfundizar)
        {
            PropertyInfo pi = InspectorDeAtributos.ObtenerPropiedad(pdProfundizar.ComponentType, pdProfundizar.Name);
            return AgregarTablaPrivado(rutaPadre, pi);
        }

        private TablaEntidad AgregarTablaPrivado(string rutaPadre, PropertyInfo piProfundizar)
        {
            // Se obtiene la propiedad desde la subclase más derivada que lleva el CampoAttribute;
            // si no hay ninguna, se usa la propiedad indicada.
            PropertyInfo pi = InspectorDeAtributos.StaticPropiedadPersistenteSobreescritaDe(piProfundizar);
            if (pi == null)
                pi = piProfundizar;
            CampoAttribute campo = InspectorDeAtributos.CampoAttributeDeProp(pi);
            // A null return means no join: the property has no column mapping, or its mapping is
            // custom.
            if (campo == null || campo is CampoMapeoPersonalizadoAttribute)
                return null; // Lo controla quien lo llama con nulls y es mejor que encapsular el error en el constructor.
            string rutaAux = ProfundizarRuta(rutaPadre, piProfundizar.Name);
            TablaEntidad teAux = BuscarTablaEntidad(rutaAux, piProfundizar.PropertyType);
            if (teAux != null)
                return teAux;
            Type tipoPropietario = pi.DeclaringType;
            if (!InspectorDeAtributos.EsPersistenteEntidad(tipoPropietario))
            {
                // When the declaring class has no table, the link key is taken from the entity
                // already registered at the parent route.
                TablaEntidad teAnterior = BuscarTablaEntidad(rutaPadre);
                tipoPropietario = teAnterior.TipoEntidad;
            }
            TablaEntidad te = new TablaEntidad(rutaAux, piProfundizar, tipoPropietario, mFabricaD);
            if (te.ClaveTabla == null)
                return null; // No se mete en el SELECT una tabla cuyo campo clave es null; se ignora y no se hace la concatenación
            te.AliasTabla = GenerarAliasLibre(te.NombreTabla);
            // The join links to the parent-route table that holds the declaring type, or to a
            // subclass table of it.
            TablaEntidad teAnterior2 = BuscarTablaEntidad(rutaPadre, pi.DeclaringType);
            te.AliasTablaEnlace = teAnterior2.AliasTabla;
            mTablas.Add(te);

            // The related entity's own persistent ancestors are chained onto its table under the
            // same route.
            AgregarTablaRaiz(piProfundizar.PropertyType.BaseType, null, te.AliasTabla, te.ClaveTabla, rutaAux);
            return te;
        }

        #endregion // Métodos "Tabla"

        #region Métodos "Filtro"

        public static string ProfundizarRuta(string ruta, string propiedad)
        {
            if (ruta == null)
                return propiedad;
            return ruta + '.' + propiedad;
        }

        public void AgregarFiltro(IFiltro filtro)
        {
            AgregarFiltro(mTraductorFiltros.ToSql(filtro, this, mTipoEntidadRaiz));
        }

        /// <summary>
        /// Clauses are joined with " AND " and no parentheses are added, so a clause containing OR
        /// must bring its own. Empty clauses are ignored.
        /// </summary>
        public void AgregarFiltro(string clausula)
        {
            if (!string.IsNullOrEmpty(clausula))
            {
                if (string.IsNullOrEmpty(mWhere))
                {
                    mWhere = clausula;
                }
                else
                {
                    mWhere += " AND " + clausula;
                }
            }
        }

        #endregion // Métodos "Filtro"

        #region Métodos "Orden"

        /// <summary>
        /// En caso de haberse añadido dos veces, sobreescribe el orden anterior.
        /// </summary>
        /// <param name="sortProperty"> campo susceptible de ser concatenado
        /// con el alias. P.ej., si se identifica una relación M1 y su tabla
        /// ya es conocida en este ConstructorSelect, genera A.relacion.B,
        /// siendo A el alias de la tabla actual y B la propiedad clave de la tabla
        /// de la relación M1).</param>
        public void AgregarOrden(PropertyDescriptor sortProperty,  ListSortDirection sortDirection)
        {
            // Only one sort is kept, and each call replaces the previous one.
            mSortProperty = sortProperty;
            mSortDirection = sortDirection;
        }

        #endregion // Métodos "Orden"

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ").Append(ToStringSelect());
            sb.Append("\nFROM ").Append(ToStringFrom());
            if (!string.IsNullOrEmpty(mWhere))
            {
                sb.Append("\nWHERE ").Append(mWhere);
            }
            string clausulaOrderBy = ToStringOrderBy();
            if (!string.IsNullOrEmpty(clausulaOrderBy))
                sb.Append("\nORDER BY ").Append(clausulaOrderBy);
            return sb.ToString();
        }

        /// <summary>
        /// For each table, the columns are emitted in this order: key, then concurrency columns,
        /// then mapped fields. Each is written as "alias.Campo AS aliasCampo", so names stay unique
        /// across the joined tables.
        /// </summary>
        private string ToStringSelect()
        {
            StringBuilder sb = new StringBuilder();
            string separadorCampo = null;
            string separadorTabla = null;
            foreach (TablaEntidad te in mTablas)
            {
                sb.Append(separadorCampo).Append(separadorTabla).Append(CampoConTablaAlias(te.AliasTabla, te.Inspector.NombreCampoClave));
                separadorCampo = ", ";
                separadorTabla = "\n\t";
                foreach (PropertyInfo pi in te.Inspector.PropiedadesControlConcurrencia)
                {
                    sb.Append(separadorCampo).Append(CampoConTablaAlias(te.AliasTabla, te.Inspector.NombreCampoDeProp(pi)));
                }
                foreach (string nombreCampo in te.Inspector.CamposEstaTabla.Keys)
                {
                    sb.Append(separadorCampo).Append(CampoConTablaAlias(te.AliasTabla, nombreCampo));
                }
            }
            return sb.ToString();
        }

        private string ToStringFrom()
        {
            StringBuilder sb = new StringBuilder();
			// Jet/Access syntax needs nested joins. N tables open N-1 parentheses, and each JOIN
			// closes one, e.g. "((a JOIN b ...) JOIN c ...)". mTablas must not be empty here.
			sb.Append(new string('(', mTablas.Count - 1));
			
            IEnumerator<TablaEntidad> iter = mTablas.GetEnumerator();
            iter.MoveNext();
            sb.Append(iter.Current.NombreTablaConEsquema);
            if (mFabricaD.SoportaConsultasDeMultiplesTablas)
                sb.Append(" AS ").Append(iter.Current.AliasTabla);
            
            while (iter.MoveNext())
            {
				TablaEntidad te = iter.Current;
                // Each join links the alias of an earlier table to this table's key column.
                sb.Append("\n\t").Append(te.EsOpcional ? " INNER " : " LEFT ").Append("JOIN ").Append(te.NombreTablaConEsquema).Append(" AS ").Append(te.AliasTabla);
                sb.Append(" ON ").Append(te.AliasTablaEnlace).Append('.').Append(te.ClaveEnlace);
                sb.Append('=').Append(te.AliasTabla).Append('.').Append(te.ClaveTabla).Append(')');
            }
            return sb.ToString();
        }

        private string ToStringOrderBy()
        {
            string res = null;
            if (mSortProperty != null)
            {
                // The sort column is resolved from the root type, which can add joins. It is
                // therefore computed before FROM is emitted.
                res = CampoConTabla(mSortProperty);
                if (mSortDirection == ListSortDirection.Descending)
                    res += " DESC";
            }
			return res;
        }

        /// <summary>
        /// Crea un comando válido para el servidor subyacente con esta consulta. La conexión indicada no se cierra y no se puede esperar que el
        /// comando esté preparado o listo para ejecutar.
        /// </summary>
        /// <param name="cn"></param>
        /// <returns></returns>
        public DbCommand CrearComando(DbConnection cn)
        {
            if (cn == null)
                throw new ArgumentNullException("cn");
            DbCommand cmd = cn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            // The text is built at this moment, so filters or columns added afterwards are not
            // part of this command.
            cmd.CommandText = ToString();
            return cmd;
        }
    }
}
