/*
 * Holds a race classification row as seen inside one championship: it links a championship and an
 * EClasificacionCarrera, stores a position, and derives time gaps and display strings.
 * TiempoAnterior and TiempoPrimero are fetched lazily through GetTiempo on first read.
 * ActualizarClasificacion overwrites both after sorting a collection by Tiempo and renumbering
 * Puesto. Most text properties delegate to the linked race classification. The static
 * GetCollection overloads build per-championship lists from either a rally's total classifications
 * or a heat's or stage's classifications.
 */
using System;
using Aldatix.Negocio;
using Aldatix.Dal;
using System.ComponentModel;

namespace Negocio
{
    [Tabla("ClasificacionesCarreraCampeonato")]
    public class EClasificacionCarreraCampeonato: EIdBase, IClasificacion
    {
        public const string NPPuesto = "Puesto";
        public const string NPCampeonato = "Campeonato";
        public const string NPClasificacionCarrera = "ClasificacionCarrera";
        public const string NPTiempo = "Tiempo";
        public const string NPTiempoAnterior = "TiempoAnterior";
        public const string NPTiempoPrimero = "TiempoPrimero";
        public const string NPDorsal = "Dorsal";
        public const string NPPiloto = "Piloto";
        public const string NPVehiculo = "Vehiculo";
        public const string NPTiempoToString = "TiempoToString";
        public const string NPDifTiempoAnteriorToString = "DifTiempoAnteriorToString";
        public const string NPDifTiempoPrimeroToString = "DifTiempoPrimeroToString";
        public const string NPMotivoAbandono = "MotivoAbandono";
        public const string NPEscuderia = "Escuderia";
        public const string NPNombreCarrera = "NombreCarrera";
        public const string NPNombreClasificacion = "NombreClasificacion";

        private int mPuesto;
        private ECampeonato mCampeonato;
        private EClasificacionCarrera mClasificacionCarrera;
        /// <summary>
        /// Null is a real value here, meaning there is no reference time (for example, for the
        /// leader). That is why separate flags record whether a value was already computed.
        /// </summary>
        private TimeSpan? mTiempoAnterior = null;
        private TimeSpan? mTiempoPrimero = null;
        /// <summary>
        /// These flags are set by the lazy getters and the setters and are never reset in this
        /// class, so a later change to Puesto does not refresh the cached times.
        /// </summary>
        private bool mTiempoAnteriorCargado = false;
        private bool mTiempoPrimeroCargado = false;

        #region constructores
        public EClasificacionCarreraCampeonato(): base() { }

        public EClasificacionCarreraCampeonato(int vId) : base(vId) { }

        protected override void InicializarObjetoNuevo()
        {
        }
        #endregion constructores

        public override bool EsMasculino
        {
            get { return false; }
        }

        public override string NombreDeLaEntidad
        {
            get { return "ClasificacionCarreraCampeonato"; }
        }

        public override bool Modificable(string nombreProp)
        {
            if (!EstaCargado) return true;
            else
                return true;
        }

        [Browsable(false)]
        public override string NPToString
        {
            get { return ""; }
        }

        #region Campos
        [Requerido, Campo]
        public int Puesto
        {
            get
            {
                PrePropertyRead(NPPuesto);
                return mPuesto;
            }
            set
            {
                PrePropertyChanged(NPPuesto);
                mPuesto = value;
                OnPropertyChanged(NPPuesto);
            }
        }

        [Requerido, Campo("CampeonatoId")]
        public virtual ECampeonato Campeonato
        {
            get
            {
                PrePropertyRead(NPCampeonato);
                return mCampeonato;
            }
            set
            {
                PrePropertyChanged(NPCampeonato);
                mCampeonato = value;
                OnPropertyChanged(NPCampeonato);
            }
        }

        [Requerido, Campo("ClasificacionCarreraId")]
        public EClasificacionCarrera ClasificacionCarrera
        {
            get
            {
                PrePropertyRead(NPClasificacionCarrera);
                return mClasificacionCarrera;
            }
            set
            {
                PrePropertyChanged(NPClasificacionCarrera);
                mClasificacionCarrera = value;
                OnPropertyChanged(NPClasificacionCarrera);
            }
        }
        #endregion Campos
        #region Campos relacionados

