/*
 * Holds the shared state of an overall championship standings row: its type, place, points and
 * championship. It also provides the points of the leader and of the place just ahead, each looked
 * up from the championship on first read and then cached. Callers can preset these values through
 * the setters to skip the lookup. The gap properties turn them into display text, and subclasses
 * supply the competitor name.
 */
using System.ComponentModel;
using Aldatix.Negocio;
using Aldatix.Dal;

namespace Negocio
{
    [TablaAttribute("ClasificacionesGenerales")]
    public abstract class EClasificacionGeneralBase : EIdBase, IClasificacion
    {
        public const string NPTipoClasificaciongeneral = "TipoClasificaciongeneral";
        public const string NPPuesto = "Puesto";
        public const string NPPuntos = "Puntos";
        public const string NPCampeonato = "Campeonato";
        public const string NPPuntosAnterior = "PuntosAnterior";
        public const string NPPuntosPrimero = "PuntosPrimero";

        private TipoClasificacionGeneral mTipoClasificaciongeneral;
        private int mPuesto;
        private int mPuntos;
        private ECampeonato mCampeonato;
        /// <summary>
        /// Each flag separates "not yet looked up" from a lookup that returned null, so a null
        /// result is not fetched again.
        /// </summary>
        private bool mPuntosAnteriorCargado = false;
        private int? mPuntosAnterior;
        private bool mPuntosPrimeroCargado = false;
        private int? mPuntosPrimero;

        public abstract string NombreConcursante { get; }


        public EClasificacionGeneralBase()
        {
        }

        public EClasificacionGeneralBase(int vId)
            : base(vId)
        {
        }

        /// <summary>
        /// Resets place, points and championship. The type and the cached leader and previous-place
        /// values are left as they are.
        /// </summary>
        protected override void InicializarObjetoNuevo()
        {
            mPuesto = 0;
            mPuntos = 0;
            mCampeonato = null;
        }


        public override bool EsMasculino
        {
            get { return false; }
        }

        public override string NombreDeLaEntidad
        {
            get { return "ClasificaionGeneralBase"; }
        }

        public override bool Modificable(string nombreProp)
        {
            if (!EstaCargado)
                return true;

            return true;
        }

        [Browsable(false)]
        public override string NPToString
        {
            get { return NPPuesto; }
        }

        [Campo("TipoClasificacionGeneral", Tamanyo = 50)]
        [Requerido]
        public TipoClasificacionGeneral TipoClasificaciongeneral
        {
            get
            {
                PrePropertyRead(NPTipoClasificaciongeneral);
                return mTipoClasificaciongeneral;
            }
            set
            {
                PrePropertyChanged(NPTipoClasificaciongeneral);
                mTipoClasificaciongeneral = value;
                OnPropertyChanged(NPTipoClasificaciongeneral);
            }
        }

        [Campo]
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

        [Requerido]
        [Campo("CampeonatoId")]
        public ECampeonato Campeonato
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

        /// <summary>
        /// Points of the place just ahead: for Puesto 3 it reads place 2, while Puesto 1 asks for
        /// place 0 and caches null. The cache is kept even if Puesto changes later.
        /// </summary>
        public int? PuntosAnterior
        {
            get 
            {
                if (!mPuntosAnteriorCargado)
                {
                    mPuntosAnterior = GetPuntos(Puesto-1);
                    mPuntosAnteriorCargado = true;
                }
                return mPuntosAnterior; 
            }
            set
            {
                mPuntosAnterior = value;
                mPuntosAnteriorCargado = true;
            }
        }

        /// <summary>
        /// Points of place 1, cached after the first read.
        /// </summary>
        public int? PuntosPrimero
        {
            get 
            {
                if (!mPuntosPrimeroCargado)
                {
                    mPuntosPrimero = GetPuntos(1); ;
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

        /// <summary>
        /// Gap to the leader as text: leader 120 and this row 95 give "25". A row of dots is
        /// returned when the leader's points are unknown.
        /// </summary>
        public string DifPuntosPrimero
        {
            get
            {
                int dif;
                if (PuntosPrimero.HasValue)
                {
                    dif = PuntosPrimero.Value - Puntos;
                    return dif.ToString();
                }
                return "..........";
            }
        }

        /// <summary>
        /// Gap to the place just ahead, in the same format: previous 80 and this row 72 give "8".
        /// </summary>
        public string DifPuntosAnterior
        {
            get
            {
                int dif;
                if (PuntosAnterior.HasValue)
                {
                    dif = PuntosAnterior.Value - Puntos;
                    return dif.ToString();
                }
                return "..........";
            }
        }

        /// <summary>
        /// Only Piloto-level championships are named, as grandparent, parent and own names joined
        /// by " - ". This reads two ancestors without checking them.
        /// </summary>
        public string NombreCampeonato
        {
            get
            {
                if (Campeonato == null || Campeonato.Nivel != NivelCampeonato.Piloto)
                    return "..........";

                 return Campeonato.Campeonato.Campeonato.Nombre + " - " +
                        Campeonato.Campeonato.Nombre + " - " +
                        Campeonato.Nombre;
            
            }
        }

        /// <summary>
        /// Returns null for places below 1, with no championship, or when the standings hold
        /// fewer rows than the place asked for.
        /// </summary>
        private int? GetPuntos(int puesto)
        {
            // Example: with 10 standings rows, place 11 returns null, while place 10 is passed to
            // the championship.
            if (puesto > 0 &&
                Campeonato != null &&
                Campeonato.ClasificacionesGenerales.Count >= puesto )
                return Campeonato.GetPuntos(puesto);

            return null;
        }

        /// <summary>
        /// Fixed IClasificacion answers: an overall standing never counts as abandoned and is
        /// always shown.
        /// </summary>
        public bool HaAbandonado()
        {
            return false;
        }

        public bool EsMostrable()
        {
            return true;
        }
    }
}
