using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;

using Negocio;

namespace Forms
{
	/// <summary>
	/// Ficha de un grupo (nivel 1) de un campeonato. Sus clases se entregan al listado como pestaña.
	/// </summary>
	public partial class FGrupo : Form, IFichaEntidadCol, IPestanha
	{
		private ECampeonato obj = null;
		private EColeccion<ECampeonato> mColeccion = null;

		#region Constructoras
		public FGrupo()
		{
			InitializeComponent();
			errProv.BlinkRate = 200;
			errProv.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
		}
		#endregion

		#region Eventos

		private void FGrupo_Load(object sender, EventArgs e)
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
		private void FGrupo_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing with unsaved edits rolls them back, so changes survive only through Guardar.
			if (obj != null && obj.EstaSucio)
				obj.Deshacer();
		}
		private void btGuardar_Click(object sender, EventArgs e)
		{
			try
			{
                // A group cannot be saved before its championship has been stored.
                if (obj.Campeonato.EsNuevo) System.Windows.Forms.MessageBox.Show("No se puede guardar por que el campeonato al que pertenece no está almacenado aún.");
                else
                {
                    if (obj.EstaSucio)
                    {
                        DialogResult d = System.Windows.Forms.MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Grupo", System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question);
                        if (d == System.Windows.Forms.DialogResult.Yes)
                        {
                            obj.Guardar();
                            System.Windows.Forms.MessageBox.Show("El grupo se ha guardado correctamente.", "Guardar OK", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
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
		/// Cargar los datos de un grupo.
		/// </summary>
		public void Cargar(object entidad)
		{
			if (entidad == null)
				throw new ArgumentNullException("Grupo");
			// When switching entities, the old binding and error marks are cleared first.
			if (obj != null)
			{
				bind.Clear();
				errProv.Clear();
			}
			obj = entidad as ECampeonato;
			if (obj == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo ECampeonato(grupo).");

			// The handler is attached on every load, so reloading the same entity adds it again.
			obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);
			bind.Add(obj);
			btCancelar.Visible = lblCancelar.Visible = obj.EsNuevo;
			// Errors show before the user edits anything.
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Nombre"));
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

		}
		/// <summary>
		/// Crear información de objeto grupo nuevo.
		/// </summary>
		public void CrearNuevo()
		{
			Cargar(new ECampeonato());
			// A new entity made here is tagged as level 1, which distinguishes a group from a
			// championship or a class in the same type.
			obj.Nivel = 1;
		}
		#endregion

		#region IFichaEntidadCol

		/// <summary>
		/// Cargar información para editar un grupo.
		/// </summary>
		public void Cargar(IColeccionVista col, int pos)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Grupo");
			mColeccion = col as EColeccion<ECampeonato>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo ECampeonato(grupo).");

			// Throws if pos is outside the collection.
			Cargar(mColeccion[pos]);
		}
		/// <summary>
		/// Crear información de grupo nuevo; la colección de grupos del campeonato le da nivel y campeonato.
		/// </summary>
		public void CrearNuevo(IEColeccion col)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Grupo");
			mColeccion = col as EColeccion<ECampeonato>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo ECampeonato(grupo).");

			// AddNew puts the entity into the collection at once; btCancelar later undoes this
			// through CancelNew.
			obj = mColeccion.AddNew();
			Cargar(obj);
		}

		#endregion

		#region IPestanha

		public System.Collections.ObjectModel.Collection<Pestanha> ExtraerPestanhas()
		{
			System.Collections.ObjectModel.Collection<Pestanha> lp = new System.Collections.ObjectModel.Collection<Pestanha>();
			// The host loads the tab with this group on entering it; each class opens in FClase.
			FColeccion fc = new FColeccion(TipoColeccion.Clases);
			fc.TopLevel = false;
			fc.FormBorderStyle = FormBorderStyle.None;
			lp.Add(new Pestanha("Clases", fc));
			return lp;
		}

		public ESinClaveBase ObjFicha()
		{
			return obj;
		}

		#endregion
	}
}
