using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Aldatix.Negocio;
using Negocio;



namespace Forms
{
    public partial class FAsistenciaBriefing : Form, IFichaEntidad
    {
        #region Datos Miembro
       
        /// <summary>
        /// Document being edited; set only by Cargar, so both click handlers assume Cargar ran
        /// first.
        /// </summary>
        private EDocListaBriefing obj;
        
        // Conjunto de entidades PilotoCarrera del evento que aún no se han presentado
        // al briefing. Se actualiza en el formulario al agregar o quitar participantes
        // (entidades) del Documento de la ListaBriefing.
        private EColeccion<EPilotoCarrera> mColeccionNoPresentados = null;

        #endregion
      
        #region Constructor
        public FAsistenciaBriefing()
        {
            InitializeComponent();
           
        }
        #endregion

        #region Métodos de Eventos

        // Clic en boton "Agregar a presentados".
        private void btAgregar_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so only the first selected index matters; the bound check guards
            // against the list and collection drifting out of step.
            if(lvNoPresentados.SelectedIndices.Count > 0 && lvNoPresentados.SelectedIndices[0] >= 0 && lvNoPresentados.SelectedIndices[0] < mColeccionNoPresentados.Count)
            {
                // Crear asistencia de briefing.
                EAsistenciaBriefing asisBrie = obj.AsistenciasBriefing.AddNew();

                // Row index doubles as collection index: lvNoPresentados rows were added in the
                // same order as mColeccionNoPresentados and each move removes from both, keeping
                // them aligned.
                asisBrie.PilotoCarrera = mColeccionNoPresentados[lvNoPresentados.SelectedIndices[0]];

                // Eliminar de la colección de noPresentadosAlBriefing.
                mColeccionNoPresentados.Remove(asisBrie.PilotoCarrera);
                
                // Eliminar de la lista de no presentados.
                lvNoPresentados.Items.RemoveAt(lvNoPresentados.SelectedIndices[0]);
                
                // Mostrar en la lista de presentados.
                MostrarEnLista(lvPresentados, asisBrie.PilotoCarrera);
            }
            else
            {
                MessageBox.Show("Debe elegir un inscrito de la lista de no presentados."
                    , "INFO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            
        }
        // Clic en boton "Quitar de presentados".
        private void btQuitar_Click(object sender, EventArgs e)
        {
            // Rows map to the assistances that have a PilotoCarrera, in collection order,
            // since Cargar skips those without one.
            if (lvPresentados.SelectedIndices.Count > 0 && lvPresentados.SelectedIndices[0] >= 0 && lvPresentados.SelectedIndices[0] < obj.AsistenciasBriefing.Count)
            {
                DialogResult dr = MessageBox.Show("¿Está seguro de quitar el inscrito de la lista de presentados?",
                    "Quitar Inscrito", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    // Eliminar de la colección de presentados.
                    EAsistenciaBriefing asisbrie = AsistenciaDeFila(lvPresentados.SelectedIndices[0]);
                    
                    // Eliminar de la lista de presentados.
                    lvPresentados.Items.RemoveAt(lvPresentados.SelectedIndices[0]);
                    
                    // Mostrar en la lista de no presentados.
                    MostrarEnLista(lvNoPresentados, asisbrie.PilotoCarrera);
                    
                    // Agregar a la colección de no presentados.
                    mColeccionNoPresentados.Add(asisbrie.PilotoCarrera);
                    // Eliminar la entidad asistenciaBriefing.
                    obj.AsistenciasBriefing.Remove(asisbrie);
                }
            }            
            else
            {
                MessageBox.Show("Debe elegir un inscrito de la lista de presentados."
                    , "INFO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }            
        }
        
        
        #endregion
       
        #region Métodos Privados
        
        /// <summary>
        /// Adds one row with columns Dorsal, Escuderia, Inscrito, matching the three headers of
        /// both lists. Escuderia stays empty when the piloto has none.
        /// </summary>
        private void MostrarEnLista(ListView lista, EPilotoCarrera inscrito)
        {
            string Dorsal = inscrito.Dorsal.ToString();
            string Escuderia = "";
            string NombrePiloto = "";
            
            if (inscrito.Piloto.Escuderia != null)
            {
                Escuderia = inscrito.Piloto.Escuderia.ToString();
            }            
            NombrePiloto = inscrito.Piloto.ToString();
            if (inscrito.Copiloto != null)
            {                
                // Driver and co-driver share one cell, e.g. "Piloto ; Copiloto".
                NombrePiloto = NombrePiloto + " ; " + inscrito.Copiloto.ToString();
            }

            lista.Items.Add(new ListViewItem(new string[] {Dorsal,Escuderia,NombrePiloto}));
        }

        // Devuelve la asistencia mostrada en la fila indicada de lvPresentados.
        private EAsistenciaBriefing AsistenciaDeFila(int fila)
        {
            foreach (EAsistenciaBriefing asis in obj.AsistenciasBriefing)
            {
                if (asis.PilotoCarrera != null && fila-- == 0)
                {
                    return asis;
                }
            }
            return null;
        }

        #endregion

        #region Métodos Públicos

        // Implementación de método de IFichaEntidad
        public void Cargar(object entidad)
        {
            if (entidad == null)
            {
                // Null is rejected before the cast so a missing document and a wrong type raise
                // different exceptions.
                throw new ArgumentNullException("Documento Lista Briefing.");
            }

            obj = entidad as EDocListaBriefing;
            if (obj == null)
            {
                throw new InvalidCastException("La entidad debe ser de tipo Documento Lista Briefing.");                
            }
            // limpiar Listas
            lvNoPresentados.Items.Clear();
            // Clearing both lists first keeps rows aligned with the collections when Cargar is
            // called again.
            lvPresentados.Items.Clear();
            
            // Obtener del objeto todos los pilotoCarrera que aun no se han presentado
            // para mostrar en la lista de NoPresentados.
            mColeccionNoPresentados = obj.GetNoPresentadosAlBriefing();
            foreach (EPilotoCarrera c in mColeccionNoPresentados)
            {
                MostrarEnLista(lvNoPresentados, c);
            }

            // Obtener todas las asistencias y mostrar en la lista de presentados
            // el PilotoCarrera de cada asistencia que lo tenga asignado.

            EColeccion<EAsistenciaBriefing> asistencias = obj.AsistenciasBriefing;
            foreach (EAsistenciaBriefing asis in asistencias)
            {
                // Assistances without a PilotoCarrera get no row in the presented list.
                if (asis.PilotoCarrera != null)
                {
                    MostrarEnLista(lvPresentados, asis.PilotoCarrera);
                }                
            }
        }

        // Implementación de método de IFichaEntidad
        public void CrearNuevo()
        {
            // Not supported; this form only edits an existing document.
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
