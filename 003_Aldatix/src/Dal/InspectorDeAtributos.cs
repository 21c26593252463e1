using System;
using System.Collections.Generic;
using System.Reflection;
using Aldatix.Negocio;

namespace Aldatix.Dal
{
	/// <summary>
	/// Esta clase permite dar a las clases de negocio todos los datos necesarios para su construcción
	/// a partir de la base de datos. La tabla y el esquema se inferirán a partir de los <c>TablaAttribute</c>s
	/// en la jerarquía de la clase.
	/// Además de dar el nombre se ocupa de buscar consistencias, ya que por ejemplo en una misma tabla no se pueden
	/// tener dos definiciones distintas de campos.
	/// </summary>
	public class InspectorDeAtributos
	{
		private Type mClaseNegocio;
		private bool mEsCacheableCargado = false;
		private TipoCache mEsCacheable = TipoCache.None;
		private List<PropertyInfo> mPropiedadesPersistentes = null;
		private List<PropertyInfo> mPropiedadesControlConcurrencia = null;
		private Dictionary<string, List<PropertyInfo>> mCamposEstaTabla = null;
		private Dictionary<PropertyInfo, PropertyInfo> mPropiedadesSobreescriben = null;
		private string mCampoClave = null;
		private PropertyInfo mPropiedadClave = null;
		private TablaAttribute mTablaAttribute = null;
		private Type mPrimerPadreConOtraTabla = null;
		private List<Type> mRamaDeHerencia = null;

		/// <summary>
		/// Inicializa una instancia de <c>InspectorDeAtributos</c> para una determinada clase de negocio.
		/// </summary>
		/// <param name="claseNegocio">La clase de la entidad negocio de la que se quieren sacar datos de rds.</param>
		public InspectorDeAtributos(Type claseNegocio)
		{
			if (claseNegocio == null)
			{
				throw new ArgumentNullException("claseNegocio");
			}

			// Classes without a TablaAttribute, whether their own or inherited, are rejected up
			// front. This lets every later member assume a table exists.
			if (!EsPersistenteEntidad(claseNegocio))
			{
				throw new ClaseNoPersistenteException(claseNegocio.Name);
			}

			this.mClaseNegocio = claseNegocio;
		}
		
		/// <summary>
		/// Construye, almacena y devuelve un inspector para la clase de negocio. En caso que esta ya exista la devuelve la instancia almacenada.
		/// </summary>
		/// <param name="claseNegocio">La clase de la entidad negocio de la que se quieren sacar datos de rds.</param>
		/// <returns>Una instancia de inspector</returns>
		public static InspectorDeAtributos CrearInspector(Type claseNegocio)
		{
			// The cache is static and shared by every caller. When the class is not persistent,
			// the constructor throws, so nothing is stored for it.
			lock (mCache)
			{
				if (mCache.ContainsKey(claseNegocio))
				{
					return mCache[claseNegocio];
				}
				else
				{
					InspectorDeAtributos i = new InspectorDeAtributos(claseNegocio);
					mCache[claseNegocio] = i;
					return i;
				}
			}
		}

		/// <summary>
		/// Averigua el nombre del campo clave dada la clase de negocio.
		/// </summary>
		/// <param name="clase"></param>
		/// <returns>El nombre del campo clave, que estaba especificado en la definición del
		/// <c>TablaAttribute</c> o bien se ha deducido a partir de la <c>PropiedadClave</c>.</returns>
		public static string NombreCampoClaveDeEntidad(Type clase)
		{
			string nombreCampoClaveSegunTabla = NombreCampoClaveEnTablaAttribute(clase);
			if (nombreCampoClaveSegunTabla != null)
			{
				return nombreCampoClaveSegunTabla;
			}
			else
			{
				return CrearInspector(clase).NombreCampoClave;
			}
		}

		/// <summary>
		/// Devuelve el valor del campo <c>CampoClave</c> de la <c>TablaAttribute</c>.
		/// </summary>
		/// <param name="clase"></param>
		/// <returns></returns>
		private static string NombreCampoClaveEnTablaAttribute(Type clase)
		{
			if (clase == null)
			{
				throw new ArgumentNullException("clase");
			}

			TablaAttribute tablaAttr = TablaAttributeDeEntidad(clase);

			if (tablaAttr == null)
			{
				throw new ClaseNoPersistenteException(clase.Name);
			}

			if (tablaAttr.CampoClave != null)
			{
				return tablaAttr.CampoClave;
			}
			else
			{
				return null;
			}
		}

