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
	/// Shows one race image enlarged and edits its name, description and picture. CImagen opens it
	/// for an existing image and FGaleria for a new one in the race's collection, which sets the
	/// race.
	/// </summary>
	public partial class FImagen : Form, IFichaEntidadCol
	{
		private EImagen obj = null;
		private EColeccion<EImagen> mColeccion = null;

		#region Constructoras
		public FImagen()
		{
			InitializeComponent();
			errProv.BlinkRate = 200;
			errProv.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
		}
		#endregion

		#region Eventos
		private void FImagen_Load(object sender, EventArgs e)
		{
			if (obj == null)
				CrearNuevo();
			else
				bind.ResetCurrentItem();
		}

		private void FImagen_FormClosed(object sender, FormClosedEventArgs e)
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
					DialogResult d = MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Imagen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (d == DialogResult.Yes)
					{
						obj.Guardar();
						MessageBox.Show("La imagen se ha guardado correctamente.", "Guardar OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						btCancelar.Visible = lblCancelar.Visible = false;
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
			// Only a new image shows Cancel: it is taken out of the race's collection, so FGaleria
			// adds no thumbnail for it.
			if (mColeccion != null)
			{
				int i = mColeccion.Count;
				mColeccion.CancelNew(mColeccion.IndexOf(obj));
				if (i == mColeccion.Count) mColeccion.Remove(obj);
			}
			obj = null;
			Close();
		}

		private void btDeshacer_Click(object sender, EventArgs e)
		{
			// Undo on a new image may clear its race, so it is kept and restored afterwards.
			ECarrera c = null;
			if (obj.EsNuevo)
				c = obj.Carrera;
			obj.Deshacer();
			if (obj.EsNuevo)
				obj.Carrera = c;
			Cargar(obj);
		}

		private void btImagen_Click(object sender, EventArgs e)
		{
			OpenFileDialog dg = new OpenFileDialog();
			dg.Filter = "Imágenes|*.jpg;*.jpeg;*.png;*.bmp;*.gif|Todos los archivos|*.*";
			if (dg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// A copy is kept so the chosen file is not left locked; the picture is stored
					// in CentroImagenesE when the image is saved.
					using (Image img = Image.FromFile(dg.FileName))
						obj.Imagen = new Bitmap(img);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region IFichaEntidad
		public void Cargar(object entidad)
		{
			if (entidad == null)
				throw new ArgumentNullException("Imagen");
			if (obj != null)
			{
				bind.Clear();
				errProv.Clear();
			}
			obj = entidad as EImagen;
			if (obj == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo EImagen.");

			obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);
			bind.Add(obj);
			btCancelar.Visible = lblCancelar.Visible = obj.EsNuevo;
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Nombre"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Descripcion"));
		}

		private void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			Control c = null;
			if (e.PropertyName.Equals("Nombre")) c = txtNombre;
			else if (e.PropertyName.Equals("Descripcion")) c = txtDescripcion;
			if (c != null)
			{
				PropertyException exc = obj.ErrorDePropiedad(e.PropertyName);
				errProv.SetError(c, exc != null ? exc.Message : "");
			}
		}

		public void CrearNuevo()
		{
			Cargar(new EImagen());
		}
		#endregion

		#region IFichaEntidadCol
		public void Cargar(IColeccionVista col, int pos)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Imagen");
			mColeccion = col as EColeccion<EImagen>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo EImagen.");

			Cargar(mColeccion[pos]);
		}

		public void CrearNuevo(IEColeccion col)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Imagen");
			mColeccion = col as EColeccion<EImagen>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo EImagen.");

			// AddNew links the image to the collection's race at once.
			obj = mColeccion.AddNew();
			Cargar(obj);
		}
		#endregion
	}
}
