/*
 * Models a championship race classification entry that adds points to the inherited place and time
 * data, stored in its own table. ActualizarClasificacion sorts a collection by time. It then
 * renumbers the places and assigns points through the scoring calculator of the matching
 * ECampeonatoPuntuable. It also pushes the previous and leading rows' points into each entry. When
 * those values were not pushed, PuntosPrimero and PuntosAnterior fetch them lazily from the race
 * classification through GetPuntos, caching the result behind a loaded flag. The two GetCollection
 * overloads gather entries from either a rally's total classifications or an official heat's
 * classifications, and both need a championship of pilot level.
 */
using System;
using System.ComponentModel;
using Aldatix.Negocio;
using Aldatix.Dal;

namespace Negocio
{
    [Serializable]
    [Tabla("ClasificacionesCarreraCampeonatosConPuntos")]
    public class EClasificacionCarreraCampeonatoConPuntos : EClasificacionCarreraCampeonato
    {
        /// <summary>
        /// Property-name keys; NPPuntos is the one passed to the read and change notifications of
        /// Puntos.
        /// </summary>
        public const string NPPuntos = "Puntos";
        public const string NPPuntosPrimero = "PuntosPrimero";
        public const string NPPuntosAnterior = "PuntosAnterior";
        public const string NPDifPuntosAnterior = "DifPuntosAnterior";
        public const string NPDifPuntosPrimero = "DifPuntosPrimero";

        private int mPuntos;
        private int? mPuntosPrimero;
        private int? mPuntosAnterior;
        /// <summary>
        /// The loaded flags tell "not looked up yet" apart from a lookup that returned null, so a
        /// null result is cached rather than fetched again on every read.
        /// </summary>
        private bool mPuntosPrimeroCargado = false;
        private bool mPuntosAnteriorCargado = false;


        public EClasificacionCarreraCampeonatoConPuntos()
            : base()
        {
            
        }
        public EClasificacionCarreraCampeonatoConPuntos(int vId) : base(vId)
        { }

        /// <summary>
        /// The championship check runs inside the transaction scope and before base.GuardarCore, so
        /// a missing or non-pilot championship throws before anything is saved and the scope is
        /// left without Commit.
        /// </summary>
        protected override void GuardarCore()
        {
            using(AmbitoTransa t = CrearAmbitoTransa("Guardar clasificacion con puntos"))
            {
                if(Campeonato == null || Campeonato.Nivel != NivelCampeonato.Piloto)
                {
                    throw new Exception("El campeonato asignado debe ser una clase.");
                }

                base.GuardarCore();

                t.Commit();
            }
        }
        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();

        }

        public override bool EsMasculino
        {
            get { return false; }
        }
        /// <summary>
        /// La descripción que tendrá la entidad en los mensajes
        /// que se le muestren al usuario.
        /// </summary>
        public override string NombreDeLaEntidad
        {
            get { return "ClasificacionCarreraCampeonatoConPuntos"; }
        }
        /// <summary>
        /// Devuelve true si la propiedad puede modificarse; en caso contrario, false.
        /// El nombre de la propiedad es insensible a mayúsculas y minúsculas.
        /// </summary>
        /// <param name="nombreProp"></param>
        /// <returns></returns>
        public override bool Modificable(string nombreProp)
        {
            return true;
        }

        [Browsable(false)]
        public override string NPToString
        {
            get
            {
                return base.NPToString;
            }
        }

        [Campo]
        public int Puntos
        {
            get
            {
                PrePropertyRead(NPPuntos);
                return mPuntos;
            }
            set
            {
                PrePropertyChanged(NPPuntos);
                mPuntos = value;
                OnPropertyChanged(NPPuntos);
            }
        }