		public static TablaAttribute TablaAttributeDeEntidad(Type clase)
		{
			// Inherited attributes count too, so a subclass without its own TablaAttribute uses
			// its ancestor's. The first attribute returned is taken.
			TablaAttribute[] attrs = (TablaAttribute[])clase.GetCustomAttributes(typeof(TablaAttribute), true);
			if (attrs.Length > 0)
			{
				return attrs[0];
			}

			return null;
		}

		public static bool EsPersistenteEntidad(Type clase)
		{
			return !(TablaAttributeDeEntidad(clase) == null);
		}

		/// <summary>
		/// Devuelve el nombre de campo de un property. Si no se ha especificado el nombre del campo o no es persistente el property devolverá null.
		/// </summary>
		/// <param name="p">El property a comprobar.</param>
		/// <returns>El nombre de campo del property <c>p</c> o null si éste no es persistente.</returns>
		public static string NombreCampoDeProp(PropertyInfo p, Type clase)
		{
			return NombreCampoDeProp(p, clase, false);
		}

		/// <summary>
		/// Devuelve el nombre de campo de un property. Si no se ha especificado el nombre del campo o no es persistente el property devolverá null.
		/// </summary>
		/// <param name="p">El property a comprobar.</param>
		/// <returns>El nombre de campo del property <c>p</c> o null si éste no es persistente, si considerarSobreescribe es cierto, y no hay CampoAttribute en p, se considerará el nombre de campo de la propiedad persistente a la que apunta.</returns>
		public static string NombreCampoDeProp(PropertyInfo p, Type clase, bool considerarSobreescribe)
		{
			// The inherited Id of EIdBase takes the key column from the class's TablaAttribute
			// when one is given. Otherwise it falls back to its CampoAttribute like any other
			// property.
			if (p.DeclaringType == typeof(EIdBase) && p.Name == "Id")
			{
				string nombreCampoSegunTabla = NombreCampoClaveEnTablaAttribute(clase);
				if (!String.IsNullOrEmpty(nombreCampoSegunTabla))
				{
					return nombreCampoSegunTabla;
				}
			}

			CampoAttribute attrCampo;
			if (considerarSobreescribe)
			{
				attrCampo = CampoAttributeAplicable(p);
			}
			else
			{
				attrCampo = CampoAttributeDeProp(p);
			}
			if (attrCampo != null)
			{
				// A CampoAttribute without NombreCampo means the column has the same name as the
				// property.
				if (attrCampo.NombreCampo == null)
				{
					return p.Name;
				}
				else
				{
					return attrCampo.NombreCampo;
				}
			}
			return null;
		}

		/// <summary>
		/// Dada la propiedad en un classe devuelve el nombre de campo de ell (si no es persistente devuelve null.)
		/// </summary>
		/// <param name="nombreProp">El nombre de la propiedad.</param>
		public static string NombreCampoDeProp(string nombreProp, Type clase)
		{
			return NombreCampoDeProp(nombreProp, clase, false);
		}

		/// <summary>
		/// Dada la propiedad en un classe devuelve el nombre de campo de ell (si no es persistente devuelve null.)
		/// </summary>
		/// <param name="nombreProp">El nombre de la propiedad.</param>
		public static string NombreCampoDeProp(string nombreProp, Type clase, bool considerarSobreescribe)
		{
			if (clase == null)
			{
				throw new ArgumentNullException("clase");
			}

			return NombreCampoDeProp(ObtenerPropiedad(clase, nombreProp), clase, considerarSobreescribe);
		}

		public static CampoAttribute CampoAttributeDeProp(PropertyInfo pi)
		{
			return (CampoAttribute)ObtenerAtributo(pi, typeof(CampoAttribute));
		}

		public static CampoAttribute CampoAttributeAplicable(PropertyInfo pi)
		{
			CampoAttribute attrCampo = CampoAttributeDeProp(pi);
			if (attrCampo == null)
			{
				// When a property has no CampoAttribute, the code follows its chain of
				// SobreescribeAttribute and uses the CampoAttribute of the base property at the
				// end. If pi is not an override, this returns pi itself, and the result is null.
				PropertyInfo pProp = StaticPropiedadPersistenteSobreescritaDe(pi);
				return CampoAttributeDeProp(pProp);
			}
			else
			{
				return attrCampo;
			}
		}

