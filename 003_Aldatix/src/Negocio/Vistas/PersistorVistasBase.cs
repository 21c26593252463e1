using System.Collections.Generic;

namespace Aldatix.Negocio.Vistas
{
    /// <summary> 
    /// Gestiona la recuperación de vistas del modelo desde su fuente de datos.
    /// </summary>
    public abstract class PersistorVistasBase
    {
        /// <summary>
        /// Process-wide persistor, shared static state with no synchronization. It is assigned from
        /// outside this class.
        /// </summary>
        public static PersistorVistasBase Actual;

        /// <summary>
        /// Loading and deleting are internal-only; saving, checking existence and listing are
        /// public.
        /// </summary>
        protected internal abstract Vista Cargar(string nombreVista);
        public abstract void Guardar(Vista vista);
        protected internal abstract void Eliminar(string nombre);
        public abstract bool Existe(string nombre);
        public abstract List<string> ObtenerVistas();
    }
}
