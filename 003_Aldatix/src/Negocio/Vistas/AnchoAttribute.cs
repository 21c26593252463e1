using System;

namespace Aldatix.Negocio.Vistas {
    /// <summary>
    /// Describe el ancho mínimo, deseado y máximo de una propiedad utilizada
    /// como columna en una vista.
    /// </summary>
    public class AnchoAttribute : Attribute {
        #region Variables Globales        
        private int mMinimo;
        private int mDeseado;
        private int mMaximo;
        #endregion

        /// <summary>
        /// Constructor básico para marcar una propiedad con su ancho deseable 
        /// pudiendo ajustarse arbitrariamente hacia delante o hacia atrás.
        /// </summary>
        /// <param name="deseado"></param>
        public AnchoAttribute(int deseado) {
            // Only the desired width is set here. Minimo and Maximo stay 0 unless they are
            // assigned as named arguments.
            Deseado = deseado;
        }
        #region Propiedades        
        /// <summary>
        /// Ancho mínimo.
        /// </summary>
        public int Minimo {
            get { return mMinimo; }
            set { mMinimo = value; }
        }

        /// <summary>
        /// Ancho deseado.
        /// </summary>
        public int Deseado {
            get { return mDeseado; }
            set { mDeseado = value; }
        }

        /// <summary>
        /// Ancho máximo.
        /// </summary>
        public int Maximo{
            get { return mMaximo; }
            set { mMaximo = value; }
        } 
        #endregion
    }
}