		private static Attribute ObtenerAtributo(PropertyInfo pi, Type tipoAtributo)
		{
			if (pi == null)
			{
				throw new ArgumentNullException("pi");
			}

			object[] attrs = pi.GetCustomAttributes(tipoAtributo, true);
			if (attrs.GetLength(0) > 0)
			{
				return (Attribute)attrs[0];
			}

			return null;
		}
		
		/// <summary>
		/// Devuelve el CampoAttribute de una propiedad. Si no tuviese CampoAttribute o no existiera devolverá null.
		/// </summary>
		/// <param name="p">El nombre de la propiedad.</param>
		/// <returns>El CampoAttribute de la propiedad. Si no tuviese CampoAttribute o no existiera devolverá null.</returns>
		public static CampoAttribute CampoAttributeDeProp(string nombreProp, Type clase)
		{
			if (clase == null)
			{
				throw new ArgumentNullException("clase");
			}

			// A dotted name is resolved one segment at a time through the property types. For
			// example, "Cliente.Nombre" reads the CampoAttribute of Nombre on the type of the
			// Cliente property.
			int i = nombreProp.IndexOf('.');
			if (i >= 0)
			{
				string nombrePropContenedora = nombreProp.Substring(0, i);

				string nombreSubProp = nombreProp.Substring(i + 1);

				return CampoAttributeDeProp(nombreSubProp, ObtenerPropiedad(clase, nombrePropContenedora).PropertyType);
			}
			else
			{
				return CampoAttributeDeProp(ObtenerPropiedad(clase, nombreProp));
			}
		}

		protected static CacheableAttribute CacheableAttributeDeEntidad(Type clase)
		{
			CacheableAttribute[] attrs = (CacheableAttribute[])clase.GetCustomAttributes(typeof(CacheableAttribute), true);
			if (attrs.Length > 0)
			{
				return attrs[0];
			}

			return null;
		}

		/// <summary>
		/// Devuelve el nivel max. en que puede usar cache esta clase.
		/// </summary>
		/// <returns>El nivel máximo de cache que puede usar la clase.</returns>
		public static TipoCache EsCacheableEntidad(Type clase)
		{
			//esto no se debería poder sobreescribir, porque si no, habría que desactivar el cache en concreto o bien restringir el
			//nivel del cache global.

			CacheableAttribute attr = CacheableAttributeDeEntidad(clase);
			if (attr != null)
			{
				return attr.Tipo;
			}

			return TipoCache.None;
		}

		/// <summary>
		/// Devuelve la propiedad con ese nombre buscándola en la clase y sus antecesores. Si no existe lanza una excepción.
		/// </summary>
		public static PropertyInfo ObtenerPropiedad(Type clase, string nombre)
		{
			Type claseBuscada = clase;
			while (clase != null)
			{
				// DeclaredOnly searches one class at a time, from the most derived upwards. This
				// finds the nearest declaration first and avoids the ambiguity GetProperty reports
				// when a property is hidden with "new".
				PropertyInfo prop = clase.GetProperty(nombre, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.Public);
				if (prop != null)
				{
					return prop;
				}

				clase = clase.BaseType;
			}
			throw new PropertyNotFoundException(nombre, claseBuscada);
		}

		/// <summary>
		/// Devuelve la ultima propiedad de una clase, esto es util para encontrar la propiedad original a la que se hace un override.
		/// </summary>
		public static PropertyInfo ObtenerPropiedadOriginal(Type clase, string nombre)
		{
			PropertyInfo originalproperty = null;
			while (clase != null)
			{
				// The loop never stops early, so the last match kept is the declaration in the
				// most distant ancestor.
				PropertyInfo prop = clase.GetProperty(nombre, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.Public);
				if (prop != null)
				{
					originalproperty = prop;
				}

				clase = clase.BaseType;
			}
			
			return originalproperty;
		}

		/// <summary>
		/// Devuelve el nivel de cacheo de la entidad de negocio.
		/// </summary>
		public TipoCache EsCacheable
		{
			get
			{
				// A separate flag is needed because TipoCache.None is also a valid loaded result.
				if (!mEsCacheableCargado)
				{
					mEsCacheable = InspectorDeAtributos.EsCacheableEntidad(this.mClaseNegocio);
					mEsCacheableCargado = true;
				}
				return mEsCacheable;
			}
		}

