using System;
using System.ComponentModel;
using System.Reflection;

namespace Aldatix.Negocio
{
    /// <summary>
    /// Representa un filtro que se aplica a un solo campo.
    /// </summary>
    public abstract class FiltroSimple : IFiltro, ICloneable
    {
        /// <summary>
        /// Members start at 1, so the zero value of an uninitialized field is not a defined
        /// operator and OperadorToString returns an empty string for it.
        /// </summary>
        public enum TipoOperador
        {
            /// <summary>
            /// Igual
            /// </summary>
            Igual = 1,
            /// <summary>
            /// Distinto
            /// </summary>
            Distinto,
            /// <summary>
            /// Como
            /// </summary>
            Como,
            /// <summary>
            /// No Como
            /// </summary>
            NoComo,
            /// <summary>
            /// Mayor que
            /// </summary>
            Mayor,
            /// <summary>
            /// Mayor o igual que
            /// </summary>
            MayorIgual,
            /// <summary>
            /// Menor que
            /// </summary>
            Menor,
            /// <summary>
            /// Menor o igual que
            /// </summary>
            MenorIgual,
            /// <summary>
            /// Entre
            /// </summary>
            Entre,
            /// <summary>
            /// Año
            /// </summary>
            Anyo,
            /// <summary>
            /// Mes
            /// </summary>
            Mes,
            /// <summary>
            /// Trimestre
            /// </summary>
            Trimestre,
            /// <summary>
            /// Quincena
            /// </summary>
            Quincena,
            /// <summary>
            /// Semana
            /// </summary>
            Semana
        }


        TipoOperador mOperador = TipoOperador.Igual;
        string mNombrePropiedad;
        PropertyDescriptor mPropertyDescriptor = null;

        /// <summary>
        /// Representa al operador en forma de cadena.
        /// </summary>
        /// <param name="op">Enumerado con el operador</param>
        /// <returns>Cadena representando el operador</returns>
        public static string OperadorToString(TipoOperador op)
        {
            // Operators outside the enum fall to the default branch and yield an empty string
            // rather than an exception.
            switch (op)
            {
                case TipoOperador.Igual: return "=";
                case TipoOperador.Distinto: return "!=";
                case TipoOperador.Como: return "%";
                case TipoOperador.NoComo: return "!%";
                case TipoOperador.Mayor: return ">";
                case TipoOperador.MayorIgual: return ">=";
                case TipoOperador.Menor: return "<";
                case TipoOperador.MenorIgual: return "<=";
                case TipoOperador.Entre: return "entre";
                case TipoOperador.Anyo: return "año";
                case TipoOperador.Mes: return "mes";
                case TipoOperador.Trimestre: return "trimestre";
                case TipoOperador.Quincena: return "quincena";
                case TipoOperador.Semana: return "semana";
                default: return "";
            }
        }

        /// <summary>
        /// The name is copied from the descriptor first, so NombrePropiedad and PropertyDescriptor
        /// always agree when built this way; a null pd throws before the base constructor runs.
        /// </summary>
        protected FiltroSimple(PropertyDescriptor pd, TipoOperador vOper) : this(pd.Name, vOper)
        {
            this.PropertyDescriptor = pd;
        }

        protected FiltroSimple(string vProp, TipoOperador vOper)
        {
            this.Operador = vOper;
            this.NombrePropiedad = vProp;
        }         

        /// <summary>
        /// Operador utilizado en la consulta.
        /// </summary>
        public TipoOperador Operador
        {
            get { return mOperador; }
            set { mOperador = value; }
        }


      
        /// <summary>
        /// Nombre de la propiedad a la que afecta el operador.
        /// </summary>
        public string NombrePropiedad
        {
            get { return mNombrePropiedad; }
            set { mNombrePropiedad = value; }
        }

        /// <summary>
        /// Propiedad del descriptor que se utiliza para acceder
        /// al valor en comparación con el filtro
        /// </summary>
        public PropertyDescriptor PropertyDescriptor
        {
            get { return mPropertyDescriptor; }
            protected set { mPropertyDescriptor = value; }
        }

        /// <summary>
        /// Obtener un filtro a partir de una propiedad y su valor
        /// </summary>
        /// <param name="p">Propiedad del filtro</param>
        /// <param name="valor">Valor del filtro</param>
        /// <returns>Filtro</returns>
        public static IFiltro GetFiltro(PropertyInfo p, object valor)
        {
            // Checks run in order: a null value wins over the property type, so any property with
            // a null value becomes an "is empty" filter.
            if (p == null)
                throw new ArgumentNullException("p");
            if (valor == null)
                return new FiltroVacio(p.Name, true);
            if (p.PropertyType == typeof(bool))
                return new FiltroSiNo(p.Name, (bool)valor);
            // The boxed value must be exactly an int; unboxing straight to double would throw,
            // hence the double cast.
            if (p.PropertyType == typeof(int))
                return new FiltroNumero(p.Name, TipoOperador.Igual, (int)valor);
            if (p.PropertyType == typeof(DateTime))
                return new FiltroFecha(p.Name, TipoOperador.Igual, (DateTime)valor);
            // Enums are unboxed as int, so an enum whose underlying type is not int throws an
            // InvalidCastException here.
            if (p.PropertyType.IsEnum)
                return new FiltroNumero(p.Name, TipoOperador.Igual, (int)valor);
            // Only strict subclasses of ESinClaveBase match; a property declared as ESinClaveBase
            // itself falls through to the text filter.
            if (p.PropertyType.IsSubclassOf(typeof(ESinClaveBase)))
                return new FiltroEntidad(p.Name, TipoOperador.Igual, valor as ESinClaveBase);
            // Any other type is compared as text through ToString, e.g. a decimal 3.5 becomes the
            // string form for the current culture.
            return new FiltroTexto(p.Name, TipoOperador.Igual, valor.ToString());
        }

        public abstract string FormatearValor();

        public abstract object Clone();

        /// <summary>
        /// Evalúa el filtro utilizando la entidad indicada. Si el descriptor de propiedad no
        /// está definido, se calcula primero con la propiedad indicada en NombrePropiedad.
        /// </summary>
        /// <param name="entidad">Entidad sobre la que evaluar el filtro</param>
        /// <returns>true si la entidad supera la condición del filtro</returns>
        public bool EvaluarEntidad(ESinClaveBase entidad)
        {
            // The descriptor is resolved lazily from the runtime type of the first entity and then
            // kept, so later entities of a different type reuse it.
            if (PropertyDescriptor == null)
                ExtraerPropertyDescriptorDeTipo(entidad.GetType());
            // If no property with that name exists, the lookup yields null and GetValue throws
            // NullReferenceException; a null entity throws as well.
            return EvaluarValor(PropertyDescriptor.GetValue(entidad));
        }

        /// <summary>
        /// Evalúa el filtro utilizando el valor indicado.
        /// </summary>
        /// <param name="valor">Valor sobre el que evaluar el filtro</param>
        /// <returns>true si el valor supera la condición del filtro</returns>
        public abstract bool EvaluarValor(object valor);

        /// <summary>
        /// Overwrites the field directly because the setter is only accessible to derived types in
        /// this hierarchy.
        /// </summary>
        private void ExtraerPropertyDescriptorDeTipo(Type type)
        {
            this.mPropertyDescriptor = TypeDescriptor.GetProperties(type)[NombrePropiedad];            
        }
    }
}
