using System;
using System.Data.OleDb;
using Aldatix.Dal;

namespace Aldatix.Negocio
{
    /// <summary>
    /// Scope over a native OleDb transaction on one connection. It cannot be mixed with other kinds
    /// of scope.
    /// </summary>
    public class AmbitoTransaJet : AmbitoTransa, IDisposable
    {
        #region Base
        private OleDbTransaction transa = null;    
        #region Ctor
        /// <summary>
        /// Abre la conexion recibida si esta cerrada e inicia sobre ella la transacción.
        /// </summary>
        /// <param name="nombre">nombre para depurar</param>
        /// <param name="cn">conexion sobre la que se realiza toda la transacción</param>
        public AmbitoTransaJet(string nombre, OleDbConnection cn) : this(nombre, cn, false) { }

        /// <param name="permitirAnidar">indica si puede crearse dentro de otra transacción de Jet activa</param>
        public AmbitoTransaJet(string nombre, OleDbConnection cn, bool permitirAnidar)
        {
            Nombre = nombre;
            PermitirAnidarTransas = permitirAnidar;            
            if (AmbitoTransa.Actual != null)
            {
                //Hay transaccion activa. 
                //Si no es del mismo tipo, error. Si es, ver si se permite anidar.
                if (AmbitoTransa.Actual is AmbitoTransaJet)
                {
                    // A nested scope never opens a transaction or registers as Actual. Its Commit
                    // and Rollback do nothing, and the outermost scope decides the outcome.
                    if (PermitirAnidarTransas)
                        mEstaAnidada = true;
                    else
                        throw new DalException("No pueden anidarse transacciones de Jet.");
                }
                else
                    throw new DalException("No puede iniciarse la transacción de Jet, ya hay una transacción activa de otro tipo.");
            } 
            else 
            {
                //No había ninguna transaccion activa
                if (cn == null) throw new ArgumentNullException("cn");
                // The connection is stored before it is opened, and only on the outermost scope. A
                // nested scope ignores cn, so it may be null.
                ConexionUnica = cn;

                if (cn.State == System.Data.ConnectionState.Closed) 
                    cn.Open();
                transa = cn.BeginTransaction();
                // The scope is registered as current only after BeginTransaction succeeds, so a
                // failed open leaves Actual unchanged.
                EstablecerComoTransaActual();
                                
            }
        }
        #endregion
        internal OleDbTransaction OleDbTransaction { get { return transa; } }
        #endregion
        #region Properties
        public bool PermitirAnidarTransas;
        private bool mEstaAnidada;
        internal override object TransaccionInterna { get { return transa; } }
        internal override bool EsImplicito { get { return false; } }
        #endregion
        #region Metodos sobrescritos de interfaz
        public override void Commit()
        {
            // A nested Commit returns without raising TransaCompletada.
            if (mEstaAnidada) return;

            if (transa == null) throw new DalException ("La transacción ya fue terminada.");
            try
            {
                transa.Commit();
            }
            catch (Exception)
            {
                throw;
            }
            finally 
            { 
                // The stack is always unwound, even when Commit throws, so a failed transaction
                // never stays current. The completion event is raised only on success.
                transa = null;
                VolverATransaExterior();
            }

            OnTransaCompletada();
        }

        public override void Rollback()
        {
            if (mEstaAnidada) return;

            // A second Commit or Rollback on the same scope throws.
            if (transa == null) throw new DalException("La transacción ya fue terminada.");
            try
            {
                transa.Rollback();
            }
            catch (Exception) {
                throw;
            }
            finally
            {
                transa = null;
                VolverATransaExterior();
            }
            OnTransaAbortada();
        }
        #endregion

        #region Metodos sobrescritos de Object
        /// <summary>
        /// Le hace Rollback a la transacción interna, en caso que no se haya llamado
        /// explícitamente a Commit()
        /// </summary>
        public override void Dispose()
        {
            // Nested scopes have transa null, so Dispose does nothing for them.
            if (transa != null)
            {
                //La transa se dejo abierta. Abort!
                Rollback();
            }

        }
        #endregion
    }
}