        public TimeSpan Tiempo
        {
            get
            {
                // Without a linked race classification the time is zero, so such rows sort first
                // when ordered by Tiempo.
                if (ClasificacionCarrera == null) { return new TimeSpan(); }
                else
                    return ClasificacionCarrera.TiempoEfectivo;
            }
        }
        public TimeSpan? TiempoAnterior
        {
            get
            {
                if (!mTiempoAnteriorCargado)
                {
                    // For Puesto 1 this asks for position 0; what comes back depends on
                    // ClasificacionCarrera.GetTiempo.
                    mTiempoAnterior = GetTiempo(Puesto - 1);
                    mTiempoAnteriorCargado = true;
                }
                return mTiempoAnterior;
            }
            set
            {
                // Marking the value as loaded keeps an assigned null, such as the leader's, from
                // being replaced later by the lazy lookup.
                this.mTiempoAnterior = value;
                this.mTiempoAnteriorCargado = true;
            }
        }
        public TimeSpan? TiempoPrimero
        {
            get
            {
                
                if (!mTiempoPrimeroCargado) 
                {
                    mTiempoPrimero = GetTiempo(1);
                    mTiempoPrimeroCargado = true;
                }
                return  mTiempoPrimero;
            }
            set
            {
                this.mTiempoPrimero = value;
                this.mTiempoPrimeroCargado = true;
            }
        }
        public string Dorsal
        {
            // Dorsal, Piloto, Vehiculo, MotivoAbandono, Escuderia and NombreCarrera read
            // ClasificacionCarrera without a null check, unlike Tiempo, so the link must be set.
            get { return ClasificacionCarrera.Dorsal; }
        }
        public string Piloto
        {
            get { return ClasificacionCarrera.Piloto; }
        }
        public string Vehiculo
        {
            get { return ClasificacionCarrera.Vehiculo; }
        }
        public string TiempoToString
        {
            get { return CToString.ToString(Tiempo); }
        }
        /// <summary>
        /// Gap to the row placed just ahead: own time minus that time. For example, 1:02:03.500
        /// minus 1:01:58.250 gives "00 : 00 : 05 : 250". The result is empty when there is no
        /// previous time.
        /// </summary>
        public string DifTiempoAnteriorToString
        {
            get 
            {
                if (TiempoAnterior.HasValue)
                {
                    TimeSpan res = Tiempo;
                    return CToString.ToString(res.Subtract(TiempoAnterior.Value));
                }
                else
                    return "";
            }
        }
        /// <summary>
        /// Same calculation against the leader's time; the leader itself shows all zeros because
        /// its TiempoPrimero is its own time.
        /// </summary>
        public string DifTiempoPrimeroToString
        {
            get
            {
                if (TiempoPrimero.HasValue)
                {
                    TimeSpan res = Tiempo;
                    return CToString.ToString(res.Subtract(TiempoPrimero.Value));
                }
                else
                    return "";
            }
        }
        public string MotivoAbandono
        {
            get { return ClasificacionCarrera.MotivoAbandono; }
        }
        public string Escuderia
        {
            get { return ClasificacionCarrera.Escuderia; }
        }
        public string NombreCarrera
        {
            get { return ClasificacionCarrera.NombreCarrera; }
        }
        public string NombreClasificacion 
        {
            get 
            {
                // Reads the mCampeonato field directly, so the PrePropertyRead hook for Campeonato
                // does not run here.
                if (mCampeonato != null)
                {
                    string titulo = "";
                    // At pilot level the title runs up two parent levels (grandparent, parent,
                    // self); at level 1 it uses the parent and self; otherwise self alone. Each
                    // part is the championship object's string form.
                    if (mCampeonato.Nivel == NivelCampeonato.Piloto)
                    {
                        titulo = mCampeonato.Campeonato.Campeonato + " - Grupo " + mCampeonato.Campeonato + " - Clase " + mCampeonato;
                    }
                    else
                    {
                        if (mCampeonato.Nivel == 1)
                        {
                            titulo = mCampeonato.Campeonato + " - Grupo " + mCampeonato; 
                        }
                        else
                        {
                            titulo = ""+mCampeonato;
                        }
                    }
                    string nombre = ClasificacionCarrera.NombreClasificacion;
                    // Only the literal text "Clasificación General" is replaced by the built
                    // title; a name without that text comes back unchanged.
                    nombre = nombre.Replace("Clasificación General", titulo);
                    return nombre;
                }
                else
                    return "";
            }
        }
        #endregion Campos relacionados

        /// <summary>
        /// Asks each total rally classification for its row in the given championship and keeps
        /// only the non-null ones, in the rally's order.
        /// </summary>
        public static EColeccion<EClasificacionCarreraCampeonato> GetCollection(ECampeonato campeonato, ERally rally)
        {
            EColeccion<EClasificacionCarreraCampeonato> toReturn = new EColeccion<EClasificacionCarreraCampeonato>();

            EColeccion<EClasificacionTotalRally> col = rally.ClasificacionesRally;
            foreach (EClasificacionTotalRally actu in col)
            {
                EClasificacionCarreraCampeonato fila = actu.GetClasificacionCarreraCampeonato(campeonato);
                if (fila != null) { toReturn.Add(fila); }
            }
            return toReturn;
        }