        /// <summary>
        /// The first read calls GetPuntos(1) and caches its result, null included; the setter
        /// replaces the cache and marks it loaded, so a value pushed by ActualizarClasificacion is
        /// never overwritten by a lookup.
        /// </summary>
        public int? PuntosPrimero
        {
            get
            {
                if (!mPuntosPrimeroCargado)
                {
                    mPuntosPrimero = GetPuntos(1);
                    mPuntosPrimeroCargado = true;
                }
                return mPuntosPrimero;
            }
            set
            {
                mPuntosPrimero = value;
                mPuntosPrimeroCargado = true;
            }
        }
        public int? PuntosAnterior
        {
            get
            {
                if (!mPuntosAnteriorCargado)
                {
                    // For the leader (Puesto 1) the lookup asks for place 0, which GetPuntos
                    // answers with null; the flag is raised before the call, so the lookup is not
                    // repeated even if it throws.
                    mPuntosAnteriorCargado = true;
                    mPuntosAnterior = GetPuntos(Puesto - 1);
                }
                return mPuntosAnterior;
            }
            set
            {
                mPuntosAnterior = value;
                mPuntosAnteriorCargado = true;
            }
        }
        public string DifPuntosAnterior
        {
            get
            {
                // The gap is the previous row's points minus this row's, for example 25 - 20 gives
                // "5"; when there is no previous row, a dotted placeholder is returned instead of
                // a number.
                if (PuntosAnterior.HasValue)
                    return (PuntosAnterior.Value - Puntos).ToString();
                else
                    return "..........";
            }
        }

        public string DifPuntosPrimero
        {
            get
            {
                if (PuntosPrimero.HasValue)
                    return (PuntosPrimero.Value - Puntos).ToString();
                else
                    return "..........";
            }
        }

        /// <summary>
        /// Devuelve las clasificaciones de cada concursante en el campeonato.
        /// </summary>
        /// <param name="campeonato"></param>
        /// <param name="rally"></param>
        /// <returns></returns>
        public static EColeccion<EClasificacionCarreraCampeonatoConPuntos> GetCollection(ECampeonato campeonato, ERally rally)
        {
            // Returns null, not an empty collection, for a missing or non-pilot championship;
            // rally is used without a check and must not be null.
            if (campeonato == null || campeonato.Nivel != NivelCampeonato.Piloto) return null;
            EColeccion<EClasificacionTotalRally> cls = rally.ClasificacionesRally;
            EColeccion<EClasificacionCarreraCampeonatoConPuntos> res = new EColeccion<EClasificacionCarreraCampeonatoConPuntos>();
            foreach (EClasificacionTotalRally cr in cls)
            {
                // Total classifications that yield no entry for this championship are skipped, so
                // the result can be shorter than the rally classification.
                EClasificacionCarreraCampeonatoConPuntos cc = cr.GetClasificacionCarreraCampeonatoConPuntos(campeonato);
                if (cc != null)
                {
                    res.Add(cc);
                }
            }
            return res;
        }

        /// <summary>
        /// Devuelve las clasificaciones de cada piloto en la mangay en el campeonato.
        /// </summary>
        /// <param name="campeonato"></param>
        /// <param name="cronometrable"></param>
        /// <returns></returns>
        public static EColeccion<EClasificacionCarreraCampeonatoConPuntos> GetCollection(ECampeonato campeonato, ECronometrable cronometrable)
        {
            // The cronometrable is reloaded as a heat by its Id; null is returned when no such
            // heat exists, when the championship is not of pilot level, or when the heat is not of
            // type MOfcial.
            EManga manga = new EManga(cronometrable.Id);
            if (!manga.Existe)
            {
                return null;
            }
            if (campeonato != null && campeonato.Nivel == NivelCampeonato.Piloto && manga.TipoManga == TipoManga.MOfcial)
            {
                EColeccion<EClasificacionCarreraCampeonatoConPuntos> res = new EColeccion<EClasificacionCarreraCampeonatoConPuntos>();
                EColeccion<EClasificacionManga> cls = cronometrable.ClasificacionesManga;
                foreach (EClasificacionManga cr in cls)
                {
                    // The as cast turns entries that are not of the points subclass into null, so
                    // they are dropped along with missing ones.
                    EClasificacionCarreraCampeonatoConPuntos cc = cr.GetClasificacionCarreraCampeonato(campeonato) as EClasificacionCarreraCampeonatoConPuntos;
                    if (cc != null)
                    {
                        res.Add(cc);
                    }
                }
                return res;
            }
            return null;
        }

