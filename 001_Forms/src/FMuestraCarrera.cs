using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using Aldatix.Negocio;

namespace Forms
{
	/// <summary>
	/// Ficha de consulta de una carrera (subida o rally), sin edición. Su clasificación, sus inscritos
	/// y su galería se entregan a FConsultas como pestañas.
	/// </summary>
	public partial class FMuestraCarrera : Form, IPestanha, IFichaMultiEntidad, IFichaEntidad
	{
		private Negocio.ECarrera obj = null;

		public FMuestraCarrera()
		{
			InitializeComponent();
		}

		private void FMuestraCarrera_Load(object sender, EventArgs e)
		{
			// Refreshes the bound labels and the logo when Cargar ran before the form loaded.
			if (obj != null)
			{
				bind.ResetCurrentItem();
			}
			if (this.Parent != null)
			{
				// Only when embedded in a parent is the background made transparent.
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				this.BackColor = Color.Transparent;
			}
		}

		#region IFichaEntidad Members

		public void Cargar(object entidad)
		{
			if (entidad == null)
				throw new ArgumentNullException("Carrera.");

			if (obj != null)
				bind.Clear();
			obj = entidad as Negocio.ECarrera;
			if (obj == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo ECarrera.");

			bind.Add(obj);
		}

		public void CrearNuevo()
		{
			throw new Exception("Este formulario no implementa el método crear Nuevo.");
		}

		#endregion

		#region IFichaMultiEntidad Members

		public void CrearNuevo(Type tipoEntidad)
		{
			throw new Exception("Este método no se implementa");
		}

		#endregion

		#region IPestanha Members

		public Collection<Pestanha> ExtraerPestanhas()
		{
			Collection<Pestanha> lp = new Collection<Pestanha>();
			// The tab forms are non-top-level and borderless so they can be hosted inside a tab
			// page; the host loads each with this race on entering its tab.
			FClasificacion fClasificacion = new FClasificacion();
			fClasificacion.TopLevel = false;
			fClasificacion.FormBorderStyle = FormBorderStyle.None;
			lp.Add(new Pestanha("Clasificación", fClasificacion));

			FColeccion fInscritos = new FColeccion(TipoColeccion.Inscripciones);
			fInscritos.TopLevel = false;
			fInscritos.FormBorderStyle = FormBorderStyle.None;
			lp.Add(new Pestanha("Inscritos", fInscritos));

			FGaleria fGaleria = new FGaleria();
			fGaleria.TopLevel = false;
			fGaleria.FormBorderStyle = FormBorderStyle.None;
			lp.Add(new Pestanha("Galería", fGaleria));
			return lp;
		}

		public ESinClaveBase ObjFicha()
		{
			return obj;
		}

		#endregion
	}
}
