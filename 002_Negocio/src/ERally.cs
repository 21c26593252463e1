/*
 * Represents a rally race. Its sectors and its overall classifications are loaded lazily from the
 * store, filtered by the rally. Saving writes the rally first, then any loaded sectors and
 * classifications, and then recalculates and saves the championship classifications, all in one
 * transaction scope. Removing a sector closes up the numbering of the sectors that remain. Ranking
 * sorts the entries by effective time and gives positions to those still racing. Static factories
 * return rally collections filtered by type, active flag and, optionally, the current season.
 */
#region using
using System;
using System.ComponentModel;
using System.Linq;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;
using System.Xml.Serialization;
using Aldatix.Dal;
#endregion

namespace Negocio
{
    /// <summary>
    /// Define los datos de un Rally.
    /// </summary>
    [Tabla("Carreras")]
    public class ERally : ECarrera
    {
        #region Propiedades (19)

        public const string NPSectores = "Sectores";
        public const string NPClasificacionesRally = "ClasificacionesRally";
        #endregion

        #region Miembros (4)

        // Miembros de datos privados (3) 

        private int mNumeroSectores = 0;
        /// <summary>
        /// Highest sector count seen so far. ListChanged compares it with the current count to
        /// detect that a sector was removed.
        /// </summary>
        private EColeccion<ESector> mSectores = null;
        private EColeccion<EClasificacionTotalRally> mClasificacionesRally = null;

        public ERally()
            : base()
        {
        }

        public ERally(int vId)
            : base(vId)
        {
        }
        public ERally(string alias)
            : base(alias)
        {
        }
        #endregion Miembros

        #region Funciones de Inicialización (1)

        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
            // Every new instance is typed as a rally after the base defaults are set.
            this.Tipo = TipoCarrera.Rally;
        }
        #endregion

        #region Implementación persistencia abstracta (6)

        protected override void GuardarCore()
        {
            using (AmbitoTransa ambito = this.CrearAmbitoTransa("Guardar Rally"))
            {
                base.GuardarCore();

                // Only collections that were actually read are saved, so a rally whose sectors
                // were never touched saves no sectors.
                if (mSectores != null)
                    mSectores.Guardar();
                if (mClasificacionesRally != null)
                {
                    mClasificacionesRally.Guardar();
                    // Championship classifications are recalculated only when the rally's own
                    // classifications were loaded and saved.
                    ActualizarYGuardarClasificacionCarreraCampeonato();
                }
                ambito.Commit();
            }
        }

        /// <summary>
        /// Restaura los valores de los setter al estado del ultimo registro cargado o guardado a disco.
        /// </summary>
        public override void Deshacer()
        {
            // Clears the sector cache and resets the recorded maximum, so both are rebuilt from
            // the store on the next read.
            mSectores = null;
            mNumeroSectores = 0;
            base.Deshacer();
        }

        public override bool EsMasculino
        {
            get { return true; }
        }

        public override string NombreDeLaEntidad
        {
            get { return "Rally"; }
        }
        /// <summary>
        /// Retorna verdadero si a la prop. dada se le permite alterar su valor.
        /// </summary>
        /// <param name="nombreProp"></param>
        /// <returns></returns>
        public override bool Modificable(string nombreProp)
        {
            // Both branches return true, so every property stays editable.
            if (!this.EstaCargado) return true;
            else
                return true;
        }
        #endregion implementación