		/// <summary>
		/// Comprueba si es requerida dada una propiedad.
		/// </summary>
		/// <param name="nombreProp">El nombre de la propiedad.</param>
		public static bool EsRequeridaPropiedad(PropertyInfo pi)
		{
			if (pi == null)
			{
				throw new ArgumentNullException("pi");
			}

			RequeridoAttribute[] attrs = (RequeridoAttribute[])pi.GetCustomAttributes(typeof(RequeridoAttribute), true);
			// A RequeridoAttribute whose EsRequerido is false counts as not required.
			return attrs.Length > 0 && attrs[0].EsRequerido;
		}

		/// <summary>
		/// Comprueba si es requerida dada una propiedad.
		/// </summary>
		/// <param name="nombreProp">El nombre de la propiedad.</param>
		public static bool EsRequeridaPropiedad(string nombreProp, Type clase)
		{
			PropertyInfo prop = ObtenerPropiedad(clase, nombreProp);
			if (prop == null)
			{
				throw new PropertyNotFoundException(nombreProp, clase);
			}

			return EsRequeridaPropiedad(prop);
		}

		public bool EsRequeridaPropiedad(string nombreProp)
		{
			return EsRequeridaPropiedad(nombreProp, this.mClaseNegocio);
		}

		/// <summary>
		/// Comprueba si pertenece a alguna unicidad y devuelve los datos del mismo.
		/// </summary>
		public static UnicoAttribute UnicoAttributeDePropiedad(PropertyInfo pi)
		{
			if (pi == null)
			{
				throw new ArgumentNullException("pi");
			}

			UnicoAttribute[] attrs = (UnicoAttribute[])pi.GetCustomAttributes(typeof(UnicoAttribute), true);
			
			if (attrs.Length > 0)
			{
				return attrs[0];
			}
			return null;
		}

		/// <summary>
		/// Comprueba si pertenece a alguna unicidad y devuelve los datos del mismo.
		/// </summary>
		/// <param name="nombreProp">El nombre de la propiedad.</param>
		public static UnicoAttribute UnicoAttributeDePropiedad(string nombreProp, Type clase)
		{
			return UnicoAttributeDePropiedad(InspectorDeAtributos.ObtenerPropiedad(clase, nombreProp));
		}

		/// <summary>
		/// Comprueba si pertenece a alguna unicidad y devuelve los datos del mismo.
		/// </summary>
		/// <param name="nombreProp">El nombre de la propiedad.</param>
		public UnicoAttribute UnicoAttributeDePropiedad(string nombreProp)
		{
			return UnicoAttributeDePropiedad(nombreProp, this.mClaseNegocio);
		}

		/// <summary>
		/// If a property pertenezca a una unicidad this method returns las otras propiedades que la forman.
		/// </summary>
		/// <param name="pi"></param>
		/// <returns></returns>
		public string[] OtrasPropiedadesEnUnicidadCon(PropertyInfo pi)
		{
			UnicoAttribute attr = UnicoAttributeDePropiedad(pi);
			if (attr != null)
			{
				// When pi carries the UnicoAttribute itself, its discriminators are returned
				// directly. Otherwise the code looks for another persistent property whose unique
				// constraint lists pi.
				return attr.PropiedadesDiscriminadoras;
			}
			else
			{
				foreach (PropertyInfo pIt in this.PropiedadesPersistentes)
				{
					attr = UnicoAttributeDePropiedad(pIt);
					if (attr != null && attr.EsUnico)
					{
						for (int i = 0; i < attr.PropiedadesDiscriminadoras.Length; i++)
						{
							if (attr.PropiedadesDiscriminadoras[i] == pi.Name)
							{
								// The attribute's array is cloned so the shared attribute instance
								// is not modified. In the copy, pi's own name is replaced by the
								// name of the property that carries the UnicoAttribute. For
								// example, if property A declares the discriminators {"B","C"},
								// asking for B returns {"A","C"}.
								string[] ret = (string[])attr.PropiedadesDiscriminadoras.Clone();
								ret[i] = pIt.Name;
								return ret;
							}
						}
					}
				}
			}
			return null;
		}

		public static string NombrePropiedadRelacionInversa(PropertyInfo pi)
		{
			if (pi == null)
			{
				throw new ArgumentNullException("pi");
			}

			RelacionInversaAttribute[] attrs = (RelacionInversaAttribute[])pi.GetCustomAttributes(typeof(RelacionInversaAttribute), true);
			if (attrs.Length > 0)
			{
				if (attrs[0].NombrePropiedadEnEntidadDestino != null)
				{
					return attrs[0].NombrePropiedadEnEntidadDestino;
				}
				else
				{
					// por convencion la propiedad de la entidad destino se llama como la clase que declara la propiedad
					// sin su primera letra.
					return pi.DeclaringType.Name.Substring(1);
				}
			}
			return null;
		}

