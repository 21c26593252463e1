using System;

namespace Aldatix.Negocio
{
    /// <summary>Esta clase es para tener información sobre el trabajo que se está
    /// llevando a cabo, con el fin de reportarlo en una interfaz gráfica por ejemplo.
    /// Pero puede utilizarse para cualquier cosa y por tanto no es un control ni es
    /// necesario tener un Visualizador, simplemente habrá trabajos en progreso que no
    /// informarán de su estado a ninguna parte.
    /// <para>SÍ podéis usar el método ActualizarGui de un visualizador como un evento
    /// que se lleva a cabo en la UI, o por ejemplo actualizar una ProgressBar poniendo
    /// su Value a e.PasoEnCurso.</para></summary>
    public class TrabajoEnProgreso : IDisposable
    {
        /// <summary>El título del trabajo es información que podrá usar el visualizador.
        /// Por ejemplo para poner en un Label o en el título de un formulario.</summary>
        public readonly string Titulo;
        /// <summary>
        /// Counter of steps taken; starts at 0 and only grows through Avanzar, except that Terminar
        /// sets it straight to PasosTotales.
        /// </summary>
        private int mPasoEnCurso;
        private int mPasosTotales;
        /// <summary>
        /// Call counter used by AvanzarCada; it is never reset, so the period runs across the whole
        /// life of the job.
        /// </summary>
        private int mPosicionCiclo;

        internal TrabajoEnProgreso(string titulo) : this(titulo, -1)
        {
        }

        /// <summary>
        /// A pasos of zero or less gives an indefinite count (-1). The displayer is told at
        /// construction, so a job with no displayer costs nothing extra.
        /// </summary>
        internal TrabajoEnProgreso(string titulo, int pasos)
        {
            Titulo = titulo;
            mPasoEnCurso = 0;
            if (pasos <= 0)
                mPasosTotales = -1;
            else
                mPasosTotales = pasos;
            if (Bitacora.VisualizadorDeProgreso != null)
                Bitacora.VisualizadorDeProgreso.Iniciar(this);
        }

        /// <summary>Cuenta de pasos dados hasta el momento</summary>
        public int PasoEnCurso
        {
            get { return mPasoEnCurso; }
        }

        /// <summary>Número total de pasos que se llevarán a cabo.</summary>
        /// <value>Es -1 si es indefinido.</value>
        public int PasosTotales
        {
            get { return mPasosTotales; }
        }

        /// <summary>Es falso si se sabe cuántos pasos hay que dar. Es cierto si no se sabe.</summary>
        public bool EsCuentaIndefinida
        {
            get { return PasosTotales == -1; }
        }

        /// <summary>Está terminado cuando ya no hay más pasos que completar.</summary>
        public bool EstaEnCurso
        {
            get
            {
                // With an indefinite count, Terminar sets PasoEnCurso to -1 (PasosTotales), so -1
                // is the only "finished" marker in that mode.
                if (EsCuentaIndefinida)
                    return PasoEnCurso != -1;
                return PasoEnCurso < PasosTotales;
            }
        }

        /// <summary>En el caso de un trabajo que conoce de antemano el número de pasos a realizar,
        /// si durante el trabajo encuentra que hay más pasos de lo previsto, debe llamar a este método para
        /// aumentar la cuenta total de pasos.</summary>
        /// <remarks>También se puede pasar en el constructor un paso ficticio extra para mejorar la
        /// estimación, pero sólo es efectivo al principio del trabajo.</remarks>
        public void IncluirMasPasos(int nuevosPasos)
        {
            // An indefinite job becomes definite with nuevosPasos as its total. If nuevosPasos is
            // zero or less, it stays indefinite or turns into a total of zero or less.
            if (EsCuentaIndefinida)
                mPasosTotales = nuevosPasos;
            else
            {
                mPasosTotales += nuevosPasos;
                // Dropping to zero or below means the total can no longer be estimated, so the job
                // falls back to indefinite. For example, 3 + (-5) = -2 gives -1.
                if (mPasosTotales <= 0)
                    mPasosTotales = -1;
            }
            if (Bitacora.VisualizadorDeProgreso != null)
                Bitacora.VisualizadorDeProgreso.IncluirMasPasos(this, nuevosPasos);
        }

        /// <summary>Avanza un paso del progreso.</summary>
        public void Avanzar()
        {
            Avanzar(null, 1);
        }

        /// <summary>Avanza un paso del progreso.</summary>
        /// <param name="mensajePaso">Descripción libre del paso. Aparecerá en consola (u otro visualizador).</param>
        public void Avanzar(string mensajePaso)
        {
            Avanzar(mensajePaso, 1);
        }

        /// <summary>Avanza el progreso varios pasos de golpe.</summary>
        public void Avanzar(string mensajePaso, int pasos)
        {
            // The displayer is told before the end check, so it sees the last step and only then
            // Terminar.
            mPasoEnCurso += pasos;
            if (Bitacora.VisualizadorDeProgreso != null)
                Bitacora.VisualizadorDeProgreso.Avanzar(this, mensajePaso, pasos);
            // An indefinite job is never finished by advancing; only Terminar or Dispose ends it.
            if (!EsCuentaIndefinida)
                if (mPasoEnCurso >= PasosTotales)
                    VisualizarTerminado();
        }

        /// <summary>En un trabajo con muchas iteraciones, puede que no sea práctico avanzar el paso
        /// en cada iteración, por lo que el avance puede realizarse cada N iteraciones, cada vez que
        /// se llame a este método (suponiendo que se llama en cada iteración).</summary>
        /// <param name="periodo">Número de iteraciones que debe haber entre cada avance.</param>
        public void AvanzarCada(int periodo)
        {
            // The post-increment makes the first call advance. With periodo 10, calls 0, 10, 20
            // and so on each advance one step. A periodo of 0 throws DivideByZeroException.
            int m = mPosicionCiclo++;
            if (m % periodo == 0)
                    Avanzar();
        }

        /// <summary>Llamar a este método cuando se sabe que el trabajo ya ha concluido, y para
        /// avisar de fin de trabajo inmediatamente.</summary>
        public void Terminar()
        {
            // This guard keeps the end from being reported twice, for example when Avanzar has
            // already reached the total and Dispose follows.
            if (EstaEnCurso)
            {
                mPasoEnCurso = PasosTotales;
                VisualizarTerminado();
            }
        }

        private void VisualizarTerminado()
        {
            if (Bitacora.VisualizadorDeProgreso != null)
                Bitacora.VisualizadorDeProgreso.Terminar(this);
        }

        public void Dispose()
        {
            // Lets a using block finish the job even when an exception leaves it early.
            Terminar();
        }
    }
}