        #region Propiedades, Indexador
        [Browsable(false)]
        public override string NPToString
        {
            get
            { return NPNombre; }
        }
        public EColeccion<ESector> Sectores
        {
            get
            {
                if (mSectores == null)
                {
                    mSectores = new EColeccion<ESector>();
                    if (!this.EsNuevo)
                    {
                        mSectores.Filtros.Add("Rally", this);
                        // Only these sector columns are requested before the sectors are loaded.
                        mSectores.ColumnaMostrar("NumeroSeccion");
                        mSectores.ColumnaMostrar("Numero");
                        mSectores.ColumnaMostrar("Longitud");
                        mSectores.Cargar();
                    }
                    mSectores.AddingNew += new AddingNewEventHandler(mSectores_AddingNew);

                    mSectores.ListChanged += new ListChangedEventHandler(mSectores_ListChanged);
                }
                // The recorded maximum only ever rises here. It is raised to the current count on
                // each read, so loaded sectors are not mistaken for removals.
                if (mNumeroSectores <= mSectores.Count)
                {
                    mNumeroSectores = mSectores.Count;
                }
                return mSectores;
            }
        }
        void mSectores_AddingNew(object sender, AddingNewEventArgs e)
        {
            ESector nuevo = new ESector();
            int numero = 0;
            int numeroSeccion = 0;
            // The new sector continues the numbering of the last sector in the list and keeps its
            // section. If the last sector has Numero 4 and section 2, the new one gets 5 and 2.
            // With an empty list, the new sector gets Numero 1 and section 0.
            if (mSectores.Count > 0)
            {
                ESector ultimo = mSectores[mSectores.Count - 1];
                numero = ultimo.Numero;
                numeroSeccion = ultimo.NumeroSeccion;
            }
            nuevo.Numero = numero + 1;
            nuevo.NumeroSeccion = numeroSeccion;
            nuevo.Rally = this;
            e.NewObject = nuevo;
            // Counting the new row here keeps the recorded maximum in step with the list, so the
            // ListChanged that follows the add is not read as a removal.
            mNumeroSectores++;
        }