		public static string NombrePropiedadRelacionInversa(string nombreProp, Type clase)
		{
			return NombrePropiedadRelacionInversa(InspectorDeAtributos.ObtenerPropiedad(clase, nombreProp));
		}

		public string NombrePropiedadRelacionInversa(string nombreProp)
		{
			return NombrePropiedadRelacionInversa(nombreProp, this.mClaseNegocio);
		}

		private void AgregarPropEnCamposEstaTabla(string campo, PropertyInfo p)
		{
			if (!mCamposEstaTabla.ContainsKey(campo))
			{
				mCamposEstaTabla[campo] = new List<PropertyInfo>();
			}

			mCamposEstaTabla[campo].Add(p);
		}

		private void CargarPropiedadesPersistentes()
		{
			// Everything is loaded once; the lists built here serve every later call on this
			// inspector.
			if (mPropiedadesPersistentes != null)
			{
				return;
			}

			mPropiedadesPersistentes = new List<PropertyInfo>();
			mPropiedadesControlConcurrencia = new List<PropertyInfo>();
			mCamposEstaTabla = new Dictionary<string, List<PropertyInfo>>();
			mPropiedadesSobreescriben = new Dictionary<PropertyInfo, PropertyInfo>();

			foreach (PropertyInfo pi in mClaseNegocio.GetProperties())
			{
				CampoAttribute attrCampo = InspectorDeAtributos.CampoAttributeDeProp(pi);
				SobreescribeAttribute attrSobrescribe = (SobreescribeAttribute)ObtenerAtributo(pi, typeof(SobreescribeAttribute));

				if (attrSobrescribe != null)
				{
					string nombreProp;
					if (String.IsNullOrEmpty(attrSobrescribe.NombrePropiedad))
					{
						nombreProp = pi.Name;
					}
					else
					{
						nombreProp = attrSobrescribe.NombrePropiedad;
					}

					// The overridden property is looked up starting at the declaring type's base
					// class, so an override can only point upwards in the hierarchy. If no such
					// property exists, ObtenerPropiedad throws PropertyNotFoundException.
					mPropiedadesSobreescriben.Add(pi, ObtenerPropiedad(pi.DeclaringType.BaseType, nombreProp));

					mPropiedadesPersistentes.Add(pi);

					// A property marked with SobreescribeAttribute takes its column from the
					// property it overrides, so it may not also declare its own CampoAttribute.
					if (attrCampo != null)
					{
						throw new DalException(String.Format(Negocio.Properties.Cadenas.ErrDalCampoSobreescribeNoPermitido, attrCampo.GetType().Name, mClaseNegocio.Name));
					}
				}
				else if (attrCampo != null)
				{
					mPropiedadesPersistentes.Add(pi);

					// Only columns that belong to this class's own table go into CamposEstaTabla.
					// Properties declared in ancestors that map to another table are left out of
					// the conflict checks below. Table attributes are compared with object.Equals,
					// which for attributes compares their field values.
					bool tablaMiaComprobar = object.Equals(this.TablaAttributeDePropiedad(pi), this.TablaAttribute);

					if (attrCampo is CampoClaveAttribute)
					{
						mCampoClave = this.NombreCampoDeProp(pi);
						mPropiedadClave = pi;

						// la clave da igual en qué tabla esté
						tablaMiaComprobar = false;
					}
					if (attrCampo is CampoControlConcurrenciaAttribute)
					{
						mPropiedadesControlConcurrencia.Add(pi);
						tablaMiaComprobar = false;
					}

					CampoMapeoPersonalizadoAttribute mapAttr = attrCampo as CampoMapeoPersonalizadoAttribute;
					if (mapAttr != null && mapAttr.MultiplesCampos != null)
					{
						foreach (Campo campo in mapAttr.MultiplesCampos)
						{
							if (tablaMiaComprobar)
							{
								AgregarPropEnCamposEstaTabla(campo.Nombre, pi);
							}
						}
					}
					else if (tablaMiaComprobar)
					{
						AgregarPropEnCamposEstaTabla(this.NombreCampoDeProp(pi), pi);
					}
				}
			}

			// A concurrency-control column must not also be mapped by any other property of this
			// table. Concurrency properties themselves were never added to CamposEstaTabla, so any
			// match here comes from a different property.
			foreach (PropertyInfo pi in this.PropiedadesControlConcurrencia)
			{
				string campo = this.NombreCampoDeProp(pi);
				if (this.CamposEstaTabla.ContainsKey(campo))
				{
					throw new DalException(String.Format(Negocio.Properties.Cadenas.ErrDalInspectorCampoConcuReusado, mClaseNegocio.Name));
				}
			}

			// Rules for each column of this table: at most one nullity property may map to it.
			// Once two custom-mapping properties share the column, no normal or nullity property
			// may share it as well. For example, one normal property plus one nullity property is
			// accepted, two nullity properties throw, and two custom maps plus one normal property
			// throw.
			foreach (string campo in this.CamposEstaTabla.Keys)
			{
				int numNormales = 0;
				int numNulidades = 0;
				int numMapsPers = 0;
				foreach (PropertyInfo pi in this.CamposEstaTabla[campo])
				{
					CampoAttribute attrCampo = InspectorDeAtributos.CampoAttributeDeProp(pi);
					if (attrCampo is CampoNulidadAttribute)
					{
						numNulidades++;
					}
					else if (attrCampo is CampoMapeoPersonalizadoAttribute)
					{
						numMapsPers++;
					}
					else
					{
						numNormales++;
					}

					if (numNulidades > 1)
					{
						throw new DalException(String.Format(Negocio.Properties.Cadenas.ErrDalInspectorCampoEnMultiplesAttrNulidad, mClaseNegocio.Name, campo));
					}

					if (numMapsPers > 1)
					{
                        // si hay más de un campomapeopersonalizadoattribute entonces no puede haber más restricciones
						// porque no hay manera de saber o especificar de qué propiedad queremos inferir los otros attributes
						if (numNormales > 0 || numNulidades > 0)
						{
							throw new DalException(String.Format(Negocio.Properties.Cadenas.ErrDalInspectorCampoEnPersYOtros, mClaseNegocio.Name, campo));
						}
					}
				}
			}
			
			// ahora aprovechamos para ocultar las propiedades sobreescritas

			foreach (KeyValuePair<PropertyInfo, PropertyInfo> kvp in mPropiedadesSobreescriben)
			{
				// The base property that an override replaces is removed from the persistent list,
				// so only the overriding property remains mapped.
				for (int i = 0; i < mPropiedadesPersistentes.Count; i++)
				{
					PropertyInfo pInfo = mPropiedadesPersistentes[i];
					if (ComprobarMismaPropiedad(pInfo, kvp.Value))
					{
						Bitacora.Asertar(mPropiedadesPersistentes.Remove(pInfo), "No se ha podido eliminar el elemento. ¿Cómo es posible, si hago el bucle sólo para eso?");
					}
				}
			}
		}

