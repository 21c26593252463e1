/*
 * Merges two persistent entities: stored references to the second are redirected to the first, and
 * the second's rows are removed. Callers register assemblies and optionally a preprocess delegate
 * per type, then call Fusionar. Fusionar climbs to the highest persistent ancestor of the first
 * entity's type and scans the registered assemblies once per such type. The scan finds referencing
 * properties (dependencies) and subclasses with their own tables (children), and caches both.
 * Inside one long transaction scope it runs the preprocess, duplicates child rows, deletes rows
 * that would break uniqueness, rewrites references, removes the second entity's child rows and
 * then its base row, and commits.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;

using Aldatix.Dal;
using Aldatix.Negocio.Colecciones;

namespace Aldatix.Negocio
{
    public class PFusionar
    {
        /// <summary>
        /// Both the availability test and the dependency scan look only at these assemblies, so
        /// they must be added before Fusionar is called.
        /// </summary>
        private Collection<Assembly> mEnsamblados = new Collection<Assembly>();
        /// <summary>
        /// At most one delegate is kept per type; it is looked up by the resolved base type, not by
        /// the entity's runtime type.
        /// </summary>
        private Dictionary<Type, PreprocesoFusionarDelegate> mPreprocesos
            = new Dictionary<Type, PreprocesoFusionarDelegate>();

        public static PFusionar Actual
        {
            get { return mActual; }
        }

        /// <summary>
        /// Created when the class is initialized and shared through Actual.
        /// </summary>
        private static PFusionar mActual = new PFusionar();

        public void AgregarEnsamblado(Assembly assembly)
        {
            mEnsamblados.Add(assembly);
        }

        /// <summary>
        /// The match is by full name, so any registered assembly that defines a type with the same
        /// namespace and name counts.
        /// </summary>
        public bool ComprobarTipoDisponible(Type tipo)
        {
            foreach (Assembly ensamblado in mEnsamblados)
            {
                if (ensamblado.GetType(tipo.FullName) != null)
                    return true;
            }
            return false;
        }

        public void AgregarPreproceso(Type tipo, PreprocesoFusionarDelegate preproceso)
        {
            // The indexer replaces any delegate already registered for the type.
            mPreprocesos[tipo] = preproceso;
        }

        private void EjecutarPreproceso(Type tipo, ESinClaveBase e1, ESinClaveBase e2)
        {
            if (mPreprocesos.ContainsKey(tipo))
                mPreprocesos[tipo].Invoke(e1, e2);
        }

        /// <summary>
        /// Both caches are keyed by the resolved base type and are filled together by
        /// BuscarDependencias. An entry in dicHijos marks the type as already scanned, so
        /// assemblies added later are not seen for that type.
        /// </summary>
        Dictionary<Type, Collection<Dependencia>> dicDependencias
            = new Dictionary<Type, Collection<Dependencia>>();
        Dictionary<Type, Collection<Hijo>> dicHijos
            = new Dictionary<Type, Collection<Hijo>>();

        /// <summary>
        /// One property, on some persistent type, whose value is an entity of the base type.
        /// </summary>
        class Dependencia
        {
            public readonly PropertyInfo Propiedad;
            /// <summary>
            /// Not readonly, because an overriding property with a uniqueness constraint retargets
            /// this to a more specific type.
            /// </summary>
            public Type TipoPersistente;
            public readonly TablaAttribute TablaAttribute;
            /// <summary>
            /// Null when the property takes part in no uniqueness constraint.
            /// </summary>
            public string[] PropiedadesUnicidad;

            public Dependencia(PropertyInfo propiedad, Type tipoPersistente, 
                TablaAttribute ta, string[] npsUnicidad)
            {
                this.Propiedad = propiedad;
                this.TipoPersistente = tipoPersistente;
                this.TablaAttribute = ta;
                this.PropiedadesUnicidad = npsUnicidad;
            }

            public bool EsUnico
            {
                get { return PropiedadesUnicidad != null; }
            }
        }

        class Hijo
        {
            public readonly Type Tipo;
            public readonly TablaAttribute TablaAttribute;

            public Hijo(Type tipo, TablaAttribute ta)
            {
                this.Tipo = tipo;
                this.TablaAttribute = ta;
            }
        }

        /// <summary>
        /// GetProperties also returns inherited public properties, so each subclass yields the
        /// ancestor's properties again. Matching on property name plus table name and schema keeps
        /// one entry per column.
        /// </summary>
        private bool DependenciasContiene(Collection<Dependencia> dependencias,
            PropertyInfo pi, TablaAttribute ta)
        {
            foreach (Dependencia dependencia in dependencias)
            {
                if (dependencia.Propiedad.Name == pi.Name
                    && dependencia.TablaAttribute.NombreTabla == ta.NombreTabla
                    && dependencia.TablaAttribute.Esquema == ta.Esquema)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Several subclasses can map to one table; only the first one found is kept.
        /// </summary>
        private bool HijosContiene(Collection<Hijo> hijos, TablaAttribute ta)
        {
            foreach (Hijo hijo in hijos)
            {
                if (hijo.TablaAttribute.NombreTabla == ta.NombreTabla
                    && hijo.TablaAttribute.Esquema == ta.Esquema)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Walks every type of every registered assembly. Persistent subtypes of tipoBase become
        /// children, and properties of persistent types that hold a tipoBase become dependencies.
        /// Both lists are stored even when empty, so the scan is not repeated.
        /// </summary>
        private void BuscarDependencias(Type tipoBase)
        {
            TablaAttribute taBase = InspectorDeAtributos.TablaAttributeDeEntidad(tipoBase);

            Collection<Dependencia> dependencias = new Collection<Dependencia>();
            Collection<Hijo> hijos = new Collection<Hijo>();

            using (TrabajoEnProgreso trabajo = Bitacora.IniciarTrabajo(
                "Buscar dependencias de " + tipoBase.Name, mEnsamblados.Count))
            {
                foreach (Assembly ensamblado in mEnsamblados)
                {
                    foreach (Type tipo in ensamblado.GetTypes())
                    {
                        if (!InspectorDeAtributos.EsPersistenteEntidad(tipo))
                            continue;

                        InspectorDeAtributos insp = InspectorDeAtributos.CrearInspector(tipo);

                        if (tipoBase != tipo && tipoBase.IsAssignableFrom(tipo))
                        {
                            // A subclass sharing the base table is not a child, because its rows
                            // are handled with the base row.
                            if (insp.TablaAttribute != null && !HijosContiene(hijos, insp.TablaAttribute) && !insp.TablaAttribute.Equals(taBase))
                                hijos.Add(new Hijo(tipo, insp.TablaAttribute));
                        }

                        foreach (PropertyInfo pi in tipo.GetProperties())
                        {
                            // True for properties typed as tipoBase or any of its subclasses.
                            if (tipoBase.IsAssignableFrom(pi.PropertyType))
                            {
                                if (InspectorDeAtributos.CampoAttributeDeProp(pi) != null)
                                {
                                    TablaAttribute ta = insp.TablaAttributeDePropiedad(pi);
                                    if (ta != null && !DependenciasContiene(dependencias, pi, ta))
                                        dependencias.Add(new Dependencia(pi, tipo, ta, insp.OtrasPropiedadesEnUnicidadCon(pi)));
                                }
                                else
                                {
                                    // A property with no field of its own counts only if it
                                    // overrides another property.
                                    string npSobreescrita
                                        = InspectorDeAtributos.NombrePropiedadSobreescritaPor(pi);
                                    if (npSobreescrita != null)
                                    {
                                        string[] npsUnicidad = insp.OtrasPropiedadesEnUnicidadCon(pi);
                                        if (npsUnicidad != null)
                                        {
                                            foreach (Dependencia dependencia in dependencias)
                                            {
                                                // An overriding property that carries a uniqueness
                                                // constraint moves the earlier dependency of the
                                                // property it overrides, declared on an ancestor, to
                                                // this more specific type and its unique key, so the
                                                // conflict check queries the right class.
                                                if (dependencia.TipoPersistente.IsAssignableFrom(pi.DeclaringType)
                                                    && dependencia.Propiedad.Name == npSobreescrita)
                                                {
                                                    dependencia.TipoPersistente = tipo;
                                                    dependencia.PropiedadesUnicidad = npsUnicidad;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Progress advances once per assembly, matching the count given when the job
                    // started.
                    trabajo.Avanzar();
                }
            }
            dicDependencias[tipoBase] = dependencias;
            dicHijos[tipoBase] = hijos;
        }

        public void Fusionar(ESinClaveBase e1, ESinClaveBase e2)
        {
            if (e1 == null)
                throw new ArgumentNullException("e1");
            if (e2 == null)
                throw new ArgumentNullException("e2");
            // Merging an entity with itself is rejected before any work starts.
            if (e1.Equals(e2))
                throw new ArgumentException("Los dos argumentos representan la misma entidad.", "e2");

            Type tipo = e1.GetType ();
            if (!ComprobarTipoDisponible(tipo))
                throw new ArgumentException(String.Format(
                    "La entidad suministrada no es de un tipo gestionado por el módulo " +
                    "de fusión. La clase {0} no pertenece a ningún ensamblado agregado.",
                    tipo.Name), "e1");

            // La idea es encontrar la primera clase persistente de la jerarquía, si es que la hay.

            InspectorDeAtributos.TablaAttributeDeEntidad(tipo);
            Type tBase;
            Type tActual = tipo;
            TablaAttribute ta;
            // This climbs through the ancestors still found in the registered assemblies; the
            // highest persistent one becomes the type whose dependencies, children and base row
            // are processed.
            while ((tBase = tActual.BaseType) != null)
            {
                if (!ComprobarTipoDisponible(tBase))
                    break;
                tActual = tBase;
                ta = InspectorDeAtributos.TablaAttributeDeEntidad(tActual);
                if (ta == null)
                    continue;
                // Example: with C deriving from B deriving from A, all in registered assemblies,
                // where only C and A have tables, tipo ends as A. The climb stops at the first
                // ancestor no registered assembly defines.
                tipo = tActual;
            }

            // Para saber las dependencias.

            if (!dicHijos.ContainsKey(tipo))
            {
                // Para que busque sólo una vez por tipo.
                BuscarDependencias(tipo);
            }

            // Fusión propiamente dicha:

            Bitacora.Anotar("Fusión: tipo {4}, entidad {0} ({1}) sustituye a entidad {2} ({3})",
                e1.ValorClave(), e1.ToString(), e2.ValorClave(), e2.ToString(), tipo.Name);

            using (AmbitoTransa ambitoTransa = FabrDBase.Actual.CrearAmbitoTransa(
                string.Format("Fusionar {0} {1} con {2}.", e1.NombreDeLaEntidad, e1.ToString(), e2.ToString()), 
                    AmbitoTransa.TipoDuracion.Larga))
            {
                // The preprocess runs inside the transaction scope, before any row changes.
                EjecutarPreproceso(tipo, e1, e2);

                // 1) Duplicar subclases.
                foreach (Hijo hijo in dicHijos[tipo])
                {
                    Bitacora.Anotar("Fusión: duplicar hijo {0}, tabla {1}", hijo.Tipo.FullName,
                        FabrDBase.Actual.ComponerNombreTabla(hijo.TablaAttribute.NombreTabla,
                            hijo.TablaAttribute.Esquema));
                    // Runs once per child table, passing e1's key then e2's, before references are
                    // rewritten and before e2's child rows are deleted in step 3. Only positive
                    // counts are logged.
                    int dupPers = FabrDBase.Actual.DuplicarEntidad(hijo.Tipo, e1.ValorClave(), e2.ValorClave());
                    if (dupPers > 0)
                        Bitacora.Anotar("Fusión: duplicado {0} registros.", dupPers);
                }

                // 2) Sustituir en otras entidades.
                foreach (Dependencia dependencia in dicDependencias[tipo])
                {
                    Bitacora.Anotar("Fusión: sustituir propiedad {0} de {1}",
                        dependencia.Propiedad.Name,
                        FabrDBase.Actual.ComponerNombreTabla(dependencia.TablaAttribute.NombreTabla,
                            dependencia.TablaAttribute.Esquema));
                    // En el caso de los 1-1 y las * 1, la selección se hace toda en memoria, 
                    // y recorriendo los resultados se van eliminando los que son duplicaciones 
                    // en las claves alternativas. Luego se pasa a un "UPDATE" de una sola vez.
                    // Esto funciona sólo en estos dos casos y sirve para todos los motores de 
                    // bases de datos (opción SQL).
                    if (dependencia.EsUnico)
                    {
                        // The collection type is built at runtime because the referencing type is
                        // only known through reflection.
                        Type tipoEC = typeof(EColeccion<>).MakeGenericType(dependencia.TipoPersistente);
                        IEColeccion col = (IEColeccion)Activator.CreateInstance(tipoEC);

                        // Selects only rows whose property currently points to e2.
                        col.Filtros.Add(dependencia.Propiedad.Name, e2);
                        string strClavesAlt = null;
                        foreach (string propiedad in dependencia.PropiedadesUnicidad)
                        {
                            // Adds one condition per unique property, qualifying the outer row
                            // with the table name's first letter. For a table "Pedido" and a field
                            // "Numero" this gives " AND P.Numero = mismat.Numero". A null start
                            // string is treated as empty by +=.
                            strClavesAlt += 
                                string.Format(" AND {0}.{1} = mismat.{1}", 
                                    dependencia.TablaAttribute.NombreTabla.Substring(0,1),
                                    InspectorDeAtributos.NombreCampoDeProp(propiedad, dependencia.TipoPersistente, true));
                        }
                        // The EXISTS keeps only rows that have a twin pointing to e1 with the same
                        // unique values; redirecting such a row to e1 would duplicate that unique
                        // key.
                        col.FiltroAdicionalSql
                            = string.Format(
                                "EXISTS (SELECT * FROM {0} mismat WHERE {1} = {2} {3})",
                                FabrDBase.Actual.ComponerNombreTabla(dependencia.TablaAttribute.NombreTabla,
                                    dependencia.TablaAttribute.Esquema),
                                    InspectorDeAtributos.NombreCampoDeProp(dependencia.Propiedad, dependencia.TipoPersistente),
                                e1.ValorClave(),
                                strClavesAlt);
                        col.Cargar();
                        foreach (ESinClaveBase en in col)
                        {
                            // The duplicates are deleted before SustituirValor, so the bulk update
                            // no longer meets them.
                            en.Eliminar();
                            Bitacora.Anotar("Fusión: eliminado 1 registros por claves de unicidad.");
                        }
                    }
                    
                    // Passes e2's key then e1's, rewriting the property in every remaining row
                    // that points to e2.
                    int cambPers = FabrDBase.Actual.SustituirValor(dependencia.Propiedad,
                        dependencia.TipoPersistente, e2.ValorClave(), e1.ValorClave());
                    if (cambPers > 0)
                        Bitacora.Anotar("Fusión: cambiados {0} registros.", cambPers);
                }

                // 3) Eliminar subclases.
                foreach (Hijo hijo in dicHijos[tipo])
                {
                    Bitacora.Anotar("Fusión: eliminar hijo {0}, tabla {1}",
                        hijo.Tipo.FullName,
                        FabrDBase.Actual.ComponerNombreTabla(hijo.TablaAttribute.NombreTabla,
                            hijo.TablaAttribute.Esquema));
                    // e2's rows are removed from each child table before its base row in step 4.
                    EliminarEntidad(e2, hijo.Tipo);
                }

                // 4) Eliminar instancia base.
                Bitacora.Anotar("Fusión: eliminar instancia base {0}", tipo.FullName);
                EliminarEntidad(e2, tipo);

                // If an exception occurs earlier, the using block disposes the scope without this
                // commit.
                ambitoTransa.Commit();
            }
        }

        /// <summary>
        /// Needs a public parameterless constructor on tipo. A table with no row for e2 is skipped
        /// without error.
        /// </summary>
        private static void EliminarEntidad(ESinClaveBase e2, Type tipo)
        {
            ESinClaveBase info = (ESinClaveBase)Activator.CreateInstance(tipo);
            info.Cargar(e2);
            if (info.Existe)
            {
                FabrDBase.Actual.Eliminar(info);
                Bitacora.Anotar("Fusión: eliminado 1 registros.");
            }
        }
    }
}
