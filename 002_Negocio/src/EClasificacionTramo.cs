/*
 * Holds one competitor's classification for a single timed stage (Cronometrable), mapped to the
 * ClasificacionesCarrera table and linked to an overall rally classification. Changes to this
 * entry's arrival time, departure time and retirement are copied into that rally classification
 * and flagged, and GuardarCore then saves the rally record in the same transaction as this entry.
 * The Cronometrable recomputes the stage ranking, while championship rankings are rebuilt from
 * EClasificacionCarreraCampeonato lists for each championship. Effective time is the real time
 * plus the pilot's temporal penalties recorded for this same stage.
 */
using System;
using System.ComponentModel;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;
using System.Collections.Generic;
using Aldatix.Dal;

namespace Negocio
{
    [Tabla("ClasificacionesCarrera")]
    public class EClasificacionTramo : EClasificacionCarrera
    {
        #region Nombres de propiedades

        public const string NPCronometrable = "Cronometrable";
        public const string NPClasificacionRally = "ClasificacionRally";

        #endregion

        private ECronometrable mCronometrable;
        private EClasificacionTotalRally mClasificacionRally;
        /// <summary>
        /// Set when a time or retirement change has been copied into the rally classification;
        /// GuardarCore saves the rally record only while this is true.
        /// </summary>
        private bool mGuardarClasificacionRally = false;

        #region Constructores

        public EClasificacionTramo()
        {
        }
        public EClasificacionTramo(Int32 vId)
            : base(vId)
        {
        }

        #endregion

        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
            // New entries are tagged with the Tramo classification type.
            TipoClasificacion = TipoClasificacionCarrera.Tramo;
        }
        protected override void GuardarCore()
        {
            // Both saves run inside one transaction scope, so if the rally save throws before
            // Commit, this entry's save is not committed either.
            using (AmbitoTransa transa = CrearAmbitoTransa("Guardar clasificacion tramo"))
            {
                base.GuardarCore();
                if (mGuardarClasificacionRally && mClasificacionRally != null)
                {
                    mClasificacionRally.Guardar();
                }
                transa.Commit();
            }
        }
        public override void Deshacer()
        {
            base.Deshacer();
        }
                
        #region Comportamientos principales

        public override bool EsMasculino
        {
            get { return false; }
        }

        public override string NombreDeLaEntidad
        {
            get
            {
                return "ClasificacionTramo";
            }
        }

        /// <summary>
        /// Every property stays editable, loaded or not; the switch has only a default case.
        /// </summary>
        public override bool Modificable(string nombreProp)
        {
            if (!EstaCargado) return true;
            switch (nombreProp)
            {
                default:
                    return true;
            }
        }

        [Browsable(false)]
        public override string NPToString
        {
            get
            {
                return base.NPToString;
            }
        }

        #endregion

        [Campo("CronometrableId",Tamanyo = 50)]
        public ECronometrable Cronometrable
        {
            get
            {
                PrePropertyRead(NPCronometrable);
                return mCronometrable;
            }
            set
            {
                PrePropertyChanged(NPCronometrable);
                mCronometrable = value;
                OnPropertyChanged(NPCronometrable);
            }
        }


        [Campo("ClasificacionRallyId")]
        public EClasificacionTotalRally ClasificacionRally
        {
            get
            {
                PrePropertyRead(NPClasificacionRally);
                return mClasificacionRally;
            }
            set
            {
                PrePropertyChanged(NPClasificacionRally);
                mClasificacionRally = value;
                // A new entry linked to a rally classification that has already retired takes over
                // its flag and reason. base.Abandono is set directly so that the overridden setter
                // does not write back into the rally or append the stage name.
                if (EsNuevo && mClasificacionRally.Abandono)
                {
                    base.Abandono = mClasificacionRally.Abandono;
                    MotivoAbandono = mClasificacionRally.MotivoAbandono;
                }
                OnPropertyChanged(NPClasificacionRally);
            }
        }

