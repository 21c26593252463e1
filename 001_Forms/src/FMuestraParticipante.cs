/*
 * Shows a participant's details on a form whose labels and photo box are data-bound to a
 * BindingSource typed for EParticipante. Cargar swaps the single bound item and sets the team logo
 * by hand. Load refreshes the binding and turns the background transparent when the form is hosted
 * inside another control. The form also supplies an extra tab listing races and returns its
 * current entity through ObjFicha. Both CrearNuevo overloads always throw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Aldatix.Negocio;

namespace Forms
{
    public partial class FMuestraParticipante : Form, IPestanha, IFichaMultiEntidad, IFichaEntidad
    {
        private Negocio.EParticipante obj=null;

        public FMuestraParticipante()
        {
            InitializeComponent();
        }

        private void FMuestraParticipante_Load(object sender, EventArgs e)
        {
            // If Cargar ran before Load, this pushes the current item's values into the bound
            // controls again.
            if (obj != null)
            {
                bind.ResetCurrentItem();
            }
            // A parent is present when the form is embedded as a child control.
            if (this.Parent != null)
            {
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.BackColor = Color.Transparent;
            }
            
        }
        #region IFichaEntidad Members

        public void Cargar(object entidad)
        {
            if (entidad == null)
                throw new ArgumentNullException("Participante.");

            // The binding source is emptied before the cast check, so a wrong type leaves an empty
            // binding and obj null.
            if (obj != null)
                bind.Clear();
            obj = entidad as Negocio.EParticipante;
            if (obj == null)
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo EParticipante.");

            bind.Add(obj);
            // The logo is not data-bound, so it is set here and hidden when the participant has no
            // team.
            if (obj.Escuderia != null)
            {
                pbLogoEscuderia.Visible = true;
                pbLogoEscuderia.Image = obj.Escuderia.Logo;
            }
            else
                pbLogoEscuderia.Visible = false;

            
        }
        public void  CrearNuevo()
        {
            throw new Exception("Este formulario no implementa el método crear Nuevo.");
        }
        #endregion

        #region IPestanha Members

        public System.Collections.ObjectModel.Collection<Pestanha> ExtraerPestanhas()
        {
            System.Collections.ObjectModel.Collection<Pestanha> lp = new System.Collections.ObjectModel.Collection<Pestanha>();
            FColeccion f =  new FColeccion(TipoColeccion.CarrerasParticipadas);
            // Non-top-level and borderless so the collection form can be placed inside a tab.
            f.TopLevel = false;
            f.FormBorderStyle = FormBorderStyle.None;
            lp.Add(new Pestanha("Carreras Participadas", f));
            return lp;
           
            
        }

        #endregion

        #region IFichaMultiEntidad Members

        public ESinClaveBase ObjFicha()
        {
             
            // Null until Cargar succeeds.
            return obj;
        }
        
        #endregion

        #region IFichaEntidad Members

        public void CrearNuevo(Type tipoEntidad)
        {
             throw new Exception("Este método no se implementa");
        }

        #endregion
    }
}
