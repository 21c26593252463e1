using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Aldatix.Negocio
{
    /// <summary>
    /// Permite acceder a las propiedades internas de la propiedad de una clase. Ejad la clase A tiene la propiedad "B" que tiene la propiedad "Cadena" de tipo string; no la clase A no tiene una propiedad "Cadena" de tipo string.
    /// </summary>
    public class PropertyDescriptorInterior : PropertyDescriptor
    {
        #region Atributos

        private PropertyDescriptor mpdPuntero;
        private PropertyDescriptor mpdInterno;
        private string mTituloColumnaForzado;

		#endregion // Atributos

        #region Constructores

        /// <summary>
        /// Concatena los dos PropertyDescriptor formando uno nuevo.Ej. si el tOrigen tiene la propiedad "B" de la clase A y la propiedad "Cadena" de la clase B, se puede crear el PropertyDescriptor "B.Cadena" para la clase A.
        /// </summary>
        /// <param name="pdPuntero"></param>
        /// <param name="pdInterno"></param>
        public PropertyDescriptorInterior(PropertyDescriptor pdPuntero, PropertyDescriptor pdInterno)
            : this(pdPuntero, pdInterno, null) { }
        /// <summary>
        /// Concatena los dos PropertyDescriptor formando uno nuevo.Ej. si el tOrigen tiene la propiedad "B" de la clase A y la propiedad "Cadena" de la clase B, se puede crear el PropertyDescriptor "B.Cadena" para la clase A.
        /// </summary>
        /// <param name="pdPuntero"></param>
        /// <param name="pdInterno"></param>
        /// <param name="atributos"></param>
        public PropertyDescriptorInterior(PropertyDescriptor pdPuntero, PropertyDescriptor pdInterno, Attribute[] atributos)
            : this(pdPuntero, pdInterno, atributos, null) { }
        /// <summary>
        /// Concatena los dos PropertyDescriptor formando uno nuevo.Ej. si el tOrigen tiene la propiedad "B" de la clase A y la propiedad "Cadena" de la clase B, se puede crear el PropertyDescriptor "B.Cadena" para la clase A.
        /// </summary>
        /// <param name="pdPuntero"></param>
        /// <param name="pdInterno"></param>
        /// <param name="atributos"></param>
        public PropertyDescriptorInterior(PropertyDescriptor pdPuntero, PropertyDescriptor pdInterno, Attribute[] atributos, string tituloColumna)
            : base(pdPuntero.Name + "." + pdInterno.Name, null)
        {
            // The base constructor has already read pdPuntero.Name and pdInterno.Name to build the
            // name, so the name is always "Puntero.Interno", e.g. "B.Cadena".
            if (pdPuntero == null)
                throw new ArgumentNullException("pdPuntero");
            if (pdInterno == null)
                throw new ArgumentNullException("pdInterno");

            // Garantizar que sólo se anidan hasta dos niveles.
            PropertyDescriptorInterior pdPunteroMiPD = pdPuntero as PropertyDescriptorInterior;
            // This flattens the chain so that Puntero is never a PropertyDescriptorInterior and
            // all nesting lives in Interno. For example, a Puntero "A.B" with Interno "C" becomes
            // Puntero "A" with Interno "B.C", and GetValue then walks A, B, C in that order.
            while (pdPunteroMiPD != null)
            {
                pdInterno = new PropertyDescriptorInterior(pdPunteroMiPD.Interno, pdInterno);
                pdPuntero = pdPunteroMiPD.Puntero;
                pdPunteroMiPD = pdPuntero as PropertyDescriptorInterior;
            }

            mpdPuntero = pdPuntero;
            mpdInterno = pdInterno;
            // With no attributes given, the inner property's attributes are copied into a new
            // array. The DisplayName change below then works on that copy and leaves pdInterno's
            // own collection alone.
            if (atributos == null)
            {
                atributos = new Attribute[pdInterno.Attributes.Count];
                pdInterno.Attributes.CopyTo(atributos, 0);
            }
            // A given title always wins: an existing DisplayNameAttribute is replaced, or one is
            // appended if there is none. When the caller passed the array, the replacement is
            // written into that same array.
            if (tituloColumna != null)
            {
                mTituloColumnaForzado = tituloColumna;
                int i;
                int idx = -1;
                bool requiereCopia = false;
                for (i = 0; i < atributos.Length; i++)
                {
                    DisplayNameAttribute dn = atributos[i] as DisplayNameAttribute;
                    if (dn != null)
                    {
                        idx = i;
                        // Only the first DisplayNameAttribute is looked at. The slot is rewritten
                        // only when its text differs from the forced title.
                        requiereCopia = dn.DisplayName != tituloColumna;
                        break;
                    }
                }
                if (idx == -1)
                {
                    // The array grows by one so the existing attributes keep their order and the
                    // title goes last.
                    Attribute[] aAux = new Attribute[atributos.Length + 1];
                    atributos.CopyTo(aAux, 0);
                    aAux[atributos.Length] = new DisplayNameAttribute(tituloColumna);
                    atributos = aAux;
                }
                else if (requiereCopia)
                {
                    atributos[idx] = new DisplayNameAttribute(tituloColumna);
                }
            }
            AttributeArray = atributos;
        }

        /// <summary>
        /// Crea un nuevo PropertyDescriptor para el nombre de la propiedad indicada y del tipo de la propertyDescriptor puntero. Si el título de columna no está indicado por atributo, se establece el nombre de la propiedad como título. Si se indica un título de columna, éste siempre se forza.
        /// </summary>
        /// <param name="pdPuntero"></param>
        /// <param name="npInterno"></param>
        /// <param name="atributos"></param>
        /// <param name="tituloColumna">Si no es nulo, se utiliza éste para el título de columna, ignorándose el indicado en el atributo. El atributo se crea si no existe y se sobreescribe si existe.</param>
		public PropertyDescriptorInterior(PropertyDescriptor pdPuntero, string npInterno)
			: this(pdPuntero, npInterno, null) { }

		/// <summary>
		/// Crea un nuevo PropertyDescriptor para el nombre de la propiedad indicada y del tipo de la propertyDescriptor puntero. Si el título de columna no está indicado por atributo, se establece el nombre de la propiedad como título. Si se indica un título de columna, éste siempre se forza.
		/// </summary>
		/// <param name="pdPuntero"></param>
		/// <param name="npInterno"></param>
		/// <param name="atributos"></param>
		/// <param name="tituloColumna">Si no es nulo, se utiliza éste para el título de columna, ignorándose el indicado en el atributo. El atributo se crea si no existe y se sobreescribe si existe.</param>
		public PropertyDescriptorInterior(PropertyDescriptor pdPuntero, string npInterno, Attribute[] atributos)
			: this(pdPuntero, npInterno, atributos, null) { }

        /// <summary>
        /// Crea un nuevo PropertyDescriptor para el nombre de la propiedad indicada y del tipo de la propertyDescriptor puntero. Si el título de columna no está indicado por atributo, se establece el nombre de la propiedad como título. Si se indica un título de columna, éste siempre se forza.
        /// </summary>
        /// <param name="pdPuntero"></param>
        /// <param name="npInterno"></param>
        /// <param name="atributos"></param>
        /// <param name="tituloColumna">Si no es nulo, se utiliza éste para el título de columna, ignorándose el indicado en el atributo. El atributo se crea si no existe y se sobreescribe si existe.</param>
        public PropertyDescriptorInterior(PropertyDescriptor pdPuntero, string npInterno, Attribute[] atributos, string tituloColumna)
            : this(pdPuntero, ObtenerPropertyDescriptor(pdPuntero.PropertyType, npInterno), atributos, tituloColumna) { }

		#endregion // Constructores

        #region Propiedades

        public PropertyDescriptor Puntero
        {
            get
            {
                return mpdPuntero;
            }
        }

        public PropertyDescriptor Interno
        {
            get
            {
                return mpdInterno;
            }
        }

        #endregion // Propiedades

        #region Métodos

        /// <summary>
        /// Como rutaProp@ usa la sintaxis de la representación de ruta a partir propiedades.
        /// </summary>
        /// <param name="tOrigen"></param>
        /// <param name="rutaProp"></param>
        /// <returns></returns>
        public static PropertyDescriptor GenerarPropertyDescriptorDesdeRuta(Type tipo, String rutaProp)
        {
            // Each dotted segment becomes one level of nesting. For example, "B.C.Cadena" gives B
            // -> (C -> Cadena).
            string[] ruta = rutaProp.Split('.');
            if (ruta.Length == 0)
                return null;
            return GenerarPropertyDescriptorDesdeRutaRecursivo(tipo, ruta, 0);
        }

        private static PropertyDescriptor GenerarPropertyDescriptorDesdeRutaRecursivo(Type tipoInicial, string[] ruta, int posicion)
        {
            // Only browsable properties are searched, so a segment that names a non-browsable
            // property throws below just as a missing one does.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(tipoInicial, new Attribute[] { new BrowsableAttribute(true) });
			PropertyDescriptor pdCampo = props.Find(ruta[posicion], false);
			if (pdCampo == null)
				throw new InvalidOperationException(string.Format("No se encuentra la propiedad {0} en el tipo {1}.", ruta[posicion], tipoInicial.Name));
			// The last segment is returned as a plain descriptor. Every earlier segment wraps the
			// result of the next level.
			if (posicion == ruta.Length - 1)
                return pdCampo;
            return new PropertyDescriptorInterior(pdCampo, GenerarPropertyDescriptorDesdeRutaRecursivo(pdCampo.PropertyType, ruta, posicion + 1));
        }

        public static PropertyDescriptorCollection ObtenerPropertyDescriptorCollection(Type tipo)
        {
            return TypeDescriptor.GetProperties(tipo, new Attribute[] { new BrowsableAttribute(true) });
        }

        /// <summary>
        /// Each browsable child of pd is exposed as "pd.Child", so a grid can show a related
        /// object's columns directly.
        /// </summary>
        public static PropertyDescriptorCollection ObtenerPropertyDescriptorCollection(PropertyDescriptor pd)
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor pdInterno in pd.GetChildProperties(new Attribute[] { new BrowsableAttribute(true) }))
            {
                pdc.Add(new PropertyDescriptorInterior(pd, pdInterno));
            }
            return pdc;
        }

        /// <summary>
        /// This returns null when the type has no property of that name, and the nesting
        /// constructor then fails on the null.
        /// </summary>
        public static PropertyDescriptor ObtenerPropertyDescriptor(Type tipo, string nombreProp)
        {
            return TypeDescriptor.GetProperties(tipo)[nombreProp];
        }

        public PropertyDescriptorInterior Profundizar(string npDestino)
        {
            return Profundizar(npDestino, null);
        }

        public PropertyDescriptorInterior Profundizar(string npDestino, string tituloColumna)
        {
            return Profundizar(ObtenerPropertyDescriptor(mpdInterno.PropertyType, npDestino), tituloColumna);
        }

        public PropertyDescriptorInterior Profundizar(PropertyDescriptor pdDestino)
        {
            return Profundizar(pdDestino, null);
        }

        /// <summary>
        /// If Interno is itself nested, the call recurses down, so the new property is always
        /// appended at the deepest level. For example, "A.B" extended with "C" gives "A.B.C".
        /// </summary>
        public PropertyDescriptorInterior Profundizar(PropertyDescriptor pdDestino, string tituloColumna)
		{
            PropertyDescriptorInterior miPD = Interno as PropertyDescriptorInterior;
            if (miPD != null)
                return new PropertyDescriptorInterior(mpdPuntero, miPD.Profundizar(pdDestino, tituloColumna));

            Attribute[] atributos = new Attribute[pdDestino.Attributes.Count];
            pdDestino.Attributes.CopyTo(atributos, 0);
			// With no explicit title, the title forced on this descriptor is carried over to the
			// deeper one.
			if (tituloColumna == null)
				tituloColumna = mTituloColumnaForzado;
            // The destination's attribute copy is used both for the inner pair and for the result,
            // so the forced title is applied to that same array.
            return new PropertyDescriptorInterior(mpdPuntero, new PropertyDescriptorInterior(mpdInterno, pdDestino, atributos), atributos, tituloColumna);
        }

        #endregion // Métodos

        #region Visión en mi Puntero

        /// <summary>
        /// When the intermediate object is null, the nested value counts as absent: there is
        /// nothing to reset, GetValue returns null, SetValue and ResetValue do nothing, and nothing
        /// is serialized.
        /// </summary>
        public override bool CanResetValue(object component)
        {
            object mp = mpdPuntero.GetValue(component);
            if (mp == null)
                return false;
            return mpdInterno.CanResetValue(mp);
        }

        /// <summary>
        /// The component is the outer object, because the path always starts at Puntero.
        /// </summary>
        public override Type ComponentType
        {
            get { return mpdPuntero.ComponentType; }
        }

        public override object GetValue(object component)
        {
            object mp = mpdPuntero.GetValue(component);
            if (mp == null)
                return null;
            return mpdInterno.GetValue(mp);
        }

        /// <summary>
        /// Read-only status and type come only from the last property in the chain.
        /// </summary>
        public override bool IsReadOnly
        {
            get { return mpdInterno.IsReadOnly; }
        }

        public override Type PropertyType
        {
            get { return mpdInterno.PropertyType; }
        }

        public override void ResetValue(object component)
        {
            object mp = mpdPuntero.GetValue(component);
            if (mp != null)
                mpdInterno.ResetValue(mp);
        }

        public override void SetValue(object component, object value)
        {
            object mp = mpdPuntero.GetValue(component);
            if (mp != null)
                mpdInterno.SetValue(mp, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            object mp = mpdPuntero.GetValue(component);
            if (mp == null)
                return false;
            return mpdInterno.ShouldSerializeValue(mp);
        }

		#endregion // Visión en mi Puntero

		public override string ToString()
		{
			return Name;
		}
    }
}
