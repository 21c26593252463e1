/*
 * Lets the user edit one ELicenciaEscuderia through the bind BindingSource. The form can open on a
 * single entity, on a new entity appended to a collection, or on the item at a given position in a
 * collection. Every path ends in Cargar, which fills the code combo, binds the entity, subscribes
 * to its PropertyChanged and refreshes the error marks. The Save, Undo and Cancel buttons then act
 * on obj and, when one is set, mColeccion, and closing the form discards any unsaved edits.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;
using Negocio;

namespace Forms
{
	public partial class FLicEscuderia : Form, IFichaEntidadCol
	{
		/// <summary>
		/// Entity currently bound to the form; it is null before the first Cargar and after a
		/// stored entity is cancelled.
		/// </summary>
		private ELicenciaEscuderia obj = null;
		/// <summary>
		/// Set only by the collection overloads; it stays null when the form is given a single
		/// entity.
		/// </summary>
		private EColeccion<ELicenciaEscuderia> mColeccion = null;
		
		#region Constructores
		public FLicEscuderia()
		{
			InitializeComponent();
		}

		public FLicEscuderia(ELicenciaEscuderia les) : this()
		{
			Cargar(les);
		}

		public FLicEscuderia(IEColeccion col) : this()
		{
			CrearNuevo(col);
		}

		public FLicEscuderia(IEColeccion col, int pos) : this()
		{
			Cargar(col, pos);
		}
		#endregion

		#region FLicEscuderia_Load
		private void FLicEscuderia_Load(object sender, System.EventArgs e)
		{
			// The parameterless constructor loads nothing, so Load creates a fresh entity that
			// belongs to no collection.
			if (obj == null)
			{
				CrearNuevo();
			}
			else
			{
				// Pushes the entity's values to the bound controls again now that the form is
				// loading.
				bind.ResetCurrentItem();

				if (obj.Licencia != null && cbCodigo.SelectedItem != null)
				{
					KeyValuePair<ELicencia, string> par = (KeyValuePair<ELicencia, string>)cbCodigo.SelectedItem;
					lblNombreTipo.Text = par.Key.Nombre;
				}
			}

			// When the form is hosted inside another control, its background is made transparent.
			if (Parent != null)
			{
				SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				BackColor = System.Drawing.Color.Transparent;
			}
		}
		#endregion

		#region FormClosed
		private void FLicEscuderia_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Edits that were never saved are rolled back on close, so the entity does not keep
			// them.
			if (obj != null)
			    if (obj.EstaSucio)
					obj.Deshacer();
		}
		#endregion

		#region cbCodigo_SelectionChangeCommitted
		private void cbCodigo_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			KeyValuePair<ELicencia, string> par = (KeyValuePair<ELicencia, string>)cbCodigo.SelectedItem;
			lblNombreTipo.Text = par.Key.Nombre;
		} 
		#endregion

		#region btGuardar_Click
		private void btGuardar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Checked first, because a licence cannot be stored before its team is stored.
				if (obj.Escuderia.EsNuevo)
				{
					MessageBox.Show("No se puede guardar.\nLa escudería a la que pertenece no está almacenada aún.");
					return;
				}

				if (obj.EstaSucio)
				{
					DialogResult opt = MessageBox.Show("¿Desea guardar los datos modificados?",
									"Guardar Licencia Escudería",
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Question);

					if (opt == DialogResult.Yes)
					{
						obj.Guardar();

						MessageBox.Show("La licencia se ha guardado correctamente.",
									"Guardar OK",
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);

						// Cancel is hidden after saving, just as Cargar shows it only for new
						// entities.
						btCancelar.Visible = lblCancelar.Visible = false;
					}
					// Answering No discards the edits; if nothing changed, no prompt appears.
					if (opt == DialogResult.No)
					{
						obj.Deshacer();
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message,
								"ERROR",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
			}
		} 
		#endregion

		#region btCancelar_Click
		private void btCancelar_Click(object sender, System.EventArgs e)
		{
			// A stored entity is only taken out of the list being shown, and the form drops it.
			if (!obj.EsNuevo)
			{
				if (mColeccion != null)
					mColeccion.Remove(obj);

				obj = null;
			}
			else if (mColeccion != null)
			{
				// The count is compared before and after CancelNew to see whether the item was
				// removed, and it is removed here if it is still there.
				int cant = mColeccion.Count;
				mColeccion.CancelNew(mColeccion.IndexOf(obj));

				if (cant == mColeccion.Count)
					mColeccion.Remove(obj);
			}

			if (ParentForm != null)
			{
				// An emptied collection closes the form; otherwise the host FColeccion's grid
				// selection handler runs again with null arguments.
				if (mColeccion != null && mColeccion.Count == 0)
				{
					Close();
				}
				else
				{
					FColeccion fc = ParentForm as FColeccion;
					if (fc != null)
						fc.dgv_SelectionChanged(null, null);
				}
			}
			else
			{
				Close();
			}
		}
		#endregion

		#region btDeshacer_Click
		private void btDeshacer_Click(object sender, System.EventArgs e)
		{
			//Escuderia del objeto
			EEscuderia esc = null;

			//Si es nuevo se guarda la referencia de la escudería por que se pierde con el deshacer.
			if (obj.EsNuevo)
				esc = obj.Escuderia;

			//Se deshace todo de la entidad
			obj.Deshacer();

			//Si es nuevo se asigna la escudería a la que pertenece.
			if (obj.EsNuevo)
				obj.Escuderia = esc;

			//Se carga atodos los datos
			Cargar(obj);
		}
		#endregion

		#region Interface IFichaEntidad
		/// <summary>
		/// Carga la entidad del Formulario.
		/// </summary>
		/// <param name="entidad">ELicenciaEscuderia</param>
		public void Cargar(object entidad)
		{
			if (entidad == null)
				throw new System.ArgumentNullException("Licencia Escuderia");

			//Es cargada antes por tanto se limpian los datos actuales.
			if (obj != null)
			{
				// Reloading an already loaded form clears the old binding and errors, so bind
				// holds one item.
				bind.Clear();
				errProv.Clear();
			}

			//Si el tipo es incorrecto hay que lanzar excepción.
			obj = entidad as ELicenciaEscuderia;
			if (obj == null)
				throw new System.InvalidCastException("La entidad de este formulario debe ser de tipo ELicenciaEscuderia.");

			// Options are offered only for an active licence or for none; an inactive licence
			// leaves the combo empty.
			if ((obj.Licencia != null && obj.Licencia.Activo) || obj.Licencia == null)
			{
				Collection<Collection<KeyValuePair<ELicencia, string>>> cole;
				Collection<KeyValuePair<ELicencia, string>> emc, otros, total;

				//combo
				cole = new Collection<Collection<KeyValuePair<ELicencia, string>>>();
				// EMC entries come first, then Otros; for example, 2 and 3 entries give 5 items in
				// that order.
				emc = ELicencia.GetCollectionCombo(TipoDirigido.EMC);
				otros = ELicencia.GetCollectionCombo(TipoDirigido.Otros);
				cole.Add(emc);
				cole.Add(otros);

				total = new Collection<KeyValuePair<ELicencia, string>>();
				foreach (Collection<KeyValuePair<ELicencia, string>> tmp2 in cole)
				{
					foreach (KeyValuePair<ELicencia, string> tmp3 in tmp2)
					{
						total.Add(tmp3);
					}
				}

				cbCodigo.DataSource = total;
				// Each item shows its string, and its ELicencia key feeds the SelectedValue
				// binding to Licencia.
				cbCodigo.DisplayMember = "Value";
				cbCodigo.ValueMember = "Key";
			}
			else
			{
				cbCodigo.DataSource = null;
			}

			obj.PropertyChanged+=new System.ComponentModel.PropertyChangedEventHandler(obj_PropertyChanged);
			bind.Add(obj);

			btCancelar.Visible = lblCancelar.Visible = obj.EsNuevo;

			// An empty combo on a stored entity means the licence is inactive, which the tooltip
			// explains.
			if (cbCodigo.Items.Count == 0 && !obj.EsNuevo)
			{
				toolTip.SetToolTip(cbCodigo, "No se puede modificar por que la licencia está inactiva.");
			}
			else
			{
				toolTip.SetToolTip(cbCodigo, "");
			}

			try
			{
				// With an empty combo SelectedItem is null, the cast throws, and the label keeps
				// its earlier text.
				KeyValuePair<ELicencia, string> par = (KeyValuePair<ELicencia, string>)cbCodigo.SelectedItem;
				lblNombreTipo.Text = par.Key.Nombre;
			}
			catch (System.Exception){}

			// Falls back to the licence's own name when the combo does not show it.
			if (obj.Licencia != null && !lblNombreTipo.Text.Equals(obj.Licencia.Nombre))
			{
				lblNombreTipo.Text = obj.Licencia.Nombre;
			}

			// Runs both checks once, so the error marks match the entity as it was loaded.
			obj_PropertyChanged(null, new System.ComponentModel.PropertyChangedEventArgs("Licencia"));
			obj_PropertyChanged(null, new System.ComponentModel.PropertyChangedEventArgs("Numero"));
		}

		/// <summary>
		/// Shows the ErrorDePropiedad message for Licencia or Numero on the matching control; an
		/// empty string clears the mark, and other properties are ignored.
		/// </summary>
		private void obj_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName.Equals("Licencia"))
			{
				Aldatix.Negocio.PropertyException ex = obj.ErrorDePropiedad("Licencia");
				if (ex != null)
				{
					errProv.SetError(cbCodigo, ex.Message);
				}
				else
				{
					errProv.SetError(cbCodigo, "");
				}
			}
			else if (e.PropertyName.Equals("Numero"))
			{
				Aldatix.Negocio.PropertyException ex = obj.ErrorDePropiedad("Numero");
				if (ex != null)
				{
					errProv.SetError(txtNumero, ex.Message);
				}
				else
				{
					errProv.SetError(txtNumero, "");
				}
			}

		}
		#endregion

		#region Interface IFichaEntidadCol
		/// <summary>
		/// Crea un nuevo registro, hace el bindingsource a la fuente de datos y lo carga en el formulario.
		/// </summary>
		public void CrearNuevo()
		{
			Cargar(new ELicenciaEscuderia());
		}


		public void Cargar(IColeccionVista col, int pos)
		{
			if (col == null)
				throw new System.ArgumentNullException("Colección Licencia Escuderia");

			mColeccion = col as EColeccion<ELicenciaEscuderia>;
			if (mColeccion == null)
				throw new System.InvalidCastException("La entidad de este formulario debe ser de tipo ELicenciaEscuderia.");

			// pos is not checked here, so the collection indexer decides what happens when it is
			// out of range.
			Cargar(mColeccion[pos]);
		}

		public void CrearNuevo(IEColeccion col)
		{
			if (col == null)
				throw new System.ArgumentNullException("Colección Licencia Escuderia");

			mColeccion = col as EColeccion<ELicenciaEscuderia>;
			if (mColeccion == null)
				throw new System.InvalidCastException("La entidad de este formulario debe ser de tipo ELicenciaEscuderia.");

			// AddNew appends the new entity to the collection, so Cancel must later undo that with
			// CancelNew.
			obj = mColeccion.AddNew();

			Cargar(obj);
		} 
		#endregion
	}
}
