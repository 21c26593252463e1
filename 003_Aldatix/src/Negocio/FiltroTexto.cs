using Aldatix;
using Aldatix.Negocio.Properties;
using System.Text;
using System.ComponentModel;
using System;
using System.Text.RegularExpressions;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Filtro que se basa en datos de tipo texto (objetos de tipo <see cref="T:String"/>).
	/// </summary>
	public class FiltroTexto : FiltroSimple
	{
		private string mValor;
		private string mValor2;

		/// <summary>
		/// Crea una nueva instancia de la clase.
		/// </summary>
		/// <param name="pd">PropertyDescriptor que describe la propiedad a la que se aplica este filtro.</param>
		/// <param name="vOper">Operador. Debe estar comprendido entre Igual y Entre. Los demás causan excepción.</param>
		/// <param name="vValor">Valor de texto a probar.</param>
		public FiltroTexto(PropertyDescriptor pd, TipoOperador vOper, string vValor)
			: this(pd, vOper, vValor, null)
		{
		}

		/// <summary>
		/// Crea una nueva instancia de la clase.
		/// </summary>
		/// <param name="vProp">Nombre de la propiedad a la que se aplica este filtro.</param>
		/// <param name="vOper">Operador. Debe estar comprendido entre Igual y Entre. Los demás causan excepción.</param>
		/// <param name="vValor">Valor de texto a probar.</param>
		public FiltroTexto(string vProp, TipoOperador vOper, string vValor)
			: this(vProp, vOper, vValor, null)
		{
		}

		/// <summary>
		/// Crea una nueva instancia de la clase.
		/// </summary>
		/// <param name="pd">PropertyDescriptor que describe la propiedad a la que se aplica este filtro.</param>
		/// <param name="vOper">Operador. Debe estar comprendido entre Igual y Entre. Los demás causan excepción.</param>
		/// <param name="vValor">Valor de texto inicial a probar.</param>
		/// <param name="vValor2">Valor de texto final a probar.</param>
		public FiltroTexto(PropertyDescriptor pd, TipoOperador vOper, string vValor, string vValor2)
			: this(pd.Name, vOper, vValor, vValor2)
		{
			PropertyDescriptor = pd;
		}

		/// <summary>
		/// Crea una nueva instancia de la clase.
		/// </summary>
		/// <param name="vProp">Nombre de la propiedad a la que se aplica este filtro.</param>
		/// <param name="vOper">Operador. Debe estar comprendido entre Igual y Entre. Los demás causan excepción.</param>
		/// <param name="vValor">Valor de texto inicial a probar.</param>
		/// <param name="vValor2">Valor de texto final a probar.</param>
		public FiltroTexto(string vProp, TipoOperador vOper, string vValor, string vValor2)
			: base(vProp, vOper)
		{
			mValor = vValor;
			mValor2 = vValor2;
			// The check relies on the enum order: every operator declared after Entre is rejected.
			// The values are stored before this check.
			if ((int)vOper > (int)TipoOperador.Entre)
			{
				throw new ArgumentOutOfRangeException("vOper", Cadenas.ErrFiltroTextoOpNoValido);
			}
		}

		/// <summary>
		/// Obtiene o modifica el valor de texto a probar.
		/// </summary>
		public string Valor
		{
			get { return mValor; }
			set
			{
				mValor = value;
				// Clears the cached LIKE pattern so it is rebuilt from the new value; Valor2 has
				// no cached state.
				mRegexDeLike = null;
			}
		}

		/// <summary>
		/// Obtiene o modifica el valor de texto final a probar.
		/// </summary>
		public string Valor2
		{
			get { return mValor2; }
			set { mValor2 = value; }
		}


		/// <summary>
		/// Devuelve una copia exacta de este objeto.
		/// </summary>
		public override object Clone()
		{
			FiltroTexto cln = new FiltroTexto(NombrePropiedad, Operador, Valor, Valor2);
			cln.PropertyDescriptor = PropertyDescriptor;
			return cln;
		}


		/// <summary>
		/// Evalúa el valor proporcionado de acuerdo con los parámetros de este filtro.
		/// </summary>
		/// <param name="valor">Valor de la propiedad a evaluar.</param>
		/// <returns><see langword="true"/> si el filtro acepta este valor, <see langword="false"/> de lo contrario.</returns>
		public override bool EvaluarValor(object valor)
		{
			// A cast rather than as: a non-string value throws InvalidCastException, while null is
			// allowed.
			string valorStr = (string)valor;
			switch (Operador)
			{
				case TipoOperador.Igual:
					return valorStr == Valor;
				case TipoOperador.Distinto:
					return valorStr != Valor;
				case TipoOperador.Como:
					// A null value never matches Como and always matches NoComo.
					return valorStr != null && RegexDeLike.IsMatch(valorStr);
				case TipoOperador.NoComo:
					return valorStr == null || !RegexDeLike.IsMatch(valorStr);
				case TipoOperador.Entre:
					return valorStr != null && string.CompareOrdinal(valorStr, Valor) >= 0 && string.CompareOrdinal(valorStr, Valor2) <= 0;
					// No estoy de acuerdo con evaluar si es mayor que el Valor, cadenas tipo LIKE 'ZZZ%'
					// recogerían cosas sin final. Si el usuario se pasa por esperar una cadena más pequeña,
					// el problema es que se arrastra. No vamos a consumir más recursos.
			}

			// Any other operator that passes the constructor check reaches this line and
			// rejects every value.
			return false; // Cualquier otro operador no es válido, no lo acepta.
		} // EvaluarValor.


		private Regex mRegexDeLike;

		private Regex RegexDeLike
		{
			get
			{
				// Built lazily on first use and kept until Valor changes. If Valor is null this
				// returns null, and Como or NoComo would then throw on IsMatch.
				if (mRegexDeLike == null && Valor != null)
				{
					// Only % becomes .*, and the pattern is anchored at both ends; for example
					// "AB%" matches "ABC" but not "XABC". Other characters in Valor match
					// themselves, and the match is case sensitive.
					mRegexDeLike = new Regex("^" + Regex.Escape(Valor).Replace("%", ".*") + @"\z");
				}

				return mRegexDeLike;
			}
		}


		/// <summary>
		/// Device una cadena representando el contenido de este filtro en notación similar
		/// al SQL, para mostrarlo al usuario y que pueda comprenderlo más fácilmente.
		/// </summary>
		/// <returns>Devuelve una cadena representando el contenido de este filtro.</returns>
		public override string ToString()
		{
			StringBuilder str = new StringBuilder();

			// For example Nombre, Como and "A%" give Nombre, then the operator text, then (A%);
			// only Entre adds the second value.
			str.Append(NombrePropiedad).Append(' ').Append(OperadorToString(Operador)).Append(" (").Append(Valor).Append(')');
			if(Operador == TipoOperador.Entre)
			{
				str.Append(" y (").Append(Valor2).Append(')');
			}

			return str.ToString();
		}


		/// <summary>
		/// Formatea el valor de este filtro para que sea legible a usuario.
		/// </summary>
		/// <returns>Cadena que representa en formato amigable el valor.</returns>
		public override string FormatearValor()
		{
			return Valor;
		}
	}
}
