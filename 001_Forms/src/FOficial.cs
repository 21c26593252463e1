using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;

using Negocio;

namespace Forms
{
	/// <summary>
	/// Detail form for one EOficial: person data, address, photo and active flag. Its licences
	/// are handed to the host as a tab.
	/// </summary>
	public partial class FOficial : Form, IFichaEntidadCol, IPestanha
	{
		private EOficial obj = null;
		private EColeccion<EOficial> mColeccion = null;
		// The address shown. An official without one gets a new address that is attached only when it
		// is filled in.
		private EDireccion dir = null;

		#region Constructoras
		public FOficial()
		{
			InitializeComponent();
			errProv.BlinkRate = 200;
			errProv.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
		}
		#endregion

		#region Eventos
		private void FOficial_Load(object sender, EventArgs e)
		{
			if (obj == null)
				CrearNuevo();
			else
			{
				bind.ResetCurrentItem();
				bindDireccion.ResetCurrentItem();
			}

			// When hosted inside another control the background is made transparent so the parent
			// shows through.
			if (Parent != null)
			{
				SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				BackColor = Color.Transparent;
			}
		}

		private void FOficial_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing with unsaved edits rolls them back, the address's included.
			if (obj != null && (obj.EstaSucio || (obj.Direccion != null && obj.Direccion.EstaSucio)))
				obj.Deshacer();
		}

		private void btGuardar_Click(object sender, EventArgs e)
		{
			try
			{
				// An address typed into an official that had none is attached now, so the official's save
				// stores it.
				if (obj.Direccion == null && !dir.EstaVacio())
					obj.Direccion = dir;
				if (obj.EstaSucio || (obj.Direccion != null && obj.Direccion.EstaSucio))
				{
					DialogResult d = MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Oficial", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (d == DialogResult.Yes)
					{
						obj.Guardar();
						MessageBox.Show("El oficial se ha guardado correctamente.", "Guardar OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						// Cancel is shown only for a new official, so its being visible means this was
						// the first save: the licence tab, which needs the official stored,
						// is added to the listing now.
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

		private void btFoto_Click(object sender, EventArgs e)
		{
			OpenFileDialog dg = new OpenFileDialog();
			dg.Filter = "Imágenes|*.jpg;*.jpeg;*.png;*.bmp;*.gif|Todos los archivos|*.*";
			if (dg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// A copy is kept so the chosen file is not left locked; the photo is stored in
					// CentroImagenesE when the official is saved.
					using (Image img = Image.FromFile(dg.FileName))
						obj.Foto = new Bitmap(img);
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
				throw new ArgumentNullException("Oficial");
			// When switching entities, the old binding and error marks are cleared first.
			if (obj != null)
			{
				bind.Clear();
				bindDireccion.Clear();
				errProv.Clear();
			}
			obj = entidad as EOficial;
			if (obj == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo EOficial.");

			dir = obj.Direccion;
			if (dir == null)
				dir = new EDireccion();
			obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);
			dir.PropertyChanged += new PropertyChangedEventHandler(dir_PropertyChanged);
			bind.Add(obj);
			bindDireccion.Add(dir);
			chkActivo.Checked = obj.Activo;
			btCancelar.Visible = lblCancelar.Visible = obj.EsNuevo;
			// Errors show before the user edits anything.
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Nif"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Nombre"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Apellidos"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Email"));
			dir_PropertyChanged(null, new PropertyChangedEventArgs("CodigoPostal"));
			dir_PropertyChanged(null, new PropertyChangedEventArgs("Telefono"));
			dir_PropertyChanged(null, new PropertyChangedEventArgs("Movil"));
			dir_PropertyChanged(null, new PropertyChangedEventArgs("Fax"));
		}

		private void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			Control c = null;
			if (e.PropertyName.Equals("Nif")) c = txtNif;
			else if (e.PropertyName.Equals("Nombre")) c = txtNombre;
			else if (e.PropertyName.Equals("Apellidos")) c = txtApellidos;
			else if (e.PropertyName.Equals("Email")) c = txtEmail;
			if (c != null)
			{
				PropertyException exc = obj.ErrorDePropiedad(e.PropertyName);
				errProv.SetError(c, exc != null ? exc.Message : "");
			}
		}

		private void dir_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			Control c = null;
			if (e.PropertyName.Equals("CodigoPostal")) c = txtCodigoPostal;
			else if (e.PropertyName.Equals("Telefono")) c = txtTelefono;
			else if (e.PropertyName.Equals("Movil")) c = txtMovil;
			else if (e.PropertyName.Equals("Fax")) c = txtFax;
			if (c != null)
			{
				PropertyException exc = dir.ErrorDePropiedad(e.PropertyName);
				errProv.SetError(c, exc != null ? exc.Message : "");
			}
		}

		public void CrearNuevo()
		{
			Cargar(new EOficial());
		}
		#endregion

		#region IFichaEntidadCol
		public void Cargar(IColeccionVista col, int pos)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Oficial");
			mColeccion = col as EColeccion<EOficial>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo EOficial.");

			Cargar(mColeccion[pos]);
		}

		public void CrearNuevo(IEColeccion col)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Oficial");
			mColeccion = col as EColeccion<EOficial>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo EOficial.");

			// AddNew puts the entity into the collection at once; btCancelar later undoes this
			// through CancelNew.
			obj = mColeccion.AddNew();
			Cargar(obj);
		}
		#endregion

		#region IPestanha
		public Collection<Pestanha> ExtraerPestanhas()
		{
			Collection<Pestanha> lp = new Collection<Pestanha>();
			// The tab form is non-top-level and borderless so it can be hosted inside a tab
			// page; the host loads it with this official on entering the tab.
			FColeccion fl = new FColeccion(TipoColeccion.Licencias);
			fl.TopLevel = false;
			fl.FormBorderStyle = FormBorderStyle.None;
			lp.Add(new Pestanha("Licencias", fl));
			return lp;
		}

		public ESinClaveBase ObjFicha()
		{
			return obj;
		}
		#endregion
	}
}