        void mSectores_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!Sectores.EsValido)
                AddError(new PropertyException(NPSectores, this, Sectores.AlgunError.Message, Sectores.AlgunError));
            else
                RemoveError(NPSectores);
            // A count below the recorded maximum means a sector was removed; the numbering is then
            // closed up again, when any sector is left.
            if (mNumeroSectores > mSectores.Count)
            {
                // The maximum is lowered to the new count before renumbering, so one removal
                // triggers one pass.
                mNumeroSectores = mSectores.Count;
                if (mSectores.Count > 0)
                    ActualizarSectores();
            }
            base.OnPropertyCollectionChanged(NPSectores);
        }
        public EColeccion<EClasificacionTotalRally> ClasificacionesRally
        {
            get
            {
                if (mClasificacionesRally == null)
                {
                    mClasificacionesRally = new EColeccion<EClasificacionTotalRally>();
                    if (!this.EsNuevo)
                    {
                        // A new rally skips the query and starts with an empty classification
                        // list.
                        mClasificacionesRally.Filtros.Add("Rally", this);

                        mClasificacionesRally.Cargar();
                    }
                    // Only AddingNew is handled here, so changes to this list do not trigger
                    // re-ranking by themselves.
                    mClasificacionesRally.AddingNew += new AddingNewEventHandler(mClasificacionesRally_AddingNew);

                }
                return mClasificacionesRally;
            }
        }
        void mClasificacionesRally_AddingNew(object sender, AddingNewEventArgs e)
        {
            EClasificacionTotalRally nueva = new EClasificacionTotalRally();
            // New classifications added through the list are tied to this rally.
            nueva.Rally = this;
            e.NewObject = nueva;
        }
        #endregion Propiedades

        #region Metodos Estáticos

        public static EColeccion<ERally> GetCollection(bool todasLasTemporadas)
        {
            return GetCollection(false, false, todasLasTemporadas);
        }
        public static EColeccion<ERally> GetCollection(bool vacio, bool asincronamente, bool todasLasTemporadas)
        {
            EColeccion<ERally> coleccion = new EColeccion<ERally>("RALLYES");
            // Only active rally races are kept. Without todasLasTemporadas, only races of the
            // current season are kept.
            coleccion.Filtros.Add(ERally.NPTipo, FiltroSimple.TipoOperador.Igual, TipoCarrera.Rally);
            coleccion.Filtros.Add(ERally.NPActivo, true);
            if (!todasLasTemporadas)
            {
                coleccion.Filtros.Add(ERally.NPTemporada, ETemporada.Actual);
            }
            coleccion.ColumnaMostrarRango(ERally.NPNombre, ERally.NPAlias, ERally.NPFechaComienzo, 
                ERally.NPFechaFin, ERally.NPCoeficiente, ERally.NPLocalidad, ERally.NPProvincia);
            if (!vacio) coleccion.Cargar(asincronamente);
            return coleccion;
        }

        /// <summary>
        /// Unlike the other overload, the active flag is chosen by the caller, and the collection
        /// is always loaded synchronously.
        /// </summary>
        public static EColeccion<ERally> GetCollection(bool activo, bool todasLasTemporadas)
        {
            EColeccion<ERally> coleccion = new EColeccion<ERally>("RALLYES");
            coleccion.Filtros.Add(ERally.NPTipo, FiltroSimple.TipoOperador.Igual, TipoCarrera.Rally);
            coleccion.Filtros.Add(ERally.NPActivo, activo);
            if (!todasLasTemporadas)
            {
                coleccion.Filtros.Add(ERally.NPTemporada, ETemporada.Actual);
            }
            coleccion.ColumnaMostrarRango(ERally.NPNombre, ERally.NPAlias, ERally.NPFechaComienzo, 
                ERally.NPFechaFin, ERally.NPCoeficiente, ERally.NPLocalidad, ERally.NPProvincia);
            coleccion.Cargar();
            return coleccion;
        }
        #endregion metodos estáticos

        #region Metodos Públicos
        public override bool NecesitaCopiloto()
        {
            return true;
        }
        #endregion

        #region Metodos Privados
        private void ActualizarSectores()
        {
            // The first sector is lowered by one when it does not start at 1. Removing the first
            // of sectors 1,2,3 leaves 2,3, and this step turns the 2 into 1.
            if (mSectores[0].NumeroSeccion != 1)
            {
                mSectores[0].NumeroSeccion -= 1;
            }
            if (mSectores[0].Numero != 1)
            {
                mSectores[0].Numero -= 1;
            }
            ActualizarSector(1);        
        }
        /// <summary>
        /// Walks the list recursively from the given index to the end, once per sector. A sector is
        /// lowered by one when it is more than one above the previous sector. For example, after
        /// removing 2 from 1,2,3,4, the list 1,3,4 becomes 1,2,3. Section numbers follow the same
        /// rule. Each call lowers a value by at most one, which is enough for a single removal.
        /// </summary>
        private void ActualizarSector(int indice){
            if (indice < mSectores.Count)
            {
                if (indice > 0)
                {
                    ESector sectorActual = mSectores[indice];
                    ESector sectorAnterior = mSectores[indice -1];
                    if (sectorActual.Numero -1 > sectorAnterior.Numero)
                    {
                        sectorActual.Numero -= 1;
                    }
                    if (sectorActual.NumeroSeccion -1 > sectorAnterior.NumeroSeccion)
                    {
                        sectorActual.NumeroSeccion -= 1;
                    }
                }
                indice++;
                ActualizarSector(indice);
            }
        }

        /// <summary>
        /// Positions are given in ascending order of effective time. Entries that retired, were
        /// disqualified or cannot be shown get position 0 and are skipped.
        /// </summary>
        internal void ActualizarClasificacion()
        {
            EColeccion<EClasificacionTotalRally> clasificaciones = ClasificacionesRally;
            if (clasificaciones != null)
            {
                // The collection is sorted ascending by effective time before positions are
                // assigned, so the position order follows that time.
                clasificaciones.ApplySort("TiempoEfectivo", ListSortDirection.Ascending);
                EClasificacionCarrera ecLider = null;
                EClasificacionCarrera ecAnterior = null;
                int puesto = 1;
                for (int i = 0; i < clasificaciones.Count; i++)
                {
                    // Example with A 1:00, B withdrawn, C 1:05 and D 1:10. A gets position 1 and
                    // no previous time. B gets 0. C gets 2 with previous time 1:00. D gets 3 with
                    // previous time 1:05. The leader's time, 1:00, is set on all three ranked
                    // entries.
                    EClasificacionCarrera ec = clasificaciones[i];
                    if (ec.HaAbandonado() || !ec.EsMostrable())
                    {
                        ec.Puesto = 0;
                        continue;
                    }
                    if (puesto == 1)
                    {
                        // The first ranked entry becomes the leader, and ecAnterior is set before
                        // any later entry reads it.
                        ecLider = ec;
                        ecLider.TiempoAnterior = null;
                    }
                    else
                    {
                        // Skipped entries (position 0) are passed over, so the time taken is from
                        // the previous ranked entry.
                        ec.TiempoAnterior = ecAnterior.TiempoEfectivo;
                    }
                    ec.Puesto = puesto;
                    ec.TiempoPrimero = ecLider.TiempoEfectivo;
                    puesto++;
                    ecAnterior = ec;
                }
            }
        }

        internal TimeSpan? GetTiempo(int puesto)
        {
            // Position 0 is shared by all withdrawn entries, so only positive positions are looked
            // up. The effective time of the first match is returned, or null if no entry holds
            // that position.
            if (puesto > 0)
            {
                EColeccion<EClasificacionTotalRally> clasif = ClasificacionesRally;
                foreach (EClasificacionTotalRally ec in clasif)
                {
                    if (ec.Puesto == puesto)
                    {
                        return ec.TiempoEfectivo;
                    }
                }
            }
            return null;
        }
        internal EClasificacionTotalRally GetClasificacion(EPilotoCarrera inscrito)
        {
            foreach (EClasificacionTotalRally ec in ClasificacionesRally)
            {
                // Compares entries with Equals and returns the first match, or null when the
                // inscribed pilot has no classification in this rally.
                if (ec.PilotoCarrera.Equals(inscrito))
                {
                    return ec;
                }
            }
            return null;
        }

        #endregion

        public override bool EstaSucio
        {
            get
            {
                // Unsaved changes in the sector list count only when that list has been loaded.
                return base.EstaSucio || (mSectores != null && mSectores.EstaSucio);
            }
        }

        public override void Eliminar()
        {
            using (AmbitoTransa ambito = this.CrearAmbitoTransa("Eliminar Rally"))
            {
                // Each inscribed pilot and then each sector is deleted before the rally itself,
                // all in one scope, with Commit reached only if every step returns. Reading
                // Sectores here loads the sectors if they were not loaded yet.
                for (int i = 0; i < this.PilotosCarrera.Count; i++)
                    this.PilotosCarrera[i].Eliminar();
                for (int i = 0; i < this.Sectores.Count; i++)
                    this.Sectores[i].Eliminar();
                base.Eliminar();
                ambito.Commit();
            }
        }

        internal void ActualizarYGuardarClasificacionCarreraCampeonato()
        {
            EColeccion<ECampeonatoInscrito> campeonatos = GetCampeonatosInscrito();
            // For each championship the rally is entered in, three sets are recalculated and saved
            // in order. The first is the with-points rows for ci.Campeonato. The other two are
            // plain classification rows for the championship reached by following Campeonato two
            // and three times.
            foreach (ECampeonatoInscrito ci in campeonatos)
            {
                EColeccion<EClasificacionCarreraCampeonatoConPuntos> puntos = EClasificacionCarreraCampeonatoConPuntos.GetCollection(ci.Campeonato, this);
                EClasificacionCarreraCampeonatoConPuntos.ActualizarClasificacion(puntos);
                puntos.Guardar();
                EColeccion<EClasificacionCarreraCampeonato> clasificaciones = EClasificacionCarreraCampeonato.GetCollection(ci.Campeonato.Campeonato,this);
                EClasificacionCarreraCampeonato.ActualizarClasificacion(clasificaciones);
                clasificaciones.Guardar();
                EColeccion<EClasificacionCarreraCampeonato> todasLasClasificaciones = EClasificacionCarreraCampeonato.GetCollection(ci.Campeonato.Campeonato.Campeonato,this);
                EClasificacionCarreraCampeonato.ActualizarClasificacion(todasLasClasificaciones);
                todasLasClasificaciones.Guardar();
            }
        }





    }
}
