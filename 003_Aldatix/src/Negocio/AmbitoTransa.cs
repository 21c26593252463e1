/*
 * Wraps a System.Transactions TransactionScope in a per-thread chain of named scopes. Each
 * constructor creates the scope with a timeout and then makes itself Actual, remembering the
 * previous Actual as its outer scope and taking over that scope's ConexionUnica. Commit completes
 * and disposes the scope, while Rollback only disposes it. Both then hand Actual back to the outer
 * scope, pass up a connection the outer scope lacked, and raise the matching event. Dispose rolls
 * back whenever neither has run, so a using block aborts unless Commit was called first.
 */
using System;
using System.Transactions;
using System.Data.OleDb;
using Aldatix.Dal;

namespace Aldatix.Negocio
{
	/// <summary>
	/// Ambient transaction scope that keeps a static stack of nested scopes through
	/// mAmbitoExterior. Actual is kept separately for each thread.
	/// </summary>
	public class AmbitoTransa : IDisposable
    {
        #region Base
        /// <summary>
        /// This is a per-thread static field, so concurrent scopes on different threads
        /// do not overwrite one another.
        /// </summary>
        [ThreadStatic]
        private static AmbitoTransa mAmbitoTransaActual = null;
        /// <summary>
        /// The scope that was Actual when this one became current, and which becomes Actual again
        /// when this one ends; null for the outermost scope.
        /// </summary>
        private AmbitoTransa mAmbitoExterior;
        #endregion
        #region TransactionScope
        /// <summary>
        /// Set to null once Commit or Rollback has run; Dispose relies on that to tell whether the
        /// transaction is still open.
        /// </summary>
        private TransactionScope scope = null;
        #endregion
        private string mNombre;

        /// <summary>
        /// Creates no scope and does not register as Actual; a derived constructor must call
        /// EstablecerComoTransaActual itself once it is ready.
        /// </summary>
        protected AmbitoTransa() { scope = null; }
        public AmbitoTransa(string nombre) : this(nombre, TipoDuracion.Normal) { }
        public AmbitoTransa(string nombre, bool nuevaTransa) : this(nombre, nuevaTransa, TipoDuracion.Normal) { }
        public AmbitoTransa(string nombre, TipoDuracion duracionTimeout) : this(nombre, false, duracionTimeout) { }	
        public AmbitoTransa(string nombre, int segundosTimeout) : this(nombre, false, segundosTimeout) { }
        public AmbitoTransa(string nombre, TimeSpan spanTimeout) : this(nombre, false, spanTimeout) { }

        public AmbitoTransa(string nombre, bool nuevaTransa, TipoDuracion duracionTimeout)
            : this(nombre,nuevaTransa, CalcularSegundosDeDuracion(duracionTimeout)) { }
        /// <summary>
        /// The seconds are normalized by TimeSpan, so TipoDuracion.Larga gives 600 seconds, which
        /// becomes a span of 10 minutes.
        /// </summary>
        public AmbitoTransa(string nombre, bool nuevaTransa, int segundosTimeout)
            : this(nombre, nuevaTransa, new TimeSpan(0, 0, segundosTimeout)) { }
        public AmbitoTransa(string nombre, bool nuevaTransa, TimeSpan spanTimeout)
        {
            Nombre = nombre;
			//El archivo de configuracion se encarga de asignar IsolationLevel.ReadCommitted a las transacciones.
            TransactionScopeOption tso = (nuevaTransa) ? TransactionScopeOption.RequiresNew : TransactionScopeOption.Required;
            // Required joins an ambient transaction when there is one, while RequiresNew always
            // starts a separate transaction.
            scope = new TransactionScope(tso, spanTimeout);
            // This scope registers only after the TransactionScope exists, so a failing
            // TransactionScope constructor leaves Actual untouched.
            EstablecerComoTransaActual();
        }

        
        #region Metodos
        protected void EstablecerComoTransaActual()
        {
            if (Actual != null)
            {
                // Sharing the outer connection lets nested scopes reuse it; the setter accepts
                // this only while this instance has no connection yet.
                mAmbitoExterior = Actual;
                ConexionUnica = mAmbitoExterior.ConexionUnica;
            }

            Actual = this;
        }
        protected void VolverATransaExterior()
        {
            // The inner connection is copied up only when the outer scope has none, because the
            // ConexionUnica setter throws on a second assignment.
            if (mAmbitoExterior != null && mAmbitoExterior.ConexionUnica == null && ConexionUnica != null)
            {
                mAmbitoExterior.ConexionUnica = ConexionUnica;
            }
            Actual = mAmbitoExterior;
        }
        #endregion

        #region Properties
        public string Nombre
        {
            get { return mNombre; }
            protected set { mNombre = value; }
        }
        public static AmbitoTransa Actual
        {
            get { return mAmbitoTransaActual; }
            protected set { mAmbitoTransaActual = value; }
        }
        public static bool HayTransaExplicita
        {
            // True only when the current scope overrides EsImplicito to false, as AmbitoTransaJet
            // does.
            get { return Actual != null && !Actual.EsImplicito; }
        }
        /// <summary>
        /// Es true si no se pidio explicitamente una transa.
        /// Si esta en true, entonces la transa perteneceria a algun RM de maquina nativos.
        /// </summary>
        internal virtual bool EsImplicito { get { return true; } }
        internal virtual object TransaccionInterna { get { return scope; } }
        internal static int CalcularSegundosDeDuracion(TipoDuracion duracion)
        {
			// Normal and any value not listed fall to the default of 60 seconds.
			switch (duracion)
			{
				case TipoDuracion.Larga:
					return 600; //10 minutos
				case TipoDuracion.MuyLarga:
					return 7200; //2 horas
				default:
					return 60; //1 minuto
			}			
        }
        public enum TipoDuracion
        {
				Normal,
				Larga,
				MuyLarga
        }
		//
		// El ConexionUnica viene por parámetro al constructor y no puede cambiar después
		//
		private object mConexionUnica = null;
		public object ConexionUnica
		{
			get { return mConexionUnica; }
            set
            {
                // Only the first non-null value is kept; any later assignment throws, even one
                // with the same value.
                if (mConexionUnica == null)
                    mConexionUnica = value;
                else
                    throw new InvalidOperationException("La conexión se recibe en el constructor y no puede modificarse después.");
            }
		}
        #endregion

        #region Metodos de la interface
        public virtual void Commit()
        {
            // Complete only marks the transaction as committable; the commit happens in Dispose,
            // and a Required scope nested in another defers to the outer one.
            scope.Complete();
            scope.Dispose();
            scope = null;
            VolverATransaExterior();
            OnTransaCompletada();
        }
        public virtual void Rollback()
        {
            // Disposing without calling Complete aborts the transaction.
            scope.Dispose();
            scope = null;
            VolverATransaExterior();
            OnTransaAbortada();
        }
        #endregion

        #region Manejo de eventos
        public event EventHandler TransaCompletada;
        protected void OnTransaCompletada()
        {
            if (TransaCompletada != null) TransaCompletada(this, EventArgs.Empty);
        }
        public event EventHandler TransaAbortada;
        protected void OnTransaAbortada()
        {
            if (TransaAbortada != null) TransaAbortada(this, EventArgs.Empty);
        }
        #endregion

        #region Metodos sobreescritos de Object
        public virtual void Dispose()
        {
            // A non-null scope means neither Commit nor Rollback ran.
            if (scope != null)
            {
                //La transa se dejo abierta. Abort!
                Rollback();
            }
        }

        public override string ToString()
        {
            return Nombre;
        }
        #endregion
    }
}
