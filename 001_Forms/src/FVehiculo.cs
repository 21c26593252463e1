/*
 * Edits one EVehiculo through the bind data source, with errProv marking invalid fields. A host
 * calls Cargar or CrearNuevo with a collection, which sets mColeccion so that Cancel acts on that
 * collection. If nothing was loaded before Load, the form creates a standalone vehicle instead.
 * Cargar subscribes to the entity's PropertyChanged, so each edit refreshes that field's error
 * mark. Closing the form undoes any unsaved changes.
 */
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
	/// Detail form for one EVehiculo, opened from a pilot's "Vehículos" tab. The pilot comes from the
	/// collection the vehicle is added to.
	/// </summary>
	public partial class FVehiculo : Form, IFichaEntidadCol
	{
		/// <summary>
		/// Stays null until Cargar runs; Load uses it to choose between creating a vehicle and
		/// refreshing the existing binding.
		/// </summary>
		private EVehiculo obj = null;
		private EColeccion<EVehiculo> mColeccion = null;

		#region Constructoras
		public FVehiculo()
		{
			InitializeComponent();
			errProv.BlinkRate = 200;
			errProv.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
		}
		#endregion

		#region Eventos
		private void FVehiculo_Load(object sender, EventArgs e)
		{
			if (obj == null)
				CrearNuevo();
			else
				bind.ResetCurrentItem();

			// A form hosted inside another control gets a transparent background so the host shows
			// through.
			if (Parent != null)
			{
				SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				BackColor = Color.Transparent;
			}
		}

		private void FVehiculo_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Discards unsaved edits on close; a loaded vehicle then rereads its row on next
			// access, and a new one is reinitialised.
			if (obj != null && obj.EstaSucio)
				obj.Deshacer();
		}

		private void btGuardar_Click(object sender, EventArgs e)
		{
			try
			{
				// A vehicle cannot be saved before its pilot has been stored.
				if (obj.Piloto.EsNuevo)
					MessageBox.Show("No se puede guardar.\nEl piloto al que pertenece no está almacenado aún.");
				else if (obj.EstaSucio)
				{
					// A new vehicle always counts as dirty, so this question is asked for every
					// unsaved new vehicle.
					DialogResult d = MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Vehículo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (d == DialogResult.Yes)
					{
						obj.Guardar();
						MessageBox.Show("El vehículo se ha guardado correctamente.", "Guardar OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						// Once stored, the vehicle is no longer new, so Cancel no longer applies.
						btCancelar.Visible = lblCancelar.Visible = false;
					}
				}
			}
			catch (Exception ex)
			{
				// Errors raised by Guardar, such as invalid or missing required values, are only
				// reported; the edits stay in the form.
				MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btCancelar_Click(object sender, EventArgs e)
		{
			// A stored vehicle is taken out of the shown collection, and the form drops its
			// reference to it.
			if (!obj.EsNuevo)
			{
				if (mColeccion != null)
					mColeccion.Remove(obj);

				obj = null;
			}
			else if (mColeccion != null)
			{
				// CancelNew may leave the item in the collection; if the count is unchanged the new
				// entry is removed explicitly.
				int i = mColeccion.Count;
				mColeccion.CancelNew(mColeccion.IndexOf(obj));
				if (i == mColeccion.Count) mColeccion.Remove(obj);
			}
			// Inside a collection host, the form closes when no vehicles remain. Otherwise the
			// host's selection handler is rerun with null arguments.
			if (ParentForm != null)
			{
				if (mColeccion != null && mColeccion.Count == 0)
					Close();
				else
				{
					FColeccion fc = ParentForm as FColeccion;
					if (fc != null) fc.dgv_SelectionChanged(null, null);
				}
			}
			else
				Close();
		}

		private void btDeshacer_Click(object sender, EventArgs e)
		{
			// Undo on a new vehicle may clear its pilot, so it is kept and restored afterwards.
			EPiloto p = null;
			if (obj.EsNuevo)
				p = obj.Piloto;
			obj.Deshacer();
			if (obj.EsNuevo)
				obj.Piloto = p;
			Cargar(obj);
		}
		#endregion

		#region IFichaEntidad
		public void Cargar(object entidad)
		{
			if (entidad == null)
				throw new ArgumentNullException("Vehículo");
			// When reloading, the old binding and error marks are cleared first so no stale errors
			// remain.
			if (obj != null)
			{
				bind.Clear();
				errProv.Clear();
			}
			obj = entidad as EVehiculo;
			if (obj == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo EVehiculo.");

			obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);
			bind.Add(obj);
			// Cancel is shown only for vehicles that have not been stored yet.
			btCancelar.Visible = lblCancelar.Visible = obj.EsNuevo;
			// Errors show before the user edits anything.
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Matricula"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Marca"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Modelo"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Cilindrada"));
		}

		private void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			Control c = null;
			if (e.PropertyName.Equals("Matricula")) c = txtMatricula;
			else if (e.PropertyName.Equals("Marca")) c = txtMarca;
			else if (e.PropertyName.Equals("Modelo")) c = txtModelo;
			else if (e.PropertyName.Equals("Cilindrada")) c = txtCilindrada;
			// Other property names are ignored, and an empty message clears the field's error
			// mark.
			if (c != null)
			{
				PropertyException exc = obj.ErrorDePropiedad(e.PropertyName);
				errProv.SetError(c, exc != null ? exc.Message : "");
			}
		}

		public void CrearNuevo()
		{
			Cargar(new EVehiculo());
		}
		#endregion

		#region IFichaEntidadCol
		public void Cargar(IColeccionVista col, int pos)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Vehículo");
			// Only a collection of EVehiculo is accepted; any other collection throws.
			mColeccion = col as EColeccion<EVehiculo>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo EVehiculo.");

			Cargar(mColeccion[pos]);
		}

		public void CrearNuevo(IEColeccion col)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Vehículo");
			mColeccion = col as EColeccion<EVehiculo>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo EVehiculo.");

			// AddNew links the vehicle to the collection's pilot at once.
			obj = mColeccion.AddNew();
			Cargar(obj);
		}
		#endregion
	}
}
