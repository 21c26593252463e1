using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;

using Negocio;

namespace Forms
{
	/// <summary>
	/// Ficha de los documentos de una carrera. Muestra los datos comunes y los receptores; la lista
	/// del briefing se edita con FAsistenciaBriefing incrustado y el informe final muestra sus datos
	/// y se imprime con FVistaInforme.
	/// </summary>
	public partial class FDocumento : Form, IFichaEntidadCol, IFichaMultiEntidad
	{
		private EDocumento obj = null;
		private EColeccion<EDocumento> mColeccion = null;
		private FAsistenciaBriefing fBriefing = null;
		// Set while the receiver list is filled, so the checks made by Cargar add no receivers.
		private bool mCargando = false;

		#region Constructoras
		public FDocumento()
		{
			InitializeComponent();
			errProv.BlinkRate = 200;
			errProv.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
		}
		#endregion

		#region Eventos
		private void FDocumento_Load(object sender, EventArgs e)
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

		private void FDocumento_FormClosed(object sender, FormClosedEventArgs e)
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
					DialogResult d = MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Documento", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (d == DialogResult.Yes)
					{
						obj.Guardar();
						MessageBox.Show("El documento se ha guardado correctamente.", "Guardar OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
					FColeccion f = ParentForm as FColeccion;
					if (f != null) f.dgv_SelectionChanged(null, null);
				}
			}
			else
				Close();
		}

		private void btDeshacer_Click(object sender, EventArgs e)
		{
			// Undo on a new document may clear its race, so it is kept and restored afterwards.
			ECarrera c = null;
			if (obj.EsNuevo)
				c = obj.Carrera;
			obj.Deshacer();
			if (obj.EsNuevo)
				obj.Carrera = c;
			Cargar(obj);
		}

		private void btImprimir_Click(object sender, EventArgs e)
		{
			try
			{
				FVistaInforme f = new FVistaInforme("Forms.Informes.RInformeFinal.rdlc", obj as EDocInformeFinal);
				f.Show();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void clbReceptores_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (mCargando)
				return;
			TipoCargoOficial cargo = (TipoCargoOficial)((KeyValuePair<Enum, string>)clbReceptores.Items[e.Index]).Key;
			if (e.NewValue == CheckState.Checked)
			{
				if (!obj.TieneReceptor(cargo))
					obj.Receptores.AddNew().Receptor = cargo;
			}
			else
			{
				// Removing from the collection queues the receiver for deletion on the next save.
				for (int i = obj.Receptores.Count - 1; i >= 0; i--)
				{
					if (obj.Receptores[i].Receptor == cargo)
						obj.Receptores.RemoveAt(i);
				}
			}
		}
		#endregion

		#region IFichaEntidad
		public void Cargar(object entidad)
		{
			if (entidad == null)
				throw new ArgumentNullException("Documento");
			// When switching entities, the old binding and error marks are cleared first.
			if (obj != null)
			{
				bind.Clear();
				bindInforme.Clear();
				errProv.Clear();
			}
			obj = entidad as EDocumento;
			if (obj == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo EDocumento.");

			EnumConvert ec = new EnumConvert();
			lblTipoDocumento.Text = ec.GetDescription(obj.TipoDocumento);
			// The combo gets its Key/Value list before the entity is bound, so the bound Emisor can
			// match a Key.
			cbEmisor.DataSource = ec.GetCollectionDescription(typeof(TipoCargoOficial));
			cbEmisor.DisplayMember = "Value";
			cbEmisor.ValueMember = "Key";
			mCargando = true;
			clbReceptores.Items.Clear();
			clbReceptores.DisplayMember = "Value";
			foreach (KeyValuePair<Enum, string> kv in ec.GetCollectionDescription(typeof(TipoCargoOficial)))
			{
				if ((TipoCargoOficial)kv.Key != TipoCargoOficial.Ninguno)
					clbReceptores.Items.Add(kv, obj.TieneReceptor((TipoCargoOficial)kv.Key));
			}
			mCargando = false;
			obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);
			bind.Add(obj);

			// Only the final report shows its own data, and only the briefing list its attendance.
			EDocInformeFinal inf = obj as EDocInformeFinal;
			pInformeFinal.Visible = inf != null;
			if (inf != null)
			{
				// A date picker cannot show an unset time, so a report without times starts at its
				// date.
				if (inf.HoraSalidaVehiculo1 < DateTimePicker.MinimumDateTime)
					inf.HoraSalidaVehiculo1 = inf.Fecha;
				if (inf.HoraEntradaParqueParticipante1 < DateTimePicker.MinimumDateTime)
					inf.HoraEntradaParqueParticipante1 = inf.Fecha;
				if (inf.HoraEntradaParticipanteUltimo < DateTimePicker.MinimumDateTime)
					inf.HoraEntradaParticipanteUltimo = inf.Fecha;
				if (inf.HoraPublicacionClasificacion < DateTimePicker.MinimumDateTime)
					inf.HoraPublicacionClasificacion = inf.Fecha;
				bindInforme.Add(inf);
			}
			EDocListaBriefing lb = obj as EDocListaBriefing;
			pBriefing.Visible = lb != null;
			if (lb != null)
			{
				if (fBriefing == null)
				{
					fBriefing = new FAsistenciaBriefing();
					fBriefing.TopLevel = false;
					fBriefing.FormBorderStyle = FormBorderStyle.None;
					pBriefing.Controls.Add(fBriefing);
					fBriefing.Show();
				}
				fBriefing.Cargar(lb);
			}
			btCancelar.Visible = lblCancelar.Visible = obj.EsNuevo;
			// Errors show before the user edits anything.
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Codigo"));
			obj_PropertyChanged(null, new PropertyChangedEventArgs("Fecha"));
		}

		private void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			Control c = null;
			if (e.PropertyName.Equals("Codigo")) c = txtCodigo;
			else if (e.PropertyName.Equals("Fecha")) c = dtpFecha;
			if (c != null)
			{
				PropertyException exc = obj.ErrorDePropiedad(e.PropertyName);
				errProv.SetError(c, exc != null ? exc.Message : "");
			}
		}

		/// <summary>
		/// A document made with no type is a briefing list, the type new documents default to.
		/// </summary>
		public void CrearNuevo()
		{
			CrearNuevo(typeof(EDocListaBriefing));
		}
		#endregion

		#region IFichaMultiEntidad
		public void CrearNuevo(Type tipoEntidad)
		{
			Cargar(Activator.CreateInstance(tipoEntidad));
		}
		#endregion

		#region IFichaEntidadCol
		public void Cargar(IColeccionVista col, int pos)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Documento");
			mColeccion = col as EColeccion<EDocumento>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo EDocumento.");

			Cargar(mColeccion[pos]);
		}

		public void CrearNuevo(IEColeccion col)
		{
			if (col == null)
				throw new ArgumentNullException("Colección Documento");
			mColeccion = col as EColeccion<EDocumento>;
			if (mColeccion == null)
				throw new InvalidCastException("La entidad de este formulario debe ser de tipo EDocumento.");

			obj = mColeccion.AddNew();
			Cargar(obj);
		}
		#endregion
	}
}
