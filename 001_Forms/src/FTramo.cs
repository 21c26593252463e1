/*
 * Edits one ETramo in a modal dialog through the binding source, and flags errors on Nombre and
 * Longitud with the error provider. Cargar attaches an entity: it clears any earlier bindings and
 * marks, subscribes to PropertyChanged, binds, and runs an initial check on both fields. On Load,
 * a new ETramo is created when no entity was passed in. Saving asks for confirmation only when
 * there are changes, and closing with the entity still dirty undoes them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Aldatix.Negocio;

using Negocio;

namespace Forms
{
	/// <summary>
	/// Ficha modal del tramo de un sector. FSector la abre con ShowDialog: devuelve OK al guardar y
	/// Cancel al cancelar o cerrar sin guardar.
	/// </summary>
	public partial class FTramo : Form, IFichaEntidad
	{
		private ETramo obj = null;

		#region Constructoras
		public FTramo()
		{
			InitializeComponent();
			errProv.BlinkRate = 200;
			errProv.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
		}

		public FTramo(ETramo t)
			: this()
		{
			Cargar(t);
		}
		#endregion

		#region Eventos
		private void FTramo_Load(object sender, EventArgs e)
		{
			// obj is still null only when the parameterless constructor was used; otherwise the
			// bound controls are refreshed from the already-loaded entity.
			if (obj == null)
				CrearNuevo();
			else
				bind.ResetCurrentItem();
		}

		private void FTramo_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (obj != null && obj.EstaSucio)
				obj.Deshacer();
		}

		private void btGuardar_Click(object sender, EventArgs e)
		{
			try
			{
				// With no changes, or if the user answers No, nothing happens and the dialog stays
				// open; a failing Guardar also leaves it open after showing the message.
				if (obj.EstaSucio)
				{
					DialogResult d = MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Tramo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (d == DialogResult.Yes)
					{
						obj.Guardar();
						MessageBox.Show("El tramo se ha guardado correctamente.", "Guardar OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						DialogResult = DialogResult.OK;
						Close();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btCancelar_Click(object sender, EventArgs e)
		{
			// The button's DialogResult closes the dialog with Cancel; FSector then drops a new stage.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btDeshacer_Click(object sender, EventArgs e)
		{
			// Undo on a new stage may clear its sector, so it is kept and restored afterwards.
			ESector s = null;
			if (obj.EsNuevo)
				s = obj.Sector;
			obj.Deshacer();
			if (obj.EsNuevo)
				obj.Sector = s;
			Cargar(obj);
		}
		#endregion

		#region IFichaEntidad
		public void Cargar(object entidad)
		{
			if (entidad == null)
				throw new ArgumentNullException("Tramo");
			if (obj != null)
			{
				bind.Clear();
				errProv.Clear();
			}
			// Because of the as cast, any non-ETramo argument yields null here and is rejected.
			obj = entidad as ETramo;
			if (obj == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo ETramo.");

			obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);
			bind.Add(obj);
			// Raising the handler by hand shows existing errors at once, before any edit.
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Nombre"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Longitud"));
		}

		private void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			Control c = null;
			if (e.PropertyName.Equals("Nombre")) c = txtNombre;
			else if (e.PropertyName.Equals("Longitud")) c = txtLongitud;
			if (c != null)
			{
				PropertyException exc = obj.ErrorDePropiedad(e.PropertyName);
				// An empty message removes the control's error icon.
				errProv.SetError(c, exc != null ? exc.Message : "");
			}
		}

		public void CrearNuevo()
		{
			Cargar(new ETramo());
		}
		#endregion
	}
}
