/*
 * Represents the overall rally classification of one entry, stored in the same table as the other
 * race classifications. Its real time is kept equal to the sum of its stage times. Whenever its
 * lazily loaded stage list changes, the list handler writes that sum into the arrival fields with
 * a zero start. It then asks the rally to re-rank every entry and saves the rally's classification
 * list. Times and points for a given position are looked up in the rally or in the championship
 * collections of that rally. Temporal sanctions add to the effective time, and disqualifying
 * sanctions count as a withdrawal.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Aldatix.Dal;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;
#endregion

namespace Negocio
{
    /// <summary>
    /// Clase que Define la clasificación de un Rally Acumulando los tiempos de las pruebas anteriores.
    /// </summary>
    [Tabla("ClasificacionesCarrera")]
    public class EClasificacionTotalRally : EClasificacionCarrera
    {
        #region Propiedades (19)

        public const string NPRally = "Rally";
        public const string NPClasificacionTramos = "ClasificacionTramos";
        #endregion

        #region Miembros (3) 

        // Miembros de datos privados (2) 

        private ERally mRally;
        /// <summary>
        /// Cache of the stage classifications for this entry. It stays null until
        /// ClasificacionTramos is first read, and Deshacer sets it back to null.
        /// </summary>
        private EColeccion<EClasificacionTramo> mClasificacionTramos = null;

        #endregion Miembros

        #region Constructores
        public EClasificacionTotalRally()
            : base()
        {
        }
        public EClasificacionTotalRally(int vId)
            : base(vId)
        {
        }
        #endregion Constructores

        #region Funciones de Inicialización (1)

        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
            // Marks every new instance as a rally classification, after the base has set its own
            // defaults.
            this.TipoClasificacion = TipoClasificacionCarrera.Rally;
        }
        #endregion
        #region Implementación persistencia abstracta (6)
        protected override void GuardarCore()
        {
            // The base save runs inside a named transaction scope, and Commit is reached only if
            // the base save returns without throwing.
            using (AmbitoTransa ambito = this.CrearAmbitoTransa("Guardar ClasificacionTotalRally."))
            {
                base.GuardarCore();
                ambito.Commit();
            }
        }
        /// <summary>
        /// Restaura los valores de los setter al estado del ultimo registro cargado o guardado a disco.
        /// </summary>
        public override void Deshacer()
        {
            // Dropping the cached stage list makes the next read of ClasificacionTramos build and
            // load it again, so discarded edits to it are not kept.
            mClasificacionTramos = null;
            base.Deshacer();
        }
        #endregion
        #region Implementaciones abstractas
        public override bool EsMasculino
        {
            get { return false; }
        }
        public override string NombreDeLaEntidad
        {
            get { return "ClasificacionTotalRally"; }
        }
        /// <summary>
        /// Retorna verdadero si a la prop. dada se le permite alterar su valor.
        /// </summary>
        /// <param name="nombreProp">Nombre de la propiedad</param>
        /// <returns>Verdadero si esta modificado(false) en caso contrario.</returns>
        public override bool Modificable(string nombreProp)
        {
            // Both branches return true, so every property stays editable whether or not the
            // object has been loaded.
            if (!this.EstaCargado) return true;
            else
                return true;
        }
        #endregion Implementaciones abstractas

        #region Propiedades
        [Browsable(false)]
        public override string NPToString
        {
            get
            { return base.NPToString; }
        }
        /// <summary>
        /// Rally al que está asociado la clasificación
        /// </summary>
        [Campo("RallyId")]
        public ERally Rally
        {
            get
            {
                PrePropertyRead(NPRally);
                return mRally;
            }
            set
            {
                PrePropertyChanged(NPRally);
                mRally = value;
                OnPropertyChanged(NPRally);
            }
        }
        public override string NombreClasificacion
        {
            get
            {
                // Reads Rally directly, so it needs the rally to be set before the name is asked
                // for.
                return Rally.ToString() + " - Clasificación General";
            }
        }
        public override IEColeccion ClasificacionesCarreraCampeonatos
        {
            get
            {
                // Built only once per instance. Later reads return the same merged collection.
                if (mClasificacionesCarreraCampeonatos == null)
                {
                    // First loads the with-points rows of this classification, then the plain rows
                    // with the same filter.
                    EColeccion<EClasificacionCarreraCampeonatoConPuntos> aux = new EColeccion<EClasificacionCarreraCampeonatoConPuntos>();
                    aux.Filtros.Add("ClasificacionCarrera", this);
                    aux.Cargar();

                    mClasificacionesCarreraCampeonatos = new EColeccion<EClasificacionCarreraCampeonato>();
                    mClasificacionesCarreraCampeonatos.Filtros.Add("ClasificacionCarrera", this);
                    mClasificacionesCarreraCampeonatos.Cargar();
                    
                    // For each with-points row, the plain row with the same Id is removed and
                    // replaced by the with-points instance. The returned collection then holds
                    // with-points objects wherever the Ids match and plain ones elsewhere. The
                    // search for a row stops at its first Id match.
                    foreach (EClasificacionCarreraCampeonato cecOld in aux)
                    {
                        int i = 0;
                        bool encontrado = false;
                        while (!encontrado && i < mClasificacionesCarreraCampeonatos.Count)
                        {
                            EClasificacionCarreraCampeonato cec = mClasificacionesCarreraCampeonatos[i] as EClasificacionCarreraCampeonato;
                            
                            if (cec.Id == cecOld.Id)
                            {
                                encontrado =true;
                                mClasificacionesCarreraCampeonatos.Remove(cec);
                                mClasificacionesCarreraCampeonatos.Add(cecOld);
                            }
                            else
                            {
                                i++;
                            }
                        }
                    }
                }
                return mClasificacionesCarreraCampeonatos;
            }
        }
        public EColeccion<EClasificacionTramo> ClasificacionTramos
        {
            get
            {
                if (mClasificacionTramos == null)
                {
                    mClasificacionTramos = new EColeccion<EClasificacionTramo>();
                    // A new, unsaved entry has no stored stages, so it gets an empty list without
                    // running a query.
                    if (!this.EsNuevo)
                    {
                        mClasificacionTramos.Filtros.Add("ClasificacionRally", this);
                        mClasificacionTramos.Cargar();
                    }
                    // The handlers are attached only when the list is created, so each cached list
                    // gets them once.
                    mClasificacionTramos.AddingNew += new AddingNewEventHandler(mClasificacionTramos_AddingNew);
                    mClasificacionTramos.ListChanged += new ListChangedEventHandler(mClasificacionTramos_ListChanged);
                }
                return mClasificacionTramos;
            }
        }
        void mClasificacionTramos_AddingNew(object sender, AddingNewEventArgs e)
        {
            EClasificacionTramo nuevo = new EClasificacionTramo();
            // Each row added through the list is tied to this classification before the list
            // receives it.
            nuevo.ClasificacionRally = this;
            e.NewObject = nuevo;
        }
        void mClasificacionTramos_ListChanged(object sender, ListChangedEventArgs e)
        {
            // An invalid stage list is recorded as an error on the ClasificacionTramos property,
            // and nothing is recalculated until the list is valid again.
            if (!ClasificacionTramos.EsValido)
                AddError(new PropertyException(NPClasificacionTramos, this, ClasificacionTramos.AlgunError.Message, ClasificacionTramos.AlgunError));
            else
            {
                RemoveError(NPClasificacionTramos);
                // The real time is the sum of all stage times: the start goes to zero and the sum
                // into the arrival parts.
                TimeSpan tiempo = new TimeSpan();
                foreach (EClasificacionTramo c in mClasificacionTramos)
                {
                    tiempo = tiempo.Add(c.TiempoReal);
                }
                // Recalculation and saving run only when the sum differs from the current real
                // time. For example, stage times of 1:02:03.500 and 0:30:00.250 add up to
                // 1:32:03.750, which is written as arrival "1", "32", "3" and "750".
                if (!tiempo.Equals(this.TiempoReal))
                {
                    this.HoraSalida = this.MinutosSalida = this.SegundosSalida = this.MilesimasSalida = "0";
                    this.HoraLLegada = tiempo.Hours.ToString();
                    this.MinutosLLegada = tiempo.Minutes.ToString();
                    this.SegundosLLegada = tiempo.Seconds.ToString();
                    this.MilesimasLLegada = tiempo.Milliseconds.ToString();
                    // Re-ranking happens before the save, so the saved rows carry the new
                    // positions.
                    ActualizarClasificacion();
                    Rally.ClasificacionesRally.Guardar();
                    ActualizarClasificacionesCampeonato();
                }
            }

            // Change notification for the collection property is sent in both the invalid and the
            // valid case.
            base.OnPropertyCollectionChanged(NPClasificacionTramos);
        }
        #endregion Propiedades

        #region Metodos Estaticos
        public static EColeccion<EClasificacionTotalRally> GetCollection()
        {
            return GetCollection(false, false);
        }
        /// <summary>
        /// With vacio set to true, an unloaded collection is returned. Otherwise it is loaded,
        /// optionally asynchronously.
        /// </summary>
        public static EColeccion<EClasificacionTotalRally> GetCollection(bool vacio, bool asincronamente)
        {
            EColeccion<EClasificacionTotalRally> coleccion = new EColeccion<EClasificacionTotalRally>();

            coleccion.ColumnaMostrarRango();

            if (!vacio) coleccion.Cargar(asincronamente);
            return coleccion;
        }

        #endregion metodos estaticos

        #region Metodos Pùblicos
        protected override void ActualizarClasificacion()
        {
            // Ranking is done for the whole rally, because a change in one entry's time can move
            // every other entry's position.
            Rally.ActualizarClasificacion();
        }
        /// <summary>
        /// Left empty, so calls to it from the stage list handler do nothing for this type.
        /// </summary>
        protected override void ActualizarClasificacionesCampeonato()
        {
        }
        public override TimeSpan? GetTiempo(int puesto)
        {
            if (Rally != null)
            {
                // Delegates to the rally, which returns the effective time of the entry holding
                // that position, or null.
                return Rally.GetTiempo(puesto); ;
            }
            return null;
        }
        public override TimeSpan? GetTiempo(int puesto, ECampeonato campeonato)
        {


            // Positions of zero or below never match, so they give null. Otherwise the time of the
            // first championship row with that position is returned.
            if (puesto > 0)
            {
                EColeccion<EClasificacionCarreraCampeonato> clasif = EClasificacionCarreraCampeonato.GetCollection(campeonato, this.Rally);
                if (clasif != null)
                {
                    foreach ( EClasificacionCarreraCampeonato ec in clasif)
                    {
                        if (ec.Puesto == puesto)
                        {
                            return ec.Tiempo;
                        }
                    }
                }
            }
            return null;


        }
        public override int GetPuntos(int puesto, ECampeonato campeonato)
        {
            EColeccion<EClasificacionCarreraCampeonatoConPuntos> ec = EClasificacionCarreraCampeonatoConPuntos.GetCollection(campeonato, this.Rally);
            // Returns -1 when no row holds the position; withdrawn rows have position 0.
            foreach (EClasificacionCarreraCampeonatoConPuntos c in ec)
            {
                // Checking puesto > 0 keeps a request for position 0 from matching withdrawn rows.
                if (puesto > 0 && c.Puesto == puesto)
                    return c.Puntos;
            }
            return -1;
        }
        /// <summary>
        /// Retorna el tiempo del participante
        /// que es igual al tiempo real mas el
        /// de las sanciones temporales
        /// </summary>
        /// <returns>Tiempo del participante</returns>
        protected override TimeSpan GetTiempoEfectivo()
        {
            // Only sanctions of the Temporal type add time. Their Tiempo must have a value,
            // because .Value is read directly. Example: a real time of 1:00:00 with two 10-second
            // temporal sanctions gives 1:00:20.
            TimeSpan tiempoAnadir = new TimeSpan();
            foreach (ESancion sancion in PilotoCarrera.Sanciones)
            {
                if (sancion.TipoSancion == TipoSancion.Temporal)
                {
                    tiempoAnadir = tiempoAnadir.Add(sancion.Tiempo.Value);
                }
            }
            return TiempoReal.Add(tiempoAnadir);
        }
        public override bool EstaVacio
        {
            get
            {
                // True when the minutes, seconds and milliseconds of the effective time are all
                // zero.
                return (this.TiempoEfectivo.Minutes == 0 && this.TiempoEfectivo.Seconds == 0 && this.TiempoEfectivo.Milliseconds == 0);
            }
        }

        public override bool HaAbandonado()
        {
            EColeccion<ESancion> c = PilotoCarrera.Sanciones;
            bool haAbandonado = false;
            int i = 0;
            // Scanning stops at the first disqualification sanction.
            while (!haAbandonado && i < c.Count)
            {
                haAbandonado = c[i].TipoSancion == TipoSancion.Descalificacion;
                i++;
            }
            // The entry counts as withdrawn if its Abandono flag is set or any of its sanctions is
            // a disqualification.
            return Abandono ? true : haAbandonado;
        }
        #endregion
    }
}