        public override TimeSpan TiempoRealLLegada
        {
            get
            {
                return base.TiempoRealLLegada;
            }
            internal set
            {
                // The rally arrival time is shifted by this stage's change: rally old minus
                // previous stage time plus new stage time. Example: rally 1:10:00 with the stage
                // going from 0:05:00 to 0:04:30 gives 1:09:30. That value is written back as hour,
                // minute, second and millisecond strings. Only loaded entries propagate, and the
                // rally is flagged only when its value actually changes.
                TimeSpan tiempoAnterior = base.TiempoRealLLegada;
                base.TiempoRealLLegada = value;
                if (EstaCargado)
                {
                    TimeSpan tiempoNuevo = ClasificacionRally.TiempoRealLLegada;
                    tiempoNuevo = tiempoNuevo.Subtract(tiempoAnterior).Add(value);
                    if (!tiempoNuevo.Equals(ClasificacionRally.TiempoRealLLegada))
                    {
                        ClasificacionRally.HoraLLegada = tiempoNuevo.Hours.ToString();
                        ClasificacionRally.MinutosLLegada = tiempoNuevo.Minutes.ToString();
                        ClasificacionRally.SegundosLLegada = tiempoNuevo.Seconds.ToString();
                        ClasificacionRally.MilesimasLLegada = tiempoNuevo.Milliseconds.ToString();
                        mGuardarClasificacionRally = true;
                    }
                }
            }
        }
        public override TimeSpan TiempoRealSalida
        {
            get
            {
                return base.TiempoRealSalida;
            }
            internal set
            {
                // Same propagation as the arrival time, applied to the rally's departure fields.
                TimeSpan tiempoAnterior = base.TiempoRealSalida;
                base.TiempoRealSalida = value;
                if (EstaCargado)
                {
                    TimeSpan tiempoNuevo = ClasificacionRally.TiempoRealSalida;
                    tiempoNuevo = tiempoNuevo.Subtract(tiempoAnterior).Add(value);
                    if (!tiempoNuevo.Equals(ClasificacionRally.TiempoRealSalida))
                    {
                        ClasificacionRally.HoraSalida = tiempoNuevo.Hours.ToString();
                        ClasificacionRally.MinutosSalida = tiempoNuevo.Minutes.ToString();
                        ClasificacionRally.SegundosSalida = tiempoNuevo.Seconds.ToString();
                        ClasificacionRally.MilesimasSalida = tiempoNuevo.Milliseconds.ToString();
                        mGuardarClasificacionRally = true;
                    }

                }
            }
        }





        public override string NombreClasificacion
        {
            // Built from the stage's display text followed by a fixed general-classification
            // suffix.
            get { return Cronometrable.ToString() + " - Clasificación General"; }
        }


        public override bool Abandono
        {
            get
            {
                // Retirement is read from the rally classification, so entries linked to the same
                // rally classification all report the same value.
                return ClasificacionRally.Abandono;
            }
            set
            {
                // Setting true appends this stage's name to the rally retirement reason,
                // comma-separated, unless it is already there. Setting false removes that name but
                // leaves any separator.
                base.Abandono = value;
                ClasificacionRally.Abandono = value;
                if (value)
                {
                    if (String.IsNullOrEmpty(ClasificacionRally.MotivoAbandono))
                    {
                        ClasificacionRally.MotivoAbandono = Cronometrable.ToString();
                    }
                    else if (!ClasificacionRally.MotivoAbandono.Contains(Cronometrable.ToString()))
                    {
                        ClasificacionRally.MotivoAbandono += ", " + Cronometrable.ToString();
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(ClasificacionRally.MotivoAbandono))
                    {
                        // Example: reason "TC1, TC2" with stage "TC1" becomes ", TC2".
                        ClasificacionRally.MotivoAbandono = ClasificacionRally.MotivoAbandono.Replace(Cronometrable.ToString(), "");
                    }
                }
                // Flagged even when no value changed, so the next GuardarCore saves the rally
                // record as well.
                mGuardarClasificacionRally = true;
            }
        }


        public override IEColeccion ClasificacionesCarreraCampeonatos
        {
            get
            {
                // Loaded on first access with the championship entries that reference this
                // classification; the query runs even for a new entry.
                if (mClasificacionesCarreraCampeonatos == null)
                {
                    mClasificacionesCarreraCampeonatos = new EColeccion<EClasificacionCarreraCampeonato>();
                    mClasificacionesCarreraCampeonatos.Filtros.Add("ClasificacionCarrera", this);
                    mClasificacionesCarreraCampeonatos.Cargar();
                    mClasificacionesCarreraCampeonatos.AddingNew += new AddingNewEventHandler(mClasificacionesCarreraCampeonatos_AddingNew);
                }
                return mClasificacionesCarreraCampeonatos;
            }
        }

        /// <summary>
        /// New championship rows start out linked to this classification.
        /// </summary>
        void mClasificacionesCarreraCampeonatos_AddingNew(object sender, AddingNewEventArgs e)
        {
            EClasificacionCarreraCampeonato eccc = new EClasificacionCarreraCampeonato();
            eccc.ClasificacionCarrera = this;
            e.NewObject = eccc;
        }


