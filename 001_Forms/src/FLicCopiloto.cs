/*
 * Edits one co-driver licence through the designer's binding source, which links the licence
 * combo, the number box and the expiry date picker to the entity. Every constructor funnels into
 * Cargar, either directly or through CrearNuevo, and Load creates a fresh entity when none was
 * given. Cargar fills the combo, binds the entity, subscribes to its PropertyChanged and paints
 * the initial error marks. The fields obj and mColeccion are shared by the button handlers: saving
 * and undoing act on obj, and cancelling removes obj from mColeccion. Closing the form rolls back
 * any unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Negocio;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;


namespace Forms
{
    public partial class FLicCopiloto : Form, IFichaEntidadCol
    {
        /// <summary>
        /// Entity being edited; null until Cargar runs, and set back to null when an existing item
        /// is cancelled.
        /// </summary>
        private ELicenciaCopiloto obj = null;
        /// <summary>
        /// Set only by the collection-based Cargar and CrearNuevo; stays null when the form edits a
        /// standalone entity.
        /// </summary>
        private EColeccion<ELicenciaCopiloto> mColeccion = null;

        #region CONSTRUCTORES
        public FLicCopiloto()
        {
            InitializeComponent();
        }

        public FLicCopiloto(ELicenciaCopiloto lcop):this()
        {
            this.Cargar(lcop);
        }

        public FLicCopiloto(IEColeccion col)
            : this()
        {
            // The new item is created in the collection by AddNew before it is bound.
            this.CrearNuevo(col);
        }

        public FLicCopiloto(IEColeccion col, int pos)
            : this()
        {
            this.Cargar(col, pos);
        }
        #endregion

        #region FORM EVENTS
        /// <summary>
        /// With the parameterless constructor obj is still null here. Otherwise ResetCurrentItem
        /// pushes the entity's values into the controls so the combo selection exists before the
        /// name label is read from it.
        /// </summary>
        private void FLicOficial_Load(object sender, EventArgs e)
        {
            if (obj == null)
            {
                this.CrearNuevo();
            }
            else
            {
                bind.ResetCurrentItem();

                if (obj.Licencia != null && cbCodigo.SelectedItem != null)
                {
                    KeyValuePair<ELicencia, string> par = (KeyValuePair<ELicencia, string>)cbCodigo.SelectedItem;
                    lblNombreTipo.Text = par.Key.Nombre;
                }
            }

            // When hosted inside another control, the form's background becomes transparent.
            if (this.Parent != null)
            {
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.BackColor = System.Drawing.Color.Transparent;
            }
        }

        private void FLicCopiloto_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Rolls back edits the user did not save, so an entity shared with a collection does
            // not keep them.
            if (obj != null && obj.EstaSucio)
            {
                obj.Deshacer();
            }
        }

        private void cbCodigo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Items come from Cargar as KeyValuePair<ELicencia, string>, and the label shows the
            // Nombre of the chosen licence.
            KeyValuePair<ELicencia, string> par = (KeyValuePair<ELicencia, string>)cbCodigo.SelectedItem;
            lblNombreTipo.Text = par.Key.Nombre;
        }

        private void btGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // A licence cannot be saved while its owning co-driver has not been stored yet.
                if (obj.Copiloto.EsNuevo)
                {
                    MessageBox.Show("No se puede guardar.\nEl copiloto al que pertenece no está almacenado aún.");
                    return;
                }

                // Nothing happens when there are no changes. Yes saves the licence, No rolls it
                // back, and any exception is shown in an error box.
                if (obj.EstaSucio)
                {
                    DialogResult d = MessageBox.Show("¿Desea guardar los datos modificados?",
                        "Guardar Licencia Copiloto", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (d.Equals(DialogResult.Yes))
                    {
                        obj.Guardar();
                         MessageBox.Show("La licencia se ha guardado correctamente.", "Guardar OK", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);

                        // Cancel is offered only for new items, so it is hidden once the licence
                        // has been saved.
                        btCancelar.Visible = lblCancelar.Visible = false;

                    }

                    if (d.Equals(DialogResult.No))
                        obj.Deshacer();  
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {

            // An existing item is only taken out of the collection and unbound. A new item is
            // cancelled through the collection instead.
            if (!obj.EsNuevo)
            {
                if (mColeccion != null)
                    mColeccion.Remove(obj);
                obj = null;
            }

            else if (mColeccion != null)
            {
                // The count is taken before CancelNew to check whether the item was dropped. For
                // example, with 3 items and the new one at index 2, a count still at 3 after
                // CancelNew means it stayed, so it is removed by reference.
                int i = mColeccion.Count;
                mColeccion.CancelNew(mColeccion.IndexOf(obj));
                if (i == mColeccion.Count)
                {
                    mColeccion.Remove(obj);

                }

            }

            // When embedded, the form closes only if the collection is now empty. Otherwise the
            // parent FColeccion refreshes through its selection handler. A standalone form simply
            // closes.
            if (this.ParentForm != null)
            {

                if (mColeccion != null && mColeccion.Count == 0)
                    this.Close();
                else
                {
                    FColeccion f = this.ParentForm as FColeccion;
                    if (f != null) f.dgv_SelectionChanged(null, null);
                }

            }
            else
                this.Close();
        }

        private void btDeshacer_Click(object sender, EventArgs e)
        {
            // For a new item, the Copiloto link is kept across Deshacer and assigned again after
            // reloading.
            ECopiloto cop = null;
            if (obj.EsNuevo)
                cop = obj.Copiloto;
            obj.Deshacer();
            // Reloading clears the binding and error marks, so the controls show the rolled-back
            // values.
            Cargar(obj);
            if (obj.EsNuevo)
                obj.Copiloto = cop;
        }
        #endregion

        #region MANEJADORES PARA EL BINDING
        public void Cargar(object entidad)
        {
            // Throws if the entity is null or is not an ELicenciaCopiloto.
            if (entidad == null)
                throw new ArgumentNullException("Licencia Copiloto");

            if(obj!=null) 
            { 
                // Detaches the previous entity from the controls before binding the new one.
                bind.Clear();
                errProv.Clear();

            }
            obj = entidad as ELicenciaCopiloto;

            if (obj == null)
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ELicenciaCopiloto.");

            // The combo is filled only when the current licence is active or unset. For an
            // inactive licence the combo is left empty, which triggers the tooltip below.
            if (obj.Licencia != null && obj.Licencia.Activo || obj.Licencia == null)
            {
                Collection<Collection<KeyValuePair<ELicencia, string>>> colecciones = new Collection<Collection<KeyValuePair<ELicencia, string>>>();
                
                Collection<KeyValuePair<ELicencia, string>> copiloto = ELicencia.GetCollectionCombo(TipoDirigido.Copilotos);
                Collection<KeyValuePair<ELicencia, string>> participante = ELicencia.GetCollectionCombo(TipoDirigido.Participante);
                Collection<KeyValuePair<ELicencia, string>> otros = ELicencia.GetCollectionCombo(TipoDirigido.Otros);
                colecciones.Add(copiloto);
                colecciones.Add(participante);
                colecciones.Add(otros);

                // The three lists are flattened in a fixed order, co-driver first, then
                // participant, then others, because the combo takes a single flat source.
                Collection<KeyValuePair<ELicencia, string>> unidos = new Collection<KeyValuePair<ELicencia, string>>();
                foreach (Collection<KeyValuePair<ELicencia, string>> col in colecciones)
                {
                    foreach (KeyValuePair<ELicencia, string> item in col)
                    {
                        unidos.Add(item);

                    }
                }


                // Value is shown as the text and Key, an ELicencia, is the value, which matches
                // the SelectedValue binding to Licencia.
                cbCodigo.DataSource = unidos;
                cbCodigo.DisplayMember = "Value";
                cbCodigo.ValueMember = "Key";
            }

                    else
                cbCodigo.DataSource = null;


            obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);
            bind.Add(obj);
            // Cancel is visible only for entities that have not been stored.
            btCancelar.Visible = lblCancelar.Visible = obj.EsNuevo;

            if (cbCodigo.Items.Count == 0 && !obj.EsNuevo)
                toolTip.SetToolTip(cbCodigo, "No se puede modificar por que la licencia está inactiva.");
            else toolTip.SetToolTip(cbCodigo, "");

            KeyValuePair<ELicencia, string> par;
            try
            {
                // With an empty combo SelectedItem is null, so the unboxing throws and the label
                // keeps its previous text.
                par = (KeyValuePair<ELicencia, string>)cbCodigo.SelectedItem;
                lblNombreTipo.Text = par.Key.Nombre;
            }
            catch (Exception) { }

            // Falls back to the entity's own licence name, which covers the inactive case where
            // the combo is empty.
            if (obj.Licencia != null && !lblNombreTipo.Text.Equals(obj.Licencia.Nombre))
                lblNombreTipo.Text = obj.Licencia.Nombre;

            // Shows the validation marks straight away, without waiting for an edit.
            obj_PropertyChanged(null, new PropertyChangedEventArgs("Licencia"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("Numero"));
        }

        /// <summary>
        /// Puts the ErrorDePropiedad message next to the matching control, and an empty string
        /// clears it. Properties other than Licencia and Numero are ignored.
        /// </summary>
        void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            PropertyException pe;

            if (e.PropertyName.Equals("Licencia"))
            {
                pe = obj.ErrorDePropiedad("Licencia");
                if (pe != null)
                    errProv.SetError(this.cbCodigo, pe.Message);
                else errProv.SetError(this.cbCodigo, "");
            }

            else if (e.PropertyName.Equals("Numero"))
            {
                pe = obj.ErrorDePropiedad("Numero");
                if (pe != null)
                    errProv.SetError(this.txtNumero, pe.Message);
                else errProv.SetError(this.txtNumero, "");
            }
        }
        #endregion

        #region IFICHAENTIDADCOL Members
        public void CrearNuevo()
        {
            // Creates a standalone entity that belongs to no collection.
            this.Cargar(new ELicenciaCopiloto());
        }

        public void Cargar(IColeccionVista col, int pos)
        {
            if (col == null)
                throw new ArgumentNullException("Colección Licencia Copiloto");

            mColeccion = col as EColeccion<ELicenciaCopiloto>;
            if (mColeccion == null)
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ECopiloto.");

            // pos is passed to the indexer unchecked.
            this.Cargar(mColeccion[pos]);
        }

        public void CrearNuevo(IEColeccion col)
        {
            
            if (col == null)
                throw new ArgumentNullException("Colección Licencias Copiloto");

            mColeccion = col as EColeccion<ELicenciaCopiloto>;
            if (mColeccion == null)
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ELicenciaCopiloto.");

            // AddNew has already placed the item in the collection, which is why cancelling must
            // undo it through CancelNew.
            obj = mColeccion.AddNew();
            this.Cargar(obj);
        }
        #endregion
    }
}