		/// <summary>
		/// Devuelve el <c>TablaAttribute</c> de la propiedad, que vendrá dado por el <c>TablaAttribute</c>
		/// que tenga la primera clase (la más derivada) que especifique una y comparta rama de herencia con la clase
		/// <c>mClaseNegocio</c>.
		/// </summary>
		/// <returns>El <c>TablaAttribute</c> de la primera clase que lo tenga.</returns>
		public TablaAttribute TablaAttributeDePropiedad(PropertyInfo p)
		{
			return TablaAttributeDePropiedad(p.DeclaringType);
		}

		public TablaAttribute TablaAttributeDePropiedad(Type propertyDeclaringType)
		{
			// RamaDeHerencia starts with the business class at index 0, so --i walks towards more
			// derived classes until it reaches one with a TablaAttribute. The business class
			// itself is always persistent (the constructor checks this), so the walk stops at
			// index 0 at the latest. The declaring type is expected to be part of the branch.
			int i = this.RamaDeHerencia.IndexOf(propertyDeclaringType);
			while (!EsPersistenteEntidad(propertyDeclaringType))
			{
				propertyDeclaringType = this.RamaDeHerencia[--i];
			}

			return TablaAttributeDeEntidad(propertyDeclaringType);
		}

		/// <summary>
		/// Devuelve las propiedades persistentes de la clase.
		/// </summary>
		public ICollection<PropertyInfo> PropiedadesPersistentes
		{
			get
			{
				CargarPropiedadesPersistentes();
				return mPropiedadesPersistentes;
			}
		}

		public ICollection<PropertyInfo> PropiedadesControlConcurrencia
		{
			get
			{
				CargarPropiedadesPersistentes();
				return mPropiedadesControlConcurrencia;
			}
		}

		public Dictionary<string, List<PropertyInfo>> CamposEstaTabla
		{
			get
			{
				CargarPropiedadesPersistentes();
				return mCamposEstaTabla;
			}
		}

