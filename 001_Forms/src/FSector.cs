using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Negocio;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;

namespace Forms
{
    public partial class FSector : Form, IFichaEntidadCol 
    {
   		#region Atributos.
        ESector obj = null;
        EColeccion<ESector> mColeccion = null;
		#endregion

		#region Constructores.
        public FSector() : base()
        {
            InitializeComponent();
            errProv.BlinkRate = 200;
            errProv.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
        }

        public FSector(ESector sector) :this()
        {
        	Cargar(sector);
        }

        public FSector(IEColeccion col):this()
        {
        	CrearNuevo(col);
        }

        public FSector(IEColeccion col,int pos):this()
        {
        	Cargar(col,pos);
        }
        #endregion
        
		#region Eventos Propios del Form.
		void FSector_Load(object sender, EventArgs e)
		{
		    if (obj == null)
		    {
		        CrearNuevo();
		    }
		    else // se supone que se está actualizando los datos
		    {
		        // When a sector was loaded by a constructor, the binding is refreshed so the
		        // controls show its current values once the form is loaded.
		        bind.ResetCurrentItem();
		    }
		    // When embedded in another control, the form takes a transparent background so the
		    // host shows through.
		    if (Parent != null)
		    {
		        SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		        BackColor = Color.Transparent;
		    }
		}

        void FSector_FormClosed(object sender, FormClosedEventArgs e)
		{
		    // Closing with unsaved edits always reverts them, so changes persist only through
		    // Guardar.
		    if (obj != null && obj.EstaSucio)
		    {
		        obj.Deshacer();
		    }
		}

