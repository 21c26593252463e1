/*
 * Edits one EPermiso entity: a combo box lists the TipoPermiso descriptions and is bound, through
 * the BindingSource, to the entity's Tipo property. The entity comes in through a Cargar overload
 * or CrearNuevo, either on its own or taken from an EColeccion<EPermiso>. Loading from a
 * collection keeps the collection in mColeccion so Cancel can remove a new item from it. Load
 * creates a fresh entity only when nothing was loaded first, so to show an existing record, call
 * Cargar before showing the form.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Negocio;
using Aldatix.Negocio;
using Aldatix.Negocio.Colecciones;

namespace Forms
{
    public partial class FPermiso : Form, IFichaEntidadCol
    {
        /// <summary>
        /// The entity being edited; null until Cargar or CrearNuevo runs, and reset to null when
        /// Cancel is used on an entity that is not in a collection.
        /// </summary>
        EPermiso obj = null;
        /// <summary>
        /// Set only by the collection overloads; while null, Cancel just drops obj.
        /// </summary>
        EColeccion<EPermiso> mColeccion = null;


        public FPermiso()
        {
            InitializeComponent();
        }

        private void FPermiso_Load(object sender, EventArgs e)
        {
            // An entity loaded before the form was shown is already in bind, so only its displayed
            // values are refreshed.
            if (obj == null)
            {
                this.CrearNuevo();
            }
            else
            {
                bind.ResetCurrentItem();
            }

            // When the form is hosted inside another control, its background becomes transparent;
            // the style must be enabled before Color.Transparent is assigned.
            if (this.Parent != null)
            {
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.BackColor = Color.Transparent;

            }
        }

        private void btAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // A click on an unchanged entity does nothing.
                if (obj.EstaSucio)
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show("¿Desea guardar los datos modificados?", "Guardar Permiso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        obj.Guardar();
                        MessageBox.Show("El Permiso se ha guardado correctamente.", "Guardar OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // After a successful save, Cancel is hidden.
                        if (btCancelar.Visible)
                        {
                            btCancelar.Visible = lblCancelar.Visible = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors raised by Guardar are shown to the user instead of being passed up.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btDeshacer_Click(object sender, EventArgs e)
        {
            obj.Deshacer();
            // Reloading rebinds the reverted entity, which clears the binding, the error marks and
            // the combo list and then rebuilds them.
            this.Cargar(obj);
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            // CancelNew removes the item at obj's position in the collection.
            if (mColeccion != null)
            {
                mColeccion.CancelNew(mColeccion.IndexOf(obj));
            }
            else
            {
                obj = null;
            }

            // When embedded in FColeccion, the parent's selection handler redisplays the current
            // row; a standalone form closes instead.
            if (this.ParentForm != null)
            {
                FColeccion form = this.ParentForm as FColeccion;
                if (form != null)
                {
                    form.dgv_SelectionChanged(null, null);
                }
            }
            else
            {
                this.Close();
            }
        }

        private void FPermiso_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing with unsaved changes reverts them, so only edits saved through Guardar are
            // kept.
            if (obj != null && obj.EstaSucio)
            {
                obj.Deshacer();
            }
        }

        #region IFichaEntidadCol
        public void Cargar(object entidad)
        {
            if (entidad == null)
            {
                throw new ArgumentNullException("Usuario");
            }

            // Replacing an earlier entity clears its binding and error marks first.
            if (obj != null)
            {
                bind.Clear();
                errProv.Clear();
            }

            obj = entidad as EPermiso;
            if (obj == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo EUsuario.");
            }

            EnumConvert e = new EnumConvert();
            // Each pair holds a TipoPermiso value as Key, which is bound to SelectedValue, and its
            // description as Value, which is the text shown.
            Collection<KeyValuePair<Enum, string>> coll = e.GetCollectionDescription(typeof(TipoPermiso));

            cbPermiso.DataSource = coll;
            cbPermiso.DisplayMember = "Value";
            cbPermiso.ValueMember = "Key";

            obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);

            bind.Add(obj);


            // Cancel is offered only while the entity is new.
            if (obj.EsNuevo)
            {
                btCancelar.Visible = lblCancelar.Visible = true;
            }
            else
            {
                btCancelar.Visible = lblCancelar.Visible = false;
            }
        }

        void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Tipo"))
            {
                // Only Tipo is checked; the error message appears next to the combo, and an empty
                // string removes the mark.
                Aldatix.Negocio.PropertyException error = obj.ErrorDePropiedad("Tipo");
                if (error != null)
                {
                    this.errProv.SetError(this.cbPermiso, error.Message);
                }
                else
                {
                    this.errProv.SetError(this.cbPermiso, "");
                }
            }
        }

        public void CrearNuevo()
        {
            this.Cargar(new EPermiso());
            lblCancelar.Visible = true;
            btCancelar.Visible = true;
        }

        public void Cargar(IColeccionVista col, int pos)
        {
            if (col == null)
            {
                throw new ArgumentNullException("Colección Permiso");
            }

            this.mColeccion = col as EColeccion<EPermiso>;

            if (mColeccion == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo EPermiso.");
            }

            // With 3 items, pos 0 to 2 is accepted; -1 or 3 throws.
            if (pos < 0 || pos >= mColeccion.Count)
            {
                throw new OverflowException("La posición no se encuentra entre los valores mínimos y máximos de la colección");
            }

            this.Cargar(mColeccion[pos]);
        }

        public void CrearNuevo(IEColeccion col)
        {
            if (col == null)
            {
                throw new ArgumentNullException("Colección Permiso");
            }

            this.mColeccion = col as EColeccion<EPermiso>;

            if (mColeccion == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo EPermiso.");
            }

            // The new item is added to the collection here, which is why Cancel removes it with
            // CancelNew.
            this.obj = mColeccion.AddNew();

            this.Cargar(obj);
            btCancelar.Visible = true;
            lblCancelar.Visible = true;
        }
        #endregion
    }
}
