using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Aldatix;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;

using Negocio;
using Forms;


namespace Forms
{
	public partial class FClase : Form, IFichaEntidadCol
	{
		private ECampeonato obj = null;
		private EColeccion<ECampeonato> mColeccion = null;

		#region Constructoras
		/// <summary>
		/// Constructora para cargar la información del Clase en NUEVO.
		/// </summary>
		public FClase()
		{
			InitializeComponent();
			errProv.BlinkRate = 200;
			errProv.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
		}
		/// <summary>
		/// Constructora para cargar la información de una Clase en EDICIÓN.
		/// </summary>
		public FClase(ECampeonato clase)
			: this()
		{
			Cargar(clase);
		}
		/// <summary>
		/// Constructora para cargar la información en NUEVO.
		/// </summary>
		/// <param name="col">Colección a la que añadir Clase en NUEVO.</param>
		public FClase(IEColeccion col)
			: this()
		{
			CrearNuevo(col);
		}
		/// <summary>
		/// Constructora para cargar la información en EDICIÓN.
		/// </summary>
		/// <param name="col">Colección a la que pertenece la Clase.</param>
		public FClase(IEColeccion col, int pos)
			: this()
		{
			Cargar(col, pos);
		}
		#endregion

		#region Eventos

		private void FClase_Load(object sender, EventArgs e)
		{
			if (obj == null)
				CrearNuevo();
			else
				bind.ResetCurrentItem();

			// When hosted inside another control the background is made transparent so the parent
			// shows through.
			if (Parent != null)
			{
				SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				BackColor = Color.Transparent;
			}

		}
		private void FClase_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing with unsaved edits rolls them back, so changes survive only through Guardar.
			if (obj != null && obj.EstaSucio)
				obj.Deshacer();
		}
		private void btGuardar_Click(object sender, EventArgs e)
		{
			try
			{
                // A class cannot be saved before its parent championship has been stored.
                if (obj.Campeonato.EsNuevo) System.Windows.Forms.MessageBox.Show("No se puede guardar por que el grupo al que pertenece no está almacenado aún.");
                else
                {
                    if (obj.EstaSucio)
                    {
                        DialogResult d = System.Windows.Forms.MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Clase", System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question);
                        if (d == System.Windows.Forms.DialogResult.Yes)
                        {
                            obj.Guardar();
                            System.Windows.Forms.MessageBox.Show("La clase se ha guardado correctamente.", "Guardar OK", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            // Once saved the entity is no longer new, so cancelling (which
                            // discards a new entry) is hidden.
                            btCancelar.Visible = lblCancelar.Visible = false;
                        }
                    }
                }
			}
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
		}
		private void btCancelar_Click(object sender, EventArgs e)
		{
			if (!obj.EsNuevo)
			{
				if (mColeccion != null)
					mColeccion.Remove(obj);

				obj = null;
			}
			else
			{
				if (mColeccion != null)
				{
					// CancelNew may or may not remove the item; if the count is unchanged the new
					// entry is removed explicitly.
					int i = mColeccion.Count;
					mColeccion.CancelNew(mColeccion.IndexOf(obj));
					if (i == mColeccion.Count) mColeccion.Remove(obj);
				}
			}
			if (ParentForm != null)
			{
				// Embedded in a list form: close when the collection is empty, otherwise refresh
				// the list selection.
				if (mColeccion != null && mColeccion.Count == 0)
					Close();
				else
				{
					FColeccion f = ParentForm as FColeccion;
					if (f != null) f.dgv_SelectionChanged(null, null);
				}
			}
			else
				Close();
		}
		private void btDeshacer_Click(object sender, EventArgs e)
		{
			// Undo on a new entity may clear its parent championship, so it is kept and restored
			// afterwards.
			ECampeonato c = null;
			if (obj.EsNuevo)
				c = obj.Campeonato;
			obj.Deshacer();
			if (obj.EsNuevo)
				obj.Campeonato = c;
			// Reloading rebinds the controls and re-runs validation on the restored values.
			Cargar(obj);
		}
		#endregion

		#region IFichaEntidad

		/// <summary>
		/// Cargar los datos de un Clase.
		/// </summary>
		/// <param name="entidad">Entidad Clase para cargar datos.</param>
		public void Cargar(object entidad)
		{
			if (entidad == null)
				throw new ArgumentNullException("Clase");
			// When switching entities, the old binding and error marks are cleared first.
			if (obj != null)
			{
				bind.Clear();
				errProv.Clear();
			}
			obj = entidad as ECampeonato;
			if (obj == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo ECampeonato(clase).");

			// The handler is attached on every load, so reloading the same entity adds it again.
			obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);
			bind.Add(obj);
			btCancelar.Visible = lblCancelar.Visible = obj.EsNuevo;
			// Validates all three fields at once so errors show before the user edits anything.
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Nombre"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("CilindradaMaxima"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("CilindradaMinima"));
		}
		private void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Clears or sets one error mark per field; other property names are ignored.
			PropertyException exc = null;
			if (e.PropertyName.Equals("Nombre"))
			{
				exc = obj.ErrorDePropiedad("Nombre");
				if (exc != null) errProv.SetError(txtNombre, exc.Message);
				else errProv.SetError(txtNombre, "");
			}
			else if (e.PropertyName.Equals("CilindradaMaxima"))
			{
				exc = obj.ErrorDePropiedad("CilindradaMaxima");
				if (exc != null) errProv.SetError(txtCilindradaMaxima, exc.Message);
				else errProv.SetError(txtCilindradaMaxima, "");
			}
			else if (e.PropertyName.Equals("CilindradaMinima"))
			{
				exc = obj.ErrorDePropiedad("CilindradaMinima");
				if (exc != null) errProv.SetError(txtCilindradaMinima, exc.Message);
				else errProv.SetError(txtCilindradaMinima, "");
			}

		}
		/// <summary>
		/// Crear información de objeto Clase nuevo.
		/// </summary>
		public void CrearNuevo()
		{
			Cargar(new ECampeonato());
			// A new entity made here is tagged as level 2, which distinguishes a class from a
			// championship in the same type.
			obj.Nivel = NivelCampeonato.Piloto;
		}
		/// <summary>
		/// Asignar a que campeonato pertenece la clase.
		/// </summary>
		/// <param name="grupo">Campeonato para asignar al Clase actualmente mostrado.</param>
		public void SetGrupo(ECampeonato grupo)
		{
			ECampeonato c = obj;
			if (c == null)
				throw new InvalidCastException("No se ha podido extraer la clase de este formulario.\nTal vez sea por no haber creado una clase.");
			c.Campeonato = grupo;
		}

		#endregion

		#region IFichaEntidadCol

		/// <summary>
		/// Cargar información para editar Clase.
		/// </summary>
		/// <param name="col">Colección a la que pertenece la Clase.</param>
		/// <param name="pos">Posición de la Clase en la colección.</param>
		public void Cargar(IColeccionVista col, int pos)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Clase");
			mColeccion = col as EColeccion<ECampeonato>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo ECampeonato(clase).");

			// Throws if pos is outside the collection.
			Cargar(mColeccion[pos]);
		}
		/// <summary>
		/// Crear información de Clase nuevo.
		/// </summary>
		/// <param name="col">Colección a la que pertenece el nuevo Clase.</param>
		public void CrearNuevo(IEColeccion col)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Clase");
			mColeccion = col as EColeccion<ECampeonato>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo ECampeonato(clase).");

			// AddNew puts the entity into the collection at once; btCancelar later undoes this
			// through CancelNew.
			obj = mColeccion.AddNew();
			Cargar(obj);
		}

		#endregion
	}
}