        public static EColeccion<EClasificacionCarreraCampeonato> GetCollection(ECampeonato campeonato, ECronometrable cronometrable)
        {
            // The source list is the heat classifications for a Manga and the stage
            // classifications for a Tramo.
            IEColeccion col = null;
            if (cronometrable.Tipo == TipoCronometrable.Manga)
            {
                col = cronometrable.ClasificacionesManga;
            }
            else if (cronometrable.Tipo == TipoCronometrable.Tramo)
            {
                col = cronometrable.ClasificacionesTramo;
            }

            EColeccion<EClasificacionCarreraCampeonato> toReturn = new EColeccion<EClasificacionCarreraCampeonato>();
            foreach (ESinClaveBase actu in col)
            {
                // Items that are not EClasificacionCarrera are skipped by the as-cast, as are rows
                // with no entry for this championship.
                EClasificacionCarrera fila = actu as EClasificacionCarrera;
                EClasificacionCarreraCampeonato res = null;

                if (fila != null) { res = fila.GetClasificacionCarreraCampeonato(campeonato); }

                if (res != null) { toReturn.Add(res); }

            }

            return toReturn;

        }

        /// <summary>
        /// Both the race link and the championship are needed for the lookup; otherwise no time is
        /// returned.
        /// </summary>
        private TimeSpan? GetTiempo(int puesto)
        {
            if (ClasificacionCarrera != null && Campeonato != null)
                return ClasificacionCarrera.GetTiempo(puesto, Campeonato);
            else
                return null;
        }

        /// <summary>
        /// Ranks a championship's rows in place. It sorts ascending by Tiempo and then walks the
        /// order. Retired or hidden rows get Puesto 0 and use up no position. Every other row gets
        /// the next position from 1, the leader's time as TiempoPrimero and the previous placed
        /// row's time as TiempoAnterior. For example, A at 10:00, retired B and C at 10:05 give A
        /// 1, B 0 and C 2, with a gap of 5 s. A null collection is left alone.
        /// </summary>
        internal static void ActualizarClasificacion(EColeccion<EClasificacionCarreraCampeonato> col)
        {
            if (col != null)
            {
                col.ApplySort(NPTiempo, ListSortDirection.Ascending);
                EClasificacionCarreraCampeonato carreraPrimero = null;
                EClasificacionCarreraCampeonato carreraAnterior = null;
                int puesto = 1;
                for ( int i = 0; i < col.Count; i++)
                {
                    EClasificacionCarreraCampeonato clasificacionCarrera = col[i];
                    if (clasificacionCarrera.HaAbandonado() || !(clasificacionCarrera.EsMostrable()))
                    {
                        clasificacionCarrera.Puesto = 0;
                    }
                    else
                    { 
                        if (puesto == 1) 
                        {
                            carreraPrimero = clasificacionCarrera;
                            // Null here makes the leader's DifTiempoAnteriorToString return an
                            // empty string.
                            carreraPrimero.TiempoAnterior = null;
                        }
                        else 
                        {
                            // Uses the previous placed row, skipping retired or hidden rows.
                            clasificacionCarrera.TiempoAnterior = carreraAnterior.Tiempo;
                        }
                        clasificacionCarrera.Puesto = puesto;
                        // Set on every placed row, including the leader, which therefore gets its
                        // own time.
                        clasificacionCarrera.TiempoPrimero = carreraPrimero.Tiempo;
                        carreraAnterior = clasificacionCarrera;
                        puesto++;
                    }
                }
            }
        }

        /// <summary>
        /// True only when both links are set and the pilot's championship inscriptions include this
        /// championship, either directly or as a class through ClasePertenece.
        /// </summary>
        private bool EstaOK()
        {
            if (mClasificacionCarrera != null && mCampeonato != null)
            {
                EColeccion<ECampeonatoInscrito> lista = ClasificacionCarrera.PilotoCarrera.CampeonatosInscrito;
                foreach (ECampeonatoInscrito actu in lista)
                {
                    if (mCampeonato.Equals(actu.Campeonato) || actu.ClasePertenece(mCampeonato))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// HaAbandonado and EsMostrable delegate to the linked race classification, which must not
        /// be null.
        /// </summary>
        public bool HaAbandonado()
        {
            return ClasificacionCarrera.HaAbandonado();
        }

        public bool EsMostrable()
        {
            return ClasificacionCarrera.EsMostrable();
        }
    }
}
