using System;

namespace Aldatix.Negocio
{
    /// <summary>
    /// Clase base para mostrar el progreso de los trabajos registrados en la Bitacora
    /// </summary>
    public abstract class VisualizadorDeProgresoBase : IDisposable
    {
        /// <summary>
        /// The display that was active before this one, restored on Dispose so displays can nest.
        /// </summary>
        public readonly VisualizadorDeProgresoBase Anterior;

        /// <summary>
        /// Cuenta la cantidad de pasos que tendrá la barra de progreso y el texto de inicio
        /// </summary>
        public abstract void Iniciar(TrabajoEnProgreso trabajo);
        /// <summary>
        /// Permite aumentar la cantidad de pasos del trabajo, siendo la inicial con dos reservados: (1) guardar y (2) terminar
        /// </summary>
        public abstract void IncluirMasPasos(TrabajoEnProgreso trabajo, int nuevosPasos);
        /// <summary>
        /// Hace avanzar la barra de progreso
        /// </summary>
        /// <param name="mensajePaso">Mensaje que indica qué se está haciendo</param>
        public abstract void Avanzar(TrabajoEnProgreso trabajo, string mensajePaso, int pasos);
        /// <summary>
        /// Esconde la pantalla
        /// </summary>
        public abstract void Terminar(TrabajoEnProgreso trabajo);

        public VisualizadorDeProgresoBase() : this(true)
        {
        }

        /// <summary>
        /// With establecerYa false nothing is registered and Anterior stays null, so Dispose would
        /// clear the current display.
        /// </summary>
        public VisualizadorDeProgresoBase(bool establecerYa)
        {
            if (establecerYa)
            {
                Anterior = Bitacora.VisualizadorDeProgreso;
                Bitacora.VisualizadorDeProgreso = this;
            }
        }

        public void Dispose()
        {
            // Restores the previous display unconditionally; disposing out of nesting order
            // reinstates a display that may already be gone.
            Bitacora.VisualizadorDeProgreso = Anterior;
        }
         
    }
}