		/// <summary>
		/// Devuelve el property referido al campo pasado como parámetro, que se corresponde de acuerdo
		/// a las <c>PropiedadesPersistentes</c>.
		/// </summary>
		/// <param name="campo">El nombre de la propiedad</param>
		/// <returns></returns>
		public PropertyInfo PropiedadDeCampo(string campo)
		{
			CargarPropiedadesPersistentes();

			// The column must be a column of this class's own table; otherwise the dictionary
			// lookup throws. Nullity properties are skipped, so the property that holds the value
			// is returned.
			foreach (PropertyInfo pi in this.CamposEstaTabla[campo])
			{
				CampoAttribute attrCampo = InspectorDeAtributos.CampoAttributeDeProp(pi);
				if (!(attrCampo is CampoNulidadAttribute))
				{
					return pi;
				}
			}

			return null;
		}

		public Type TipoDeCampo(string campo)
		{
			int _;
			return TipoDeCampo(campo, out _);
		}

		/// <summary>
		/// Devuelve el tipo del campo pasado como parámetro, que se corresponde de acuerdo
		/// a las <c>PropiedadesPersistentes</c>.
		/// </summary>
		/// <param name="campo">El nombre de la propiedad</param>
		/// <param name="tamanyo">El tamaño asociado al campo. Esto sólo es relevante para los campos <c>varchar</c>.</param>
		/// <returns></returns>
		public Type TipoDeCampo(string campo, out int tamanyo)
		{
			PropertyInfo pi = this.PropiedadDeCampo(campo);

			CampoAttribute attrCampo = InspectorDeAtributos.CampoAttributeDeProp(pi);

			if (attrCampo == null)
			{
				throw new ArgumentException(String.Format(Negocio.Properties.Cadenas.ErrDalInspectorCampoNoExistente, typeof(CampoAttribute).Name, mClaseNegocio.Name, campo), "campo");
			}

			CampoMapeoPersonalizadoAttribute mapAttr = attrCampo as CampoMapeoPersonalizadoAttribute;
			if (mapAttr == null)
			{
				tamanyo = attrCampo.Tamanyo;
				return pi.PropertyType;
			}
			else
			{
				// For custom mappings, the type and size come from the matching entry in
				// MultiplesCampos, not from the property.
				foreach (Campo c in mapAttr.MultiplesCampos)
				{
					if (c.Nombre == campo)
					{
						tamanyo = c.Tamanyo;
						return c.Tipo;
					}
				}

				// esto en la comprobación no ha tenido que suceder...
				throw new Exception("Hay un fallo en InspectorDeAtributos.TipoDeCampo. Contacte con su desarrollador.");
			}
		}

		public TablaAttribute TablaAttribute
		{
			get
			{
				if (mTablaAttribute == null)
				{
					mTablaAttribute = InspectorDeAtributos.TablaAttributeDeEntidad(mClaseNegocio);
				}

				return mTablaAttribute;
			}
		}

		public string Esquema
		{
			get
			{
				return this.TablaAttribute.Esquema;
			}
		}

		public string NombreCampoClave
		{
			get
			{
				// A key column named in the TablaAttribute takes precedence over any property
				// marked with CampoClaveAttribute.
				if (this.TablaAttribute.CampoClave != null)
				{
					return this.TablaAttribute.CampoClave;
				}
				else
				{
					CargarPropiedadesPersistentes();
					return mCampoClave; 
				}
			}
		}

		public PropertyInfo PropiedadClave
		{
			get
			{
				CargarPropiedadesPersistentes();
				return mPropiedadClave;
			}
		}

		public string NombreCampoDeProp(PropertyInfo p)
		{
			return InspectorDeAtributos.NombreCampoDeProp(p, mClaseNegocio);
		}

		public string NombreCampoDeProp(PropertyInfo p, bool considerarSobreescribe)
		{
			return InspectorDeAtributos.NombreCampoDeProp(p, mClaseNegocio, considerarSobreescribe);
		}

		public string NombreCampoDeProp(string nombreProp)
		{
			return InspectorDeAtributos.NombreCampoDeProp(nombreProp, mClaseNegocio);
		}

		public Type PrimerPadreConOtraTabla
		{
			get
			{
				if (mRamaDeHerencia == null)
				{
					CargarRamaDeHerencia();
				}
				return mPrimerPadreConOtraTabla;
			}
		}

