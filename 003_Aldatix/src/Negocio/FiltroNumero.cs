/*
 * Holds a numeric comparison on a named property: one or two double bounds plus an operator from
 * FiltroSimple, limited to the operators up to Entre. Every constructor chains into the one taking
 * a name and both bounds, so all of them pass the same operator check. EvaluarValor converts the
 * candidate value to double and applies the operator. ToString gives a readable form,
 * FormatearValor gives the bounds as text, and Clone rebuilds an equivalent filter.
 */
using System;
using System.Text;
using System.ComponentModel;
using Aldatix.Negocio.Properties;

namespace Aldatix.Negocio
{
    /// <summary>
    /// Un filtro numérico.
    /// </summary>
    public class FiltroNumero : FiltroSimple
    {
        #region Atributos

        private double mValor;
        /// <summary>
        /// Upper bound, read only by the Entre operator; constructors without a second value set it
        /// to 0.
        /// </summary>
        private double mValor2;

        #endregion

        #region Constructores

        public FiltroNumero(PropertyDescriptor pd, double vValor)
            : this(pd, TipoOperador.Igual, vValor)
        {
        }

        /// <summary>
        /// The int value widens to double when passed to the three-argument constructor.
        /// </summary>
        public FiltroNumero(string vProp, int vValor)
            : this(vProp, TipoOperador.Igual, vValor)
        {
        }

        public FiltroNumero(PropertyDescriptor pd, TipoOperador vOper, double vValor)
            : this(pd, vOper, vValor, 0)
        {
        }

        public FiltroNumero(string vProp, TipoOperador vOper, double vValor)
            : this(vProp, vOper, vValor, 0)
        {
        }

        /// <summary>
        /// Only pd.Name is passed on, so a null pd fails here with NullReferenceException.
        /// </summary>
        public FiltroNumero(PropertyDescriptor pd, TipoOperador vOper, double vValor, double vValor2)
            : this(pd.Name, vOper, vValor, vValor2)
        {
        }

        public FiltroNumero(string vProp, TipoOperador vOper, double vValor, double vValor2)
            : base(vProp, vOper)
        {
            mValor = vValor;
            mValor2 = vValor2;
            // Operators after Entre are rejected, so only the lower part of TipoOperador is valid
            // for numbers. The fields are assigned before the check, but the exception discards
            // the object.
            if ((int)vOper > (int)TipoOperador.Entre)
            {
                throw new ArgumentOutOfRangeException("vOper", Cadenas.ErrFiltroNumeroOpNoValido);
            }
        }

        #endregion

        #region Propiedades

        public double Valor
        {
            get { return mValor; }
            set { mValor = value; }
        }

        public double Valor2
        {
            get { return mValor2; }
            set { mValor2 = value; }
        }

        #endregion

        #region Métodos propios

        public override object Clone()
        {
            FiltroNumero f = new FiltroNumero(NombrePropiedad, Operador, Valor, Valor2);
            // The constructor used to rebuild the filter receives only the property name, so the
            // descriptor is copied separately to keep the clone equivalent.
            f.PropertyDescriptor = this.PropertyDescriptor;
            return f;
        }

        public override bool EvaluarValor(object valor)
        {
            double val = Convert.ToDouble(valor);
            switch (Operador)
            {
                case TipoOperador.Igual:
                    return val == Valor;
                case TipoOperador.Distinto:
                    return val != Valor;
                case TipoOperador.Mayor:
                    return val > Valor;
                case TipoOperador.MayorIgual:
                    return val >= Valor;
                case TipoOperador.Menor:
                    return val < Valor;
                case TipoOperador.MenorIgual:
                    return val <= Valor;
                case TipoOperador.Entre:
                    // Both ends are inclusive: with Valor 5 and Valor2 10, the values 5 and 10
                    // match and 10.5 does not; if Valor is greater than Valor2, nothing matches.
                    return (val >= Valor) && (val <= Valor2);
                default:
                    return false;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The numbers are formatted with the current culture, so 2.5 may appear as 2,5.
            sb.Append(NombrePropiedad).Append(' ').Append(OperadorToString(Operador)).Append(' ').Append(Valor);
            if (Operador == TipoOperador.Entre)
            {
                sb.Append(" y ").Append(Valor2);
            }
            return sb.ToString();
        }

        /// <summary>
        /// For Entre with 5 and 10 the result is "5;10"; for any other operator it is only Valor,
        /// such as "5".
        /// </summary>
        public override string FormatearValor()
        {
            // A range gives both values, joined by ';'.
            return Operador == TipoOperador.Entre ? Valor + ";" + Valor2 : Valor.ToString();
        }

        #endregion
    }
}
