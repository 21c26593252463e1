/*
 * Fills one row of a classification display with a single entry's position, points, point
 * differences and contestant name. Cargar is the only way data gets in: it checks the entity and
 * casts it, then writes each label in turn. The contestant name comes from whichever concrete
 * subclass the entity turns out to be. The cast entity stays in obj after loading.
 */
using System;
using System.Windows.Forms;
using Aldatix.Negocio;
using Negocio;

namespace Forms
{
    /// <summary>
    /// Clase "CMuestraClasificacionGeneral"
    /// Control para mostrar información de una EClasificaionGeneralBase
    /// </summary>    
    public partial class CMuestraClasificacionGeneral : UserControl
    {
        #region Datos Miembro

        // Clasificacion General Base
        private EClasificacionGeneralBase obj = null;

        #endregion
        #region Constructor

        public CMuestraClasificacionGeneral()
        {
            InitializeComponent();
        }

        #endregion
        #region Métodos de Eventos


        private void CMuestraClasificacionGeneral_Load(object sender, EventArgs e)
        {
            
        }

        #endregion
        #region Métodos Públicos
        /// <summary>
        /// Método Cargar
        /// Rellena los datos de la entidad EClasificacionGeneralBase
        /// en el usercontrol
        /// </summary>
        public void Cargar(ESinClaveBase entidad)
        {
            if (entidad == null)
            {
                throw new ArgumentNullException("La entidad no puede ser vacía.");
            }

            // obj is assigned before the type check, so passing the wrong type leaves obj null
            // rather than keeping the previous entity.
            obj = entidad as EClasificacionGeneralBase;
            if (obj == null)
            {
                throw new InvalidCastException("La entidad debe ser de tipo EClasificacionGeneralBase.");
            }

            // Cargar puesto
            lblPuesto.Text = obj.Puesto.ToString();
            // Cargar puntos
            lblPuntos.Text = obj.Puntos.ToString();

            int dif;
            // Cargar Dif anterior
            if (obj.PuntosAnterior.HasValue)
            {
                // The difference is the other value minus this entry's points. For example,
                // PuntosAnterior 120 and Puntos 100 displays 20. A missing value shows dots
                // instead.
                dif = obj.PuntosAnterior.Value - obj.Puntos;
                lblDifAnterior.Text = dif.ToString();
            }
            else
            {
                lblDifAnterior.Text = "..........";
            }
            // Cargar Dif Lider
            if (obj.PuntosPrimero.HasValue)
            {
                dif = obj.PuntosPrimero.Value - obj.Puntos;
                lblDifPrimero.Text = dif.ToString();
            }
            else
            {
                lblDifPrimero.Text = "..........";
            }

            // Cargar nombre Concursante
            // Casting para tipo concreto
            EClasificacionGeneralPareja clasifPareja = obj as EClasificacionGeneralPareja;
            EClasificacionGeneralParticipante clasifPart = obj as EClasificacionGeneralParticipante;
            // The participant type is tested before the pair type. Any other subclass reaches the
            // exception after the earlier labels have already been overwritten.
            if(clasifPart != null)
            {
               lblNombreConcursante.Text = clasifPart.Participante.ToString();
            }
            else if(clasifPareja != null)
            {
               lblNombreConcursante.Text = clasifPareja.Pareja.ToString();
            }
            else
            {
                throw new Exception("Fatal Error");
            }
           
        }
        #endregion
    }
}
