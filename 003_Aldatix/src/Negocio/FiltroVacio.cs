using System.Text;
using System.ComponentModel;

namespace Aldatix.Negocio
{
    /// <summary>
    /// Filtro comprobando si el campo está vacío (existe en la entidad)
    /// </summary>
    public class FiltroVacio : FiltroSimple
    {
        /// <summary>
        /// true means the filter passes null values; false means it passes non-null values.
        /// </summary>
        bool mEstaVacio;

        public FiltroVacio(string prop, bool estaVacio) : base(prop, TipoOperador.Igual)
        {
            this.EstaVacio = estaVacio;
        }

        public FiltroVacio(PropertyDescriptor pd, bool estaVacio) : this(pd.Name, estaVacio)
        {
            this.PropertyDescriptor = pd;
        }

        /// <summary>
        /// Tomará el valor true si puede ser nulo, es decir, si no está vacío
        /// </summary>
        public bool EstaVacio
        {
            get { return mEstaVacio; }
            set { mEstaVacio = value; }
        }

        public override object Clone()
        {
            // The descriptor is copied too, so the clone does not have to resolve it again from
            // the entity type.
            FiltroVacio fv = new FiltroVacio(NombrePropiedad, EstaVacio);
            fv.PropertyDescriptor = PropertyDescriptor;
            return fv;
        }

        public override bool EvaluarValor(object valor)
        {
            // Only null counts as empty; an empty string or zero is treated as a present value.
            if (EstaVacio) // si el valor debe estar vacio, el valor es correcto si es nulo
                return valor == null;
            else // si el valor no debe estar vacío, la validación es correcta si el valor no es nulo
                return valor != null;
        }

        public override string ToString()
        {
            StringBuilder cond = new StringBuilder();
            // Appending null adds nothing, e.g. EstaVacio true gives "Campo esta vacío" and false
            // gives "Campo no esta vacío".
            cond.Append(NombrePropiedad).Append(EstaVacio ? null : " no").Append(" esta vacío");
            return cond.ToString();
        }

        public override string FormatearValor()
        {
            return EstaVacio.ToString();
        }
    }
}
