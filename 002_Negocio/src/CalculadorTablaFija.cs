/*
 * Computes points from a fixed table of position-to-points rows that belong to one scoring
 * championship. Tabla loads those rows lazily on first access and caches them, DevolverPuntos
 * scans the cached rows, and Deshacer drops the cache so the next access reloads it.
 */
using Aldatix.Negocio;
using Negocio;

namespace Negocio
{
    public class CalculadorTablaFija : CalculadorPuntos
    {
        #region Nombres de propiedades

        public const string NPTabla = "Tabla";

        #endregion

        private EColeccion<ETablaFija> mTabla = null;

        public CalculadorTablaFija(ECampeonatoPuntuable campeonatoPuntuable)
            : base(campeonatoPuntuable)
        {
        }

        /// <summary>
        /// After this the next Tabla read builds a fresh list, reloaded from storage for a stored
        /// championship.
        /// </summary>
        public void Deshacer()
        {
            mTabla = null;
        }

        public override TipoCalculoPuntos TipoCalculador
        {
            get
            {
                return TipoCalculoPuntos.TFija;
            }
        }

        public EColeccion<ETablaFija> Tabla
        {
            get
            {
                if (mTabla == null)
                {
                    mTabla = new EColeccion<ETablaFija>();
                    // A championship that is not stored yet has no rows, so the list starts empty
                    // and no query runs.
                    if (!CampeonatoPuntuable.EsNuevo)
                    {
                        mTabla.Filtros.Add(NPCampeonatoPuntuable, CampeonatoPuntuable);
                        mTabla.Cargar();
                    }
                    mTabla.AddingNew += new System.ComponentModel.AddingNewEventHandler(mTabla_AddingNew);
                }
                return mTabla;
            }
        }

        /// <summary>
        /// Rows added through the collection start out linked to this calculator's championship.
        /// </summary>
        private void mTabla_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            ETablaFija etf = new ETablaFija();
            etf.CampeonatoPuntuable = CampeonatoPuntuable;
            e.NewObject = etf;
        }

        /// <summary>
        /// Returns the points of the first row whose Puesto equals puesto, or 0 when puesto is zero
        /// or below or absent. Example: rows (1,25) and (2,18) give 18 for puesto 2 and 0 for
        /// puesto 5.
        /// </summary>
        public override int DevolverPuntos(int puesto,int numVehiculos)
        {
            if (puesto > 0)
            {
                EColeccion<ETablaFija> lista = Tabla;
                foreach (ETablaFija etf in lista)
                {
                    if (etf.Puesto == puesto)
                    {
                        return etf.Puntos;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Compares every pair of rows. With fewer than two rows the loops never run and the result
        /// is false.
        /// </summary>
        public bool TablaConPuestosDuplicados()
        {
            for (int i = 0; i < Tabla.Count - 1; i++)
            {
                for (int j = i + 1; j < Tabla.Count; j++)
                {
                    if (Tabla[i].Puesto == Tabla[j].Puesto)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