        #region GetCollection

        public static EColeccion<EClasificacionTramo> GetCollection()
        {
            return GetCollection(false, false);
        }
        /// <summary>
        /// With vacio the collection comes back unloaded; otherwise it loads with no filter,
        /// asynchronously if requested.
        /// </summary>
        public static EColeccion<EClasificacionTramo> GetCollection(bool vacio, bool asincronamente)
        {
            EColeccion<EClasificacionTramo> clasificaciones = new EColeccion<EClasificacionTramo>();
            clasificaciones.ColumnaMostrarRango();
            if (!vacio) clasificaciones.Cargar(asincronamente);
            return clasificaciones;
        }

        #endregion

        protected override void ActualizarClasificacion()
        {
            // The stage's Cronometrable recomputes the ranking; without one nothing happens.
            if (Cronometrable != null)
            {
                Cronometrable.ActualizarClasificacion();
            }
        }
        protected override void ActualizarClasificacionesCampeonato()
        {
            // For each championship this entry belongs to, the code reloads that championship's
            // entries for the same stage, re-ranks them and saves them. Positions are therefore
            // recomputed for the whole stage in that championship, not only for this competitor.
            EColeccion<EClasificacionCarreraCampeonato> coleccion = ClasificacionesCarreraCampeonatos as EColeccion<EClasificacionCarreraCampeonato>;
            foreach (EClasificacionCarreraCampeonato eccc in coleccion)
            {
                EColeccion<EClasificacionCarreraCampeonato> lista = EClasificacionCarreraCampeonato.GetCollection(eccc.Campeonato, Cronometrable);
                EClasificacionCarreraCampeonato.ActualizarClasificacion(lista);
                lista.Guardar();
            }
        }

        /// <summary>
        /// Delegates to the stage; null when no stage is set.
        /// </summary>
        public override TimeSpan? GetTiempo(int puesto)
        {
            if (Cronometrable != null)
            {
                return Cronometrable.GetTiempo(puesto);
            }
            else return null;
        }

        public override TimeSpan? GetTiempo(int puesto, Negocio.ECampeonato campeonato)
        {
            // Returns the time of the first championship entry for this stage in the given
            // position; a position of zero or below, or no match, gives null.
            if (puesto > 0)
            {
                EColeccion<EClasificacionCarreraCampeonato> lista = EClasificacionCarreraCampeonato.GetCollection(campeonato, Cronometrable);
                if (lista != null)
                {
                    foreach (EClasificacionCarreraCampeonato eccc in lista)
                    {
                        if (eccc.Puesto == puesto)
                        {
                            return eccc.Tiempo;
                        }
                    }
                }
            }
            return null;

        }
        public override int GetPuntos(int puesto, Negocio.ECampeonato campeonato)
        {
            // Returns -1 for every position and championship.
            return -1;
        }

        public override void Eliminar()
        {
            // The entry is removed from the rally's stage list and the rally is saved before this
            // entry itself is deleted.
            if (mClasificacionRally != null)
            {
                mClasificacionRally.ClasificacionTramos.Remove(this);
                ClasificacionRally.Guardar();
            }
            base.Eliminar();
        }

        protected override TimeSpan GetTiempoEfectivo()
        {
            TimeSpan base_;
            base_ = new TimeSpan();

            // The pilot's penalties are reloaded on every call so newly recorded ones count. Only
            // temporal penalties whose stage Id matches this stage are summed. Example: real
            // 0:05:00 with 0:00:10 and 0:00:20 for this stage gives 0:05:30.
            EColeccion<ESancion> lista = PilotoCarrera.Sanciones;
            lista.Cargar();

            foreach (ESancion s in lista)
            {
                if (s.TipoSancion == TipoSancion.Temporal && s.Cronometrable != null && s.Cronometrable.Id == Cronometrable.Id)
                {
                    base_= base_.Add((TimeSpan)s.Tiempo);
                }
            }

            return TiempoReal.Add(base_);
        }
        public override bool HaAbandonado()
        {
            // Retirement is decided by the rally classification, not by this stage.
            return ClasificacionRally.HaAbandonado();
        }
        public override bool EstaVacio
        {
            get
            {
                // Only the minute, second and millisecond components are tested and hours and days
                // are not, so 1:00:00 also counts as empty.
                return TiempoEfectivo.Minutes==0 && TiempoEfectivo.Seconds == 0 && TiempoEfectivo.Milliseconds == 0;
            }
        }
    }
}
