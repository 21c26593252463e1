/*
 * Shows one row of a race or championship standing in a strip of labels: position, bib number,
 * driver, car, team, then either a time or points and the gaps to the previous and first entry.
 * Callers pass an entity to Cargar, which casts it to one of two classification types and fills
 * the labels from it. The race type always shows times. The championship type shows points only
 * when the entity carries points and the last Cargar(entidad, conPuntos) call asked for them.
 * Otherwise it shows times. MostrarDatosInscrito fills the driver columns and MostrarTiempo
 * formats every time label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Aldatix.Negocio;

namespace Forms
{
    public partial class CMuestraClasificacionCarrera : UserControl
    {
        /// <summary>
        /// Set by Cargar through an "as" cast of the entity; stays null when the entity is not of
        /// this type.
        /// </summary>
        private Negocio.EClasificacionCarreraCampeonato objClasificacionCampeonato = null;
        private Negocio.EClasificacionCarrera objClasificacionCarrera = null;
        /// <summary>
        /// Kept between calls, so the one-argument Cargar reuses whatever the last two-argument
        /// call set, or false if none was made.
        /// </summary>
        private Boolean mconPuntos = false;

        public CMuestraClasificacionCarrera()
        {
            InitializeComponent();


        }

        private void CMuestraClasificacionTiempo_Load(object sender, EventArgs e)
        {





        }
        /// <summary>
        /// Stores the points choice first, because the one-argument overload reads mconPuntos
        /// rather than taking it as a parameter.
        /// </summary>
        public void Cargar(ESinClaveBase entidad, Boolean conPuntos)
        {
            mconPuntos = conPuntos;
            this.Cargar(entidad);
        }

        public void Cargar(ESinClaveBase entidad)
        {
            if (entidad == null)
                throw new ArgumentNullException(@"La entidad no puede estar vacía.");

            objClasificacionCampeonato = entidad as Negocio.EClasificacionCarreraCampeonato;
            objClasificacionCarrera = entidad as Negocio.EClasificacionCarrera;
            


            // Rejects any entity that matches neither cast, before any label is touched.
            if (objClasificacionCampeonato == null && objClasificacionCarrera==null)
                throw new InvalidCastException(@"La entidad debe ser de los tipos EClasificacionCarreraCampeonato o EClasificacionCarrera o EClasificacionGeneralBase.");


            // The race type is tested first, so an entity that matched both casts would be shown
            // as a race result.
            if (objClasificacionCarrera != null)
            {
                MostrarDatosInscrito(objClasificacionCarrera.PilotoCarrera);
                lblPuesto.Text = objClasificacionCarrera.Puesto.ToString();
                MostrarTiempo(lblTiempoPuntos, objClasificacionCarrera.TiempoEfectivo);
                if (objClasificacionCarrera.TiempoAnterior.HasValue)
                {
                    // Gap is own effective time minus the previous time, e.g. 1:05:30 − 1:05:10
                    // shows 20 seconds; without a previous time the dotted placeholder is shown.
                    TimeSpan t = objClasificacionCarrera.TiempoEfectivo.Subtract(objClasificacionCarrera.TiempoAnterior.Value);
                    MostrarTiempo(lblDifAnterior, t);
                }
                else
                    lblDifAnterior.Text = "..........";

                if (objClasificacionCarrera.TiempoPrimero.HasValue)
                {
                    TimeSpan t = objClasificacionCarrera.TiempoEfectivo.Subtract(objClasificacionCarrera.TiempoPrimero.Value);
                    MostrarTiempo(lblDifPrimero, t);
                }
                else
                    lblDifPrimero.Text = "..........";
            }
            else if (objClasificacionCampeonato != null)
            {
                
                MostrarDatosInscrito(objClasificacionCampeonato.ClasificacionCarrera.PilotoCarrera);
                lblPuesto.Text = objClasificacionCampeonato.Puesto.ToString();
                // Points are shown only when the entity is this subtype and mconPuntos is true;
                // either missing falls through to the time display.
                Negocio.EClasificacionCarreraCampeonatoConPuntos z = entidad as Negocio.EClasificacionCarreraCampeonatoConPuntos;
                if (z != null && mconPuntos)
                {
                    lblTiempoPuntos.Text = z.Puntos.ToString();
                    if (z.PuntosAnterior.HasValue)
                    {
                        // Points gaps are the other entry minus own points, e.g. previous 25 and
                        // own 18 show 7.
                        int dif = z.PuntosAnterior.Value - z.Puntos;
                        lblDifAnterior.Text = dif.ToString();
                    }
                    else
                        lblDifAnterior.Text = "..........";
                    if (z.PuntosPrimero.HasValue)
                    {
                        Int32 dif = z.PuntosPrimero.Value - z.Puntos;
                        lblDifPrimero.Text = dif.ToString();
                    }
                    else
                        lblDifPrimero.Text = "..........";
                }
                else
                {
                    // The main time comes from the nested race classification, while both gaps
                    // below are computed from the championship's own Tiempo.
                    MostrarTiempo(lblTiempoPuntos, objClasificacionCampeonato.ClasificacionCarrera.TiempoEfectivo);
                    if (objClasificacionCampeonato.TiempoAnterior.HasValue)
                    {
                        TimeSpan t = objClasificacionCampeonato.Tiempo.Subtract(objClasificacionCampeonato.TiempoAnterior.Value);
                        MostrarTiempo(lblDifAnterior, t);
                    }
                    else
                        lblDifAnterior.Text = "..........";

                    if (objClasificacionCampeonato.TiempoPrimero.HasValue)
                    {
                        TimeSpan t = objClasificacionCampeonato.Tiempo.Subtract(objClasificacionCampeonato.TiempoPrimero.Value);
                        MostrarTiempo(lblDifPrimero, t);
                    }
                    else
                        lblDifPrimero.Text = "..........";
                }
            }
        }

        private void MostrarTiempo(Label etiqueta, TimeSpan timeSpan)
        {
            etiqueta.Text = Negocio.CToString.ToString(timeSpan);
        }
        /// <summary>
        /// Fills the bib, driver, car and team labels; a missing team shows the dotted placeholder.
        /// </summary>
        private void MostrarDatosInscrito(Negocio.EPilotoCarrera ePilotoCarrera)
        {
            lblDorsal.Text = ePilotoCarrera.Dorsal.ToString();
            lblNombrePiloto.Text = ePilotoCarrera.Piloto.ToString();
            lblVehiculo.Text = ePilotoCarrera.Vehiculo.Marca + " " + ePilotoCarrera.Vehiculo.Modelo;
            if (ePilotoCarrera.Piloto.Escuderia !=null)
                lblEscuderia.Text = ePilotoCarrera.Piloto.Escuderia.ToString();
            else
                lblEscuderia.Text = "..........";

            // With a co-driver, the name label gets a second line and is moved 8 pixels up from
            // its current location.
            if (ePilotoCarrera.Copiloto != null)
            {
                lblNombrePiloto.Text = lblNombrePiloto.Text + "\n" + ePilotoCarrera.Copiloto.ToString();
                Point p = new Point();
                p.X = lblNombrePiloto.Location.X;
                p.Y = lblNombrePiloto.Location.Y - 8; 
                lblNombrePiloto.Location = p;
            }
        }
    }
}