		void btGuardar_Click(object sender, EventArgs e)
		{
		    try
		    {
		        // A sector cannot be saved before its rally is stored.
		        if (obj.Rally.EsNuevo)
		        {
		        	MessageBox.Show("No se puede guardar por que el rally no está almacenado aún.");
		        }
		        else
		        {
				    if (obj.EstaSucio)  
				    {
				        DialogResult res = MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Sector", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				        if (res == DialogResult.Yes)
				        {
				            obj.Guardar();
				            MessageBox.Show("Sector guardado correctamente.", "Guardar OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				            // Once saved, the sector is no longer new, so cancelling is hidden.
				            btCancelar.Visible = lblCancelar.Visible = false;
				        }
				    }		        	
		        }
		    }
		    catch (Exception ex)
		    {
		        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
		    }
		}

		void btCancelar_Click(object sender, EventArgs e)
		{
		    // comprobamos que sea un registro con estado nuevo:
		    if (!obj.EsNuevo)  // si es un registro recargado de la BD
		    {
		        if (mColeccion != null)
		        {
		            mColeccion.Remove(obj); // se quita de la colección
		        }
		        obj = null;
		    }
		    else
		    {
		        if (mColeccion != null)
		        {
		            int cont = mColeccion.Count;
		            mColeccion.CancelNew(mColeccion.IndexOf(obj));	// anulamos el registro
		            // CancelNew may leave the count unchanged; comparing with the count taken
		            // before it decides whether Remove is still needed so the new entry never
		            // stays in the collection.
		            if (cont == mColeccion.Count) // por si no funciona el deshacer de la lista
		            {
		                mColeccion.Remove(obj);
		            }
		        }
		    }
		    if (ParentForm != null)
		    {
		        // Embedded in a list form: it closes when the list is empty, otherwise it asks the
		        // list to reload the selected row.
		        if (mColeccion != null && mColeccion.Count == 0)
		        {
		            Close();
		        }
		        else
		        {
		            FColeccion frm = ParentForm as FColeccion;
		            if (frm != null)
		            {
		                frm.dgv_SelectionChanged(null, null);
		            }
		        }
		    }
		    else
		    {
		        Close();
		    }
		}

		void btDeshacer_Click(object sender, EventArgs e)
		{
			// A new sector keeps its link to the rally across Deshacer; undoing would otherwise
			// drop the rally reference, and Guardar reads obj.Rally.EsNuevo, so it must not be
			// left null.
			ERally r =null;	// no hay que deshacer el rally
			if(obj.EsNuevo) r = obj.Rally; // pero hay que recordar que estaba relacionado con el rally
			obj.Deshacer();
			if(obj.EsNuevo) obj.Rally = r; // ahora se lo asignamos de nuevo.
		    Cargar(obj);
		}

		void btVerTramo_Click(object sender, EventArgs e)
		{
		    try
		    {
		    	// A timed stage needs a stored sector to hang from.
		    	if(!obj.EsNuevo)
		    	{
			        DialogResult op = DialogResult.Yes;
			        ETramo t= null;
			        // comprueba si hay tramo
			        if (obj.Tramo == null)
			        {
			            op = MessageBox.Show("No ha creado ningún tramo.\n¿Desea crearlo ahora?", "Crear Tramo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			            if (op == DialogResult.Yes)
			            {
			                t = new ETramo(obj);
			                obj.Tramo = t;
			            }
			        }
			        else
			        {
			            t = obj.Tramo;
			        }
			        if (op == DialogResult.Yes)
			        {
			            FTramo ft = new FTramo(t);
			            DialogResult dr = ft.ShowDialog();
			            // Cancel on the stage form drops the association of a newly created stage.
			            if (dr == DialogResult.Cancel && t.EsNuevo) // es un tramo nuevo
			            {
			                obj.Tramo = null; // anulamos la asociación
			            }
			        }
		    	}
		    	else
		    	{
		    		MessageBox.Show("No puede crear un tramo si el sector no está guardado.\nAlmacene primero este sector.");
		    	}
		    }
		    catch (Exception ex)
		    {
		        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
		    }
		}
        #endregion
        
        #region Métodos estandarizados del formulario.
        /// <summary>
        /// Carga el objeto en el formulario para ser editado.
        /// </summary>
        /// <param name="entidad">Acepta que se le pase cualquier tipo de objeto, pero lo comprobará.</param>
        public void Cargar(object entidad)
        {
            // Null and wrong types are rejected before obj is replaced, so a failed call keeps the
            // previous sector loaded.
            if (entidad == null)
            {
                throw new ArgumentNullException("Sector");
            }
            // Clearing the binding and errors only when a previous sector was loaded lets Cargar
            // be called again (after Deshacer, or for another sector) without leaving stale items
            // bound or old error icons showing.
            if (obj != null)	// se resetean los errores de validación
            {
                bind.Clear();
                errProv.Clear();
            }
            obj = entidad as ESector;
            if (obj == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ESector.");
            }
            // The section list must be set before SelectedItem; if NumeroSeccion is not among
            // SeccionesPosibles the combo keeps its default selection.
            cbNumSeccion.DataSource = obj.SeccionesPosibles();
            cbNumSeccion.SelectedItem = obj.NumeroSeccion;
            lblNumSector.Text = "SECTOR Nº: "+obj.Numero.ToString();
            // Each Cargar call subscribes again to PropertyChanged; reloading the same object, as
            // Deshacer does, adds another handler each time.
            obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);
            bind.Add(obj);
			btCancelar.Visible = lblCancelar.Visible = obj.EsNuevo;
			// Forzamos la validación de los Textbos, por si hay errores, que salten inmediatamente:
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Numero"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("NumeroSeccion"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Longitud"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("CHIni"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("LocalizacionIni"));
		}
		
        /// <summary>
        /// Comprueba los errores en las propiedades afectadas por la validación.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // validar las propiedades y mirar si ha dado algún error.
            PropertyException ex = null;
            if (e.PropertyName.Equals("Numero"))
            {
                ex = obj.ErrorDePropiedad("Numero");	//se valida la propiedad
                if (ex != null)
                {
                    errProv.SetError(lblNumSector, ex.Message);
                }
                else
                {
                    errProv.SetError(lblNumSector, "");
                }
            }
            else
                if (e.PropertyName.Equals("NumeroSeccion"))
                {
                    ex = obj.ErrorDePropiedad("NumeroSeccion");	//se valida la propiedad
                    if (ex != null)
                    {
                        errProv.SetError(cbNumSeccion, ex.Message);
                    }
                    else
                    {
                        errProv.SetError(cbNumSeccion, "");
                    }
                }
            	else
                	if (e.PropertyName.Equals("Longitud"))
                	{
                    	ex = obj.ErrorDePropiedad("Longitud");	//se valida la propiedad
	                    if (ex != null)
	                    {
	                        errProv.SetError(txtDistancia, ex.Message);
	                    }
	                    else
	                    {
	                        errProv.SetError(txtDistancia, "");
	                    }
            		}
		            else
		                if (e.PropertyName.Equals("CHIni"))
		                {
		                    ex = obj.ErrorDePropiedad("CHIni");	//se valida la propiedad
		                    if (ex != null)
		                    {
		                        errProv.SetError(txtCHIni, ex.Message);
		                    }
		                    else
		                    {
		                        errProv.SetError(txtCHIni, "");
		                    }
		                }
                		else
                    		if (e.PropertyName.Equals("LocalizacionIni"))
                    		{
                        		ex = obj.ErrorDePropiedad("LocalizacionIni");	//se valida la propiedad
			                    if (ex != null)
			                    {
			                        errProv.SetError(txtLocalizacionIni, ex.Message);
			                    }
			                    else
			                    {
			                        errProv.SetError(txtLocalizacionIni, "");
			                    }

                    		}
        }
        /// <summary>
        /// Crea una nueva entidad y la carga en el formulario para añadirla.
        /// </summary>
		public void CrearNuevo()
		{
			Cargar(new ESector());
		}
		
		/// <summary>
		/// Carga el objeto de una colección en un formulario para visualizarlo o editarlo.
		/// </summary>
		/// <param name="col"></param>
		public void Cargar(IColeccionVista col,int pos)
		{
            if (col == null)
            {
                throw new ArgumentNullException("Colección Sector");
            }
			mColeccion = col as EColeccion<ESector>;
			if (mColeccion == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ESector.");
            }
			// pos must be a valid index in the collection; the indexer decides what happens
			// otherwise.
			Cargar(mColeccion[pos]);
		}

		/// <summary>
		/// Crea el objeto y lo añade a una colección, para insertarlo en la BD.
		/// </summary>
		/// <param name="col"></param>
		public void CrearNuevo(IEColeccion col)
		{
			if (col == null)
            {
                throw new ArgumentNullException("Colección Sector");
            }
			mColeccion = col as EColeccion<ESector>;
			if (mColeccion == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ESector.");
            }
			// AddNew puts the new sector into the collection at once; btCancelar is what takes it
			// out again.
			obj = mColeccion.AddNew();
		    Cargar(obj);
		}
		#endregion

		void cbNumSeccion_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// The item is unboxed to int, so SeccionesPosibles must hold int values. Assigning
			// only on a real change avoids marking the sector dirty when the same section is
			// picked again.
			if((int)cbNumSeccion.SelectedItem!=obj.NumeroSeccion) // si no era el mismo número
				obj.NumeroSeccion =(int)cbNumSeccion.SelectedItem;
		}
		
    }
}
