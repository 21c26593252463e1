/*
 * Edits one sanction (ESancion) in a form that can stand alone or sit inside another control,
 * binding its fields through the BindingSource and showing a validation error beside each field.
 * One of the Cargar or CrearNuevo overloads normally runs before the form is shown, because every
 * handler reads obj; Load creates a blank sanction only if none was loaded. The collection
 * overloads also keep mColeccion, so cancelling can take the sanction back out of that collection.
 * Each property change on the sanction goes to obj_PropertyChanged, which asks the entity for that
 * property's error and marks the matching control. Closing with unsaved changes undoes them on the
 * entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Negocio;
using Aldatix.Negocio;

namespace Forms
{
    public partial class FSancion : Form, IFichaEntidadCol, IFichaEntidad
    {
        /// <summary>
        /// Collection the sanction was loaded from or added to; it stays null when Cargar(object)
        /// or CrearNuevo() was used, and then cancel only clears the entity or closes the form.
        /// </summary>
        private EColeccion<ESancion> mColeccion = null;

        public FSancion()
        {
            InitializeComponent();
            // The error icons blink all the time, at a 200 ms rate, so invalid fields stay
            // noticeable.
            errProv.BlinkRate = 200;
            errProv.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
        }

        private void FSancion_Load(object sender, EventArgs e)
        {
            // Without an earlier Cargar or CrearNuevo call a blank sanction is created; otherwise
            // ResetCurrentItem refreshes the bound controls from the entity already loaded.
            if (obj == null) CrearNuevo();
            else { bind.ResetCurrentItem(); }

            // A non-null Parent means the form is embedded as a child control, so it turns
            // transparent and hides its own exit button and label.
            if (this.Parent != null)
            {
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.BackColor = Color.Transparent;
                lblSalir.Visible = btSalir.Visible = false;
            }
            // The zone combo can only be changed while the form is embedded.
            cbCronometrable.Enabled = (this.Parent != null);
        }

        private void FSancion_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reverts unsaved edits so the entity, which may still be held by mColeccion, does not
            // keep changes the user never saved.
            if (obj != null && obj.EstaSucio)
            {
                obj.Deshacer();
            }
        }

        private void btGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when there are no changes; the prompt warns that a saved
                // sanction can no longer be modified.
                if (obj.EstaSucio)
                {
                    var res = MessageBox.Show("¿Desea guardar los datos modificados?\n"
                        + "Si lo hace no podrá modificar esta sanción.", "Guardar Sanción",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        obj.Guardar();
                        MessageBox.Show("Se ha guardado correctamente.",
                            "Guadar ok", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Once saved the sanction can no longer be cancelled, so the cancel button
                        // and its label are hidden.
                        if (btCancelar.Visible)
                        {
                            btCancelar.Visible = lblCancelar.Visible = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the save is shown in a message box and the form stays open
                // with its edits.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {

            // An existing sanction is removed from the collection and the form drops its entity; a
            // new one goes through CancelNew instead.
            if (!obj.EsNuevo)
            {
                if (mColeccion != null)
                {
                    mColeccion.Remove(obj);
                }
                obj = null;
            }
            else
            {
                if (mColeccion != null)
                {
                    // The count before and after CancelNew tells whether the item actually left
                    // the collection; for example 3 items before and still 3 after means Remove is
                    // called explicitly.
                    var cou = mColeccion.Count;
                    mColeccion.CancelNew(mColeccion.IndexOf(obj));
                    if (cou == mColeccion.Count) mColeccion.Remove(obj);
                }
            }
            // When embedded, an empty collection leaves nothing to show, so the form closes;
            // otherwise the host FColeccion's selection handler is run to reload the current row.
            // A form without a parent form simply closes.
            if (ParentForm != null)
            {
                if (mColeccion != null && mColeccion.Count == 0)
                {
                    Close();
                    return;
                }
                var f = ParentForm as FColeccion;
                if (f != null) f.dgv_SelectionChanged(null, null);
            }
            else Close();
        }

        private void btDeshacer_Click(object sender, EventArgs e)
        {
            // For a new sanction the PilotoCarrera link is kept across Deshacer and put back
            // afterwards; Cargar then rebinds every control to the reverted values.
            EPilotoCarrera aux = null;
            if (obj.EsNuevo) aux = obj.PilotoCarrera;
            obj.Deshacer();
            if (obj.EsNuevo) obj.PilotoCarrera = aux;
            this.Cargar(obj);
        }

        public void Cargar(object entidad)
        {
            // Null is rejected, and the previous entity's binding and error marks are cleared
            // before switching to the new one.
            if (entidad == null) throw new ArgumentNullException("Sanción");
            if (obj != null)
            {
                bind.Clear();
                errProv.Clear();
            }
            obj = entidad as ESancion;
            if (obj == null) throw new InvalidCastException("La entidad de este formulario debe ser de tipo ESancion.");
            
            // The type combo is filled from the TipoSancion descriptions, showing each Value and
            // storing its Key as the bound value.
            var conv = new EnumConvert();
            var tipos = conv.GetCollectionDescription(typeof(TipoSancion));
            cbTipoSancion.DataSource = tipos;
            cbTipoSancion.DisplayMember = "Value";
            cbTipoSancion.ValueMember = "Key";

            cbCronometrable.Items.Clear();
            // With a race context the zones come from the race's Cronometrables and the one equal
            // to the sanction's current zone is selected; without a context, only the current zone
            // is listed, if there is one.
            if (obj.PilotoCarrera != null)
            {
                if (obj.PilotoCarrera.Carrera.Tipo == TipoCarrera.Rally)
                {
                    // In a rally an empty first entry lets the user pick no zone at all.
                    cbCronometrable.Items.Add("");
                }
                var cros = obj.PilotoCarrera.Carrera.Cronometrables;
                foreach (var item in cros)
                {
                    cbCronometrable.Items.Add(item);
                    if (item.Equals(obj.Cronometrable)) cbCronometrable.SelectedIndex = cbCronometrable.Items.Count - 1;
                }
            }
            else if (obj.Cronometrable != null)
            {
                cbCronometrable.Items.Add(obj.Cronometrable);
                cbCronometrable.SelectedIndex = cbCronometrable.Items.Count - 1;
            }

            // The time fields can be edited only for Temporal sanctions.
            txtMilesimas.Enabled = txtSegundos.Enabled = txtMinutos.Enabled = txtHora.Enabled = obj.TipoSancion == TipoSancion.Temporal;
            bind.Add(obj);
            obj.PropertyChanged += obj_PropertyChanged;

            // Cancel is offered only for new sanctions, and cancel, save and undo are all disabled
            // when the sanction's race is closed (EstaCerrada).
            btCancelar.Visible = lblCancelar.Visible = obj.EsNuevo;

            btCancelar.Enabled = btGuardar.Enabled = btDeshacer.Enabled =
                !(obj.PilotoCarrera != null && obj.PilotoCarrera.Carrera.EstaCerrada);

            // Runs the handler once for each validated property so errors already present show as
            // soon as the form loads, not only after the first edit.
            this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Cronometrable"));
            this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Hora"));
            this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Minutos"));
            this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Milesimas"));
            this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Segundos"));
            this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Importe"));
            this.obj_PropertyChanged(null, new PropertyChangedEventArgs("Motivo"));


            toolTip.SetToolTip(txtHora, "Hora de la sanción");
            toolTip.SetToolTip(txtMinutos, "Minutos de la sanción");
            toolTip.SetToolTip(txtSegundos, "Segundos de la sanción");
            toolTip.SetToolTip(txtMilesimas, "Milésimas de la sanción");
        }

        /// <summary>
        /// Maps each validated property name to its control and sets or clears that control's
        /// error; ErrorDePropiedad returning null clears it with an empty message. Names not listed
        /// here, such as TipoSancion, are ignored.
        /// </summary>
        void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyException ex = null;
            if (e.PropertyName.Equals("Importe"))
            {
                ex = obj.ErrorDePropiedad("Importe");
                if (ex != null)
                {
                    this.errProv.SetError(txtImporte, ex.Message);
                }
                else
                {
                    this.errProv.SetError(txtImporte, "");
                }
            }
            else if (e.PropertyName.Equals("Motivo"))
            {
                ex = obj.ErrorDePropiedad("Motivo");
                if (ex != null)
                {
                    this.errProv.SetError(txtMotivo, ex.Message);
                }
                else
                {
                    this.errProv.SetError(txtMotivo, "");
                }
            }
            else if (e.PropertyName.Equals("Cronometrable"))
            {
                ex = obj.ErrorDePropiedad("Cronometrable");
                if (ex != null)
                {
                    this.errProv.SetError(cbCronometrable, ex.Message);
                }
                else
                {
                    this.errProv.SetError(cbCronometrable, "");
                }
            }
            else if (e.PropertyName.Equals("Hora"))
            {
                ex = obj.ErrorDePropiedad("Hora");
                if (ex != null)
                {
                    this.errProv.SetError(txtHora, ex.Message);
                }
                else
                {
                    this.errProv.SetError(txtHora, "");
                }
            }
            else if (e.PropertyName.Equals("Minutos"))
            {
                ex = obj.ErrorDePropiedad("Minutos");
                if (ex != null)
                {
                    this.errProv.SetError(txtMinutos, ex.Message);
                }
                else
                {
                    this.errProv.SetError(txtMinutos, "");
                }
            }
            else if (e.PropertyName.Equals("Segundos"))
            {
                ex = obj.ErrorDePropiedad("Segundos");
                if (ex != null)
                {
                    this.errProv.SetError(txtSegundos, ex.Message);
                }
                else
                {
                    this.errProv.SetError(txtSegundos, "");

                }
            }
            else if (e.PropertyName.Equals("Milesimas"))
            {
                ex = obj.ErrorDePropiedad("Milesimas");
                if (ex != null)
                {
                    this.errProv.SetError(txtMilesimas, ex.Message);
                }
                else
                {
                    this.errProv.SetError(txtMilesimas, "");
                }
            }
        }

        //Crear un registro en la ventana de una Sancion sin valores.
        public void CrearNuevo()
        {
            // A new sanction outside any collection, so mColeccion is left unchanged and cancel is
            // shown.
            Cargar(new ESancion());
            btCancelar.Visible = true;
        }

        public void Cargar(Aldatix.Negocio.Colecciones.IColeccionVista col, int pos)
        {
            if (col == null) throw new ArgumentNullException("Colección Sanciones");
            mColeccion = col as EColeccion<ESancion>;
            if (mColeccion == null) throw new InvalidCastException("La entidad de este formulario debe ser de tipo ESancion.");
            // pos must lie in 0..Count-1; with 3 items, pos 3 or -1 throws OverflowException.
            if (pos < 0 || pos >= mColeccion.Count) throw new OverflowException("La posición no se encuentra entre los valores mínimos y máximos de la colección");
            Cargar(mColeccion[pos]);
        }

        public void CrearNuevo(IEColeccion col)
        {
            if (col == null) throw new ArgumentNullException("Colección Sanciones");
            mColeccion = col as EColeccion<ESancion>;
            if (mColeccion == null) throw new InvalidCastException("La entidad de este formulario debe ser de tipo ESancion.");
            // AddNew places the new sanction in the collection at once, which is why
            // btCancelar_Click has to take it out again.
            obj = mColeccion.AddNew();
            Cargar(obj);
            btCancelar.Visible = true;
        }

        private void cbCronometrable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The entity changes only when a different item is chosen; the empty rally entry is a
            // string, so the "as" cast yields null and clears the sanction's zone.
            if (cbCronometrable.SelectedItem != null && !cbCronometrable.SelectedItem.Equals(obj.Cronometrable))
            {
                obj.Cronometrable = cbCronometrable.SelectedItem as ECronometrable;
            }
        }

        private void cbTipoSancion_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A non-Temporal type disables the time fields and writes zero text into them: three
            // digits for thousandths and two for the rest.
            txtMilesimas.Enabled = txtSegundos.Enabled = txtMinutos.Enabled = txtHora.Enabled
                = (TipoSancion)cbTipoSancion.SelectedValue == TipoSancion.Temporal;
            if (!txtHora.Enabled)
            {
                txtMilesimas.Text = "000";
                txtSegundos.Text = txtMinutos.Text = txtHora.Text = "00";
            }
        }

        private void btSalir_Click(object sender, EventArgs e)
        {
            // The result defaults to Yes, so a sanction with no changes closes without asking;
            // FormClosed then undoes any edits left unsaved.
            var res = System.Windows.Forms.DialogResult.Yes;
            if (obj.EstaSucio)
            {
                res = MessageBox.Show("Se perderán los cambios no guardados.\n¿Desea continuar?",
                                      "Salir", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
            if (res == DialogResult.Yes) this.Close();
        }
    }
}