        private int? GetPuntos(int puesto)
        {
            // Places below 1 and a missing race classification give null without a lookup, which
            // covers both withdrawn rows (place 0) and the leader's "previous" place.
            if(puesto > 0 && ClasificacionCarrera != null)
                return ClasificacionCarrera.GetPuntos(puesto, Campeonato); 
             return null;
        }

        /// <summary>
        /// Rewrites places, time gaps, points and point gaps of every row in place; the collection
        /// itself is re-sorted by time, and a null or empty collection is left untouched.
        /// </summary>
        static internal void ActualizarClasificacion(EColeccion<EClasificacionCarreraCampeonatoConPuntos> col)
        {
            if (col != null && col.Count > 0)
            {
                //1º ordenar en tiempo ascendente
                col.ApplySort(NPTiempo, ListSortDirection.Ascending);

                int i = 0;
                int puesto = 1;
                EClasificacionCarreraCampeonatoConPuntos cls1 = null;
                EClasificacionCarreraCampeonatoConPuntos anterior = null;
                EClasificacionCarreraCampeonatoConPuntos cls;
                while (i < col.Count)
                {
                    cls = col[i++];

                    // A withdrawn or hidden row gets place 0 and no points, as in the base class;
                    // the others are numbered after the row placed before them.
                    if (cls.HaAbandonado() || !cls.EsMostrable())
                    {
                        cls.Puesto = 0;
                        cls.Puntos = 0;
                        continue;
                    }

                    //Asignar al primero
                    if (anterior == null)
                    {
                        // cls1 is the first row that is counted, not necessarily col[0], because
                        // withdrawn or hidden rows earlier in the order are skipped.
                        cls1 = cls;
                    }

                    //Asignar la diferencia con el anterior
                    cls.TiempoAnterior = anterior == null ? (TimeSpan?)null : anterior.Tiempo;

                    //Corregir el puesto
                    cls.Puesto = puesto++;
                    

                    //La diferencia con el primero
                    cls.TiempoPrimero = cls1.Tiempo;
                    
                    //Poner los puntos
                    ECampeonatoPuntuable cp = new ECampeonatoPuntuable(cls.Campeonato.Campeonato.Campeonato, cls.ClasificacionCarrera.PilotoCarrera.Carrera);
                    // Without a scoring entry for this championship and race, the row still takes
                    // a place but scores 0 points.
                    if (cp.Existe)
                    {
                        // The place counts only ranked rows, while col.Count includes withdrawn
                        // and hidden ones; for example, with 10 rows of which 2 are withdrawn, the
                        // third ranked row calls DevolverPuntos(3, 10).
                        cls.Puntos = cp.CalculadorPuntos.DevolverPuntos(cls.Puesto, col.Count);
                    }
                    else
                    {
                        cls.Puntos = 0;
                    }

                    //Diferencias
                    if (anterior == null)
                    {
                        // Assigning through the property marks the value as loaded, so the leader
                        // keeps a null PuntosAnterior and no later lookup replaces it.
                        cls.PuntosAnterior = null;

                    }
                    else
                    {
                        cls.PuntosAnterior = anterior.Puntos;
                    }
                    // The leader is processed first in the loop, so its points are already
                    // computed; for the leader itself this equals its own points, and
                    // DifPuntosPrimero reads "0".
                    cls.PuntosPrimero = cls1.Puntos;

                    // Only ranked rows become the previous row, so a withdrawn row between two
                    // ranked ones does not break the point and time gaps.
                    anterior = cls;
                }
                
            }
        }
    }
}
