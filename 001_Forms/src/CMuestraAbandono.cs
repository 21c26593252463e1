using System;
using System.Drawing;
using System.Windows.Forms;
using Aldatix.Negocio;

namespace Forms
{
    /// <summary>
    /// One retirement row of FClasificacion: dorsal, driver (and co-driver), vehicle, team and the
    /// reason for retiring, in the columns of its retirements header.
    /// </summary>
    public partial class CMuestraAbandono : UserControl
    {
        public CMuestraAbandono()
        {
            InitializeComponent();
        }

        public void Cargar(ESinClaveBase entidad)
        {
            if (entidad == null)
                throw new ArgumentNullException(@"La entidad no puede estar vacía.");

            Negocio.EClasificacionCarreraCampeonato objClasificacionCampeonato = entidad as Negocio.EClasificacionCarreraCampeonato;
            Negocio.EClasificacionCarrera objClasificacionCarrera = entidad as Negocio.EClasificacionCarrera;

            // A championship row shows the race classification it wraps.
            if (objClasificacionCampeonato != null)
                objClasificacionCarrera = objClasificacionCampeonato.ClasificacionCarrera;
            if (objClasificacionCarrera == null)
                throw new InvalidCastException(@"La entidad debe ser de los tipos EClasificacionCarreraCampeonato o EClasificacionCarrera.");

            MostrarDatosInscrito(objClasificacionCarrera.PilotoCarrera);
            lblMotivo.Text = objClasificacionCarrera.MotivoAbandono;
        }

        private void MostrarDatosInscrito(Negocio.EPilotoCarrera ePilotoCarrera)
        {
            lblDorsal.Text = ePilotoCarrera.Dorsal.ToString();
            lblNombrePiloto.Text = ePilotoCarrera.Piloto.ToString();
            lblVehiculo.Text = ePilotoCarrera.Vehiculo.Marca + " " + ePilotoCarrera.Vehiculo.Modelo;
            if (ePilotoCarrera.Piloto.Escuderia != null)
                lblEscuderia.Text = ePilotoCarrera.Piloto.Escuderia.ToString();
            else
                lblEscuderia.Text = "..........";

            if (ePilotoCarrera.Copiloto != null)
            {
                // A co-driver adds a second line to the name label, moved up to stay centred.
                lblNombrePiloto.Text = lblNombrePiloto.Text + "\n" + ePilotoCarrera.Copiloto.ToString();
                lblNombrePiloto.Location = new Point(lblNombrePiloto.Location.X, lblNombrePiloto.Location.Y - 8);
            }
        }
    }
}
