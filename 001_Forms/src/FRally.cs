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
	/// Ficha de un rally: los datos de la carrera. Sus sectores se entregan al listado como pestaña.
	/// </summary>
	public partial class FRally : Form, IFichaEntidadCol, IPestanha
	{
		private ERally obj = null;
		private EColeccion<ERally> mColeccion = null;

		#region Constructoras
		public FRally()
		{
			InitializeComponent();
			errProv.BlinkRate = 200;
			errProv.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
		}
		#endregion

		#region Eventos
		private void FRally_Load(object sender, EventArgs e)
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

		private void FRally_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing with unsaved edits rolls them back, so changes survive only through Guardar.
			if (obj != null && obj.EstaSucio)
				obj.Deshacer();
		}

		private void btGuardar_Click(object sender, EventArgs e)
		{
			try
			{
				if (obj.EstaSucio)
				{
					DialogResult d = MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Rally", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (d == DialogResult.Yes)
					{
						obj.Guardar();
						MessageBox.Show("El rally se ha guardado correctamente.", "Guardar OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						// Cancel is shown only for a new rally, so its being visible means this was
						// the first save: the sectors tab, which needs the rally stored, is added to
						// the listing now.
						if (btCancelar.Visible)
						{
							btCancelar.Visible = lblCancelar.Visible = false;
							FListados fl = ParentForm as FListados;
							if (fl != null) fl.AgregarPestanhas(ExtraerPestanhas(), obj);
						}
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
			if (ParentForm != null)
			{
				if (mColeccion != null && mColeccion.Count == 0)
					Close();
				else
				{
					FListados fl = ParentForm as FListados;
					if (fl != null) fl.dgv_SelectionChanged(null, null);
				}
			}
			else
				Close();
		}

		private void btDeshacer_Click(object sender, EventArgs e)
		{
			obj.Deshacer();
			// Reloading rebinds the controls and re-runs validation on the restored values.
			Cargar(obj);
		}

		private void btEscuderia_Click(object sender, EventArgs e)
		{
			EColeccion<EEscuderia> col = EEscuderia.GetCollection(true);
			col.ColumnaMostrarRango("Nombre", "Tipo");
			FDialogo f = new FDialogo(col);
			if (f.ShowDialog() == DialogResult.OK && f.ExtraerEleccion() != null)
			{
				obj.EscuderiaOrganiza = f.ExtraerEleccion() as EEscuderia;
				// Set from code, so the bound controls are refreshed by hand.
				bind.ResetBindings(false);
			}
		}

		private void btLogo_Click(object sender, EventArgs e)
		{
			OpenFileDialog dg = new OpenFileDialog();
			dg.Filter = "Imágenes|*.jpg;*.jpeg;*.png;*.bmp;*.gif|Todos los archivos|*.*";
			if (dg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// A copy is kept so the chosen file is not left locked; the logo is stored in
					// CentroImagenesE when the race is saved.
					using (Image img = Image.FromFile(dg.FileName))
						obj.Logo = new Bitmap(img);
					bind.ResetCurrentItem();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void chkActivo_Click(object sender, EventArgs e)
		{
			obj.DarAltaBaja(chkActivo.Checked);
		}
		#endregion

		#region IFichaEntidad
		public void Cargar(object entidad)
		{
			if (entidad == null)
				throw new ArgumentNullException("Rally");
			// When switching entities, the old binding and error marks are cleared first.
			if (obj != null)
			{
				bind.Clear();
				errProv.Clear();
			}
			obj = entidad as ERally;
			if (obj == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo ERally.");

			// A date picker cannot show an unset date, so a race without dates starts today.
			if (obj.FechaComienzo < DateTimePicker.MinimumDateTime)
				obj.FechaComienzo = DateTime.Today;
			if (obj.FechaFin < DateTimePicker.MinimumDateTime)
				obj.FechaFin = DateTime.Today;
			obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);
			bind.Add(obj);
			chkActivo.Checked = obj.Activo;
			btCancelar.Visible = lblCancelar.Visible = obj.EsNuevo;
			// Errors show before the user edits anything.
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Nombre"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Alias"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("FechaComienzo"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("FechaFin"));
		}

		private void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			Control c = null;
			if (e.PropertyName.Equals("Nombre")) c = txtNombre;
			else if (e.PropertyName.Equals("Alias")) c = txtAlias;
			else if (e.PropertyName.Equals("FechaComienzo")) c = dtpFechaComienzo;
			else if (e.PropertyName.Equals("FechaFin")) c = dtpFechaFin;
			if (c != null)
			{
				PropertyException exc = obj.ErrorDePropiedad(e.PropertyName);
				errProv.SetError(c, exc != null ? exc.Message : "");
			}
		}

		public void CrearNuevo()
		{
			Cargar(new ERally());
		}
		#endregion

		#region IFichaEntidadCol
		public void Cargar(IColeccionVista col, int pos)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Rally");
			mColeccion = col as EColeccion<ERally>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo ERally.");

			Cargar(mColeccion[pos]);
		}

		public void CrearNuevo(IEColeccion col)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Rally");
			mColeccion = col as EColeccion<ERally>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo ERally.");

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
			// The tab form is non-top-level and borderless so it can be hosted inside a tab page;
			// the host loads it with this rally on entering the tab.
			FColeccion fs = new FColeccion(TipoColeccion.Sectores);
			fs.TopLevel = false;
			fs.FormBorderStyle = FormBorderStyle.None;
			lp.Add(new Pestanha("Sectores", fs));
			return lp;
		}

		public ESinClaveBase ObjFicha()
		{
			return obj;
		}
		#endregion
	}
}