		/// <summary>
		/// Este método indica las clases de la jerarquía, desde la clase de negocio hasta su antecesor más lejano.
		/// </summary>
		public IList<Type> RamaDeHerencia
		{
			get
			{
				if (mRamaDeHerencia == null)
				{
					CargarRamaDeHerencia();
				}

				return mRamaDeHerencia;
			}
		}

		private void CargarRamaDeHerencia()
		{
			mRamaDeHerencia = new List<Type>();

			Type claseActual = this.mClaseNegocio;
			mPrimerPadreConOtraTabla = null;
			// The walk stops before object, so object is never part of the branch.
			while (claseActual != typeof(object)) // iteraremos a cada padre hasta llegar a object
			{
				mRamaDeHerencia.Add(claseActual);

				// This records the most derived persistent class whose table differs from the
				// business class's own table. It stays null when every persistent class in the
				// branch shares the table.
				if (mPrimerPadreConOtraTabla == null && EsPersistenteEntidad(claseActual))
				{
					if (!object.Equals(TablaAttributeDeEntidad(claseActual), this.TablaAttribute))
					{
						mPrimerPadreConOtraTabla = claseActual;
					}
				}

				claseActual = claseActual.BaseType;
			}
		}

		/// <summary>
		/// Indica si dos propiedades son el mismo miembro
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static bool ComprobarMismaPropiedad(PropertyInfo p1, PropertyInfo p2)
		{
			// Two PropertyInfo instances obtained through different reflected types can differ as
			// objects, so identity here means the same declaring type and the same name.
			return p1.DeclaringType == p2.DeclaringType && p1.Name == p2.Name;
		}

		public PropertyInfo PropiedadSobreescritaPor(PropertyInfo pi)
		{
			CargarPropiedadesPersistentes();
			foreach (KeyValuePair<PropertyInfo, PropertyInfo> kvp in mPropiedadesSobreescriben)
			{
				if (ComprobarMismaPropiedad(kvp.Key, pi))
				{
					return kvp.Value;
				}
			}

			return null;
		}

		public PropertyInfo PropiedadSobreescribe(PropertyInfo pi)
		{
			CargarPropiedadesPersistentes();
			foreach (KeyValuePair<PropertyInfo, PropertyInfo> kvp in mPropiedadesSobreescriben)
			{
				if (ComprobarMismaPropiedad(kvp.Value, pi))
				{
					return kvp.Key;
				}
			}

			return null;
		}

		public PropertyInfo PropiedadSobreescribeUltima(PropertyInfo pi)
		{
			PropertyInfo pTemp = PropiedadSobreescribe(pi);
			// Overrides can be chained, so the loop follows them to the most derived overriding
			// property. When nothing overrides pi, pi is returned unchanged.
			while (pTemp != null)
			{
				pi = pTemp;
				pTemp = PropiedadSobreescribe(pi);
			}

			return pi;
		}

		public PropertyInfo PropiedadPersistenteSobreescritaDe(PropertyInfo pi)
		{
			PropertyInfo pTemp = PropiedadSobreescritaPor(pi);

			// This follows the overrides downwards to the base property that actually carries the
			// mapping.
			while (pTemp != null)
			{
				pi = pTemp;
				pTemp = PropiedadSobreescritaPor(pi);
			}

			return pi;
		}

		public static string NombrePropiedadSobreescritaPor(PropertyInfo pi)
		{
			SobreescribeAttribute attrSobr = (SobreescribeAttribute)ObtenerAtributo(pi, typeof(SobreescribeAttribute));
			if (attrSobr != null)
			{
				// An empty or null NombrePropiedad means the overridden property has the same
				// name.
				return (String.IsNullOrEmpty(attrSobr.NombrePropiedad)) ? pi.Name : attrSobr.NombrePropiedad;
			}

			return null;
		}

		public static PropertyInfo StaticPropiedadPersistenteSobreescritaDe(PropertyInfo pi)
		{
			string nombreProp = NombrePropiedadSobreescritaPor(pi);
			// This is the static counterpart of the method above: it reads SobreescribeAttribute
			// directly and does not use an inspector's loaded map.
			while (nombreProp != null)
			{
				pi = ObtenerPropiedad(pi.DeclaringType.BaseType, nombreProp);

				nombreProp = NombrePropiedadSobreescritaPor(pi);
			}

			return pi;
		}

		// cache para reutilizar las instancias de los inspectores.
		static Dictionary<Type, InspectorDeAtributos> mCache = new Dictionary<Type, InspectorDeAtributos>();
	}
}
