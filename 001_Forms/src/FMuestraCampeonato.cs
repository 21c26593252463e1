using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Aldatix.Negocio;
using Negocio;

namespace Forms
{
    public partial class FMuestraCampeonato : Form, IFichaEntidad, IPestanha
    {
        /// <summary>
        /// The class cache must exist before any selection event can fire, so it is created here in
        /// the constructor.
        /// </summary>
        public FMuestraCampeonato()
        {
            InitializeComponent();

            //inicializamos la colección que guardará la estructura de subgrupos y clases
            //para cada grupo.
            //KEY->Grupo
            //VALUE->Colección de clases que pertenecen al grupo
            mKvpGrupoClases=new Collection<KeyValuePair<ECampeonato,EColeccion<ECampeonato>>>();
            //lo usaremos para controlar el evento SelectedValueChanged de
            //la lista de clases por grupo
            lbClases.SelectedValueChanged += new EventHandler(lbClases_SelectedValueChanged);
        }

        private Negocio.ECampeonato obj = null;
        private Collection<KeyValuePair<Negocio.ECampeonato, EColeccion<Negocio.ECampeonato>>> mKvpGrupoClases=null;

        #region IPestanha Miembros
        public Collection<Pestanha> ExtraerPestanhas()
        {
            //Cargando la pestaña de Clasificación.
            Collection<Pestanha> respuesta = new Collection<Pestanha>();

            //Clasificacion
            FClasificacion fClasificacion = new FClasificacion(obj);
            fClasificacion.FormBorderStyle = FormBorderStyle.None;
		    // Must be a child window so it can be hosted inside the tab page.
		    fClasificacion.TopLevel = false;

            respuesta.Add(new Pestanha("Clasificacion general", fClasificacion));
            return respuesta;
        }
        #endregion

        #region IFichaEntidad Miembros

        public Aldatix.Negocio.ESinClaveBase ObjFicha()
        {
            return this.obj;
        }

        public void Cargar(object entidad)
        {
            if (entidad == null)
            {
                throw new System.ArgumentNullException("Campeonato.");
            }
            // Only when a previous championship was loaded: both binding sources are emptied
            // before the new one is added, so the labels never mix two entities.
            if (obj != null)
            {
                //limpiar los padres
                bind.Clear();
                bindClase.Clear();
            }
            this.obj = entidad as Negocio.ECampeonato;
            if (this.obj == null)
            {
                throw new System.InvalidCastException("La entidad de este formulario debe ser de tipo EParticipante.");
            }
            //añadir el padre de este formulario
            bind.Add(obj);
            // Detached before the groups are rebound so the class list never shows classes of the
            // previous championship.
            lbClases.DataSource = null;
            //cargar en una lista los grupos que pertenecen a este campeonato
            EColeccion<Negocio.ECampeonato> colGrupos = obj.GetGrupos();

            //engancharnos al evento de
            //poblado de clases que pertenecen a cada grupo en la lista de grupos
            this.lbGrupos.SelectedValueChanged += new EventHandler(lbGrupos_SelectedValueChanged);

            //realizar el enlace de datos, de esta manera ejecutamos "automaticamente"
            //el evento lbGrupos.SelectedValueChanged, que cargará las clases del primer
            //grupo de la lista. Se mostrarán y usarán al ser entregadas a la lista de
            //clases por grupo(lbClases).
            lbGrupos.DataSource = colGrupos;

            //forzar que se pueble la lista de clases por grupo, en caso de que haya algun
            //evento de tipo "lbGrupos_SelectedValueChanged" pendiente de lanzar, 
            //estariamos ejecutandolo por partida doble pero comprobando en el evento.
            lbGrupos_SelectedValueChanged(null, null);
        }

        public void CrearNuevo()
        {
            throw new System.Exception("Este método no se implementa.");
        }
        #endregion
        /// <summary>
        /// Runs both from the ListBox event and by the direct call at the end of Cargar, so it must
        /// tolerate null sender and args and a null SelectedValue. The class detail is cleared
        /// first so the limits of a class from another group never stay on screen.
        /// </summary>
        private void lbGrupos_SelectedValueChanged(object sender, EventArgs e)
        {
            bindClase.Clear();

            ECampeonato grupo = lbGrupos.SelectedValue as ECampeonato;
            if (grupo != null)
            {
                //comprobar que las clases que pertenecen al grupo no han sido ya
                //cargadas, para agilizar las respuesta.
                bool encontrado = false;
                int i = 0;
                // Linear search on Equals over the cached pairs: each group's classes are fetched
                // with GetClases only once per form instance, even when Cargar is called again.
                while (encontrado == false
                    &&
                    i < this.mKvpGrupoClases.Count)
                {
                    //tomar la combinación grupo/clases
                    KeyValuePair<ECampeonato, EColeccion<ECampeonato>> combinacion = this.mKvpGrupoClases[i];
                    if (grupo.Equals(combinacion.Key))
                    {
                        //si "grupo" ya contiene clases, en lugar de volver a
                        //recorrer la bd para encontrarlas, recuperarlas de la colección
                        //en memoria.
                        encontrado = true;
                        lbClases.DataSource = combinacion.Value;
                        // Binding a DataSource selects the first item; -1 clears that so no class
                        // limits show until the user picks one.
                        lbClases.SelectedIndex = -1;
                    }
                    else
                    {
                        //no lo ha encontrado, nos interesa seguir buscando.
                        i++;
                    }
                }
                if (encontrado == false)
                {
                    //preguntar por las clases que pertenecen a "grupo"
                    EColeccion<ECampeonato> clases = grupo.GetClases();
                    //si lista "clases" contiene instancias, se desplegarán
                    //como elementos de la lista de clases(lbClases).
                    lbClases.DataSource = clases;
                    lbClases.SelectedIndex = -1;
                    //guardar la combinación grupo/clases para posterior uso
                    this.mKvpGrupoClases.Add(new KeyValuePair<ECampeonato, EColeccion<ECampeonato>>(grupo, clases));
                }
            }

        }

        /// <summary>
        /// Keeps bindClase holding at most one item, the selected class, or none when the selection
        /// is cleared.
        /// </summary>
        void lbClases_SelectedValueChanged(object sender, EventArgs e)
        {
            bindClase.Clear();

            ECampeonato clase = lbClases.SelectedValue as ECampeonato;
            if (clase != null)
            {
                bindClase.Add(clase);
            }
        }
        private void FMuestraCampeonato_Load(object sender, EventArgs e)
        {
            // Refreshes the bound labels when Cargar ran before the form was shown.
            if (obj != null)
            {
                bind.ResetCurrentItem();
            }
            
            //poner que los labels con fondo transparente.
            //esta forma es la correcta.
            if (this.Parent != null)
            {
                // Transparency is only applied when hosted in a parent control.
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.BackColor = System.Drawing.Color.Transparent;
            }
        
        }
    }

}
