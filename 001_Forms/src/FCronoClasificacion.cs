/*
 * Edits one EClasificacionCarrera through the designer's BindingSource `bind`, which links each
 * start and arrival time box, the abandono check box and the realized-time label to the entity's
 * properties. Cargar places the entity in `bind` and subscribes obj_PropertyChanged. It then
 * replays a change notice for every editable field so the error icons match the loaded values.
 * Finally it locks the fields when the entity's Carrera is closed. obj_PropertyChanged asks the
 * entity for each field's own error first, then for the combined arrival or start error, and shows
 * the results through `errProv`. The Load handler calls Cargar only if a caller has not already
 * done so.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Negocio;
using Aldatix.Negocio;

namespace Forms {
    public partial class FCronoClasificacion : Form, IFichaEntidad {

        /// <summary>
        /// Entity being edited; stays null after the parameterless constructor until Cargar runs,
        /// so showing such a form without calling Cargar makes Load throw ArgumentNullException.
        /// </summary>
        private EClasificacionCarrera obj = null;
        /// <summary>
        /// Set by Cargar, so Load does not rebind and resubscribe when a caller already loaded an
        /// entity before the form was shown.
        /// </summary>
        private Boolean EstaCargado = false;

        public FCronoClasificacion() {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the controls and `bind` exist; the entity is only stored here and is
        /// bound later, when Load calls Cargar.
        /// </summary>
        public FCronoClasificacion(EClasificacionCarrera obj) : this() {
            this.obj = obj;
        }

        private void FCronoClasificacion_Load(object sender, EventArgs e) {
            // When the form is hosted inside another control, its background becomes transparent
            // so the container shows through; as a top-level window it keeps the designer's
            // LightSteelBlue.
            if (this.Parent != null) {
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                BackColor = Color.Transparent;
            }
            if (!EstaCargado) {
                Cargar(obj);
            }
        }

        /// <summary>
        /// Accepts any object to satisfy IFichaEntidad: null throws ArgumentNullException, and a
        /// non-EClasificacionCarrera makes the `as` cast yield null, which throws
        /// InvalidCastException.
        /// </summary>
        public void Cargar(object entidad) {
            if (entidad == null) {
                throw new ArgumentNullException("La entidad no puede estar vacía.");
            }
            else {
                obj = entidad as EClasificacionCarrera;

                if (obj == null) {
                    throw new InvalidCastException("La entidad debe ser de tipo EClasificacionCarrera.");
                }
            }

            // Clearing first leaves exactly one item in `bind`, so it is the current item every
            // control binding reads and writes.
            bind.Clear();
            bind.Add(obj);

            // Each call adds one more handler to the entity it is given.
            obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);
            EstaCargado = true;

            // Replays notices with a null sender, which the handler ignores, so fields that are
            // already invalid show their icons before any edit; Abandono is not replayed because
            // the handler has no branch for it.
            obj_PropertyChanged(null, new PropertyChangedEventArgs("HoraLLegada"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("HoraSalida"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("MinutosLLegada"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("MinutosSalida"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("SegundosLLegada"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("SegundosSalida"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("MilesimasLLegada"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("MilesimasSalida"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("MotivoAbandono"));

            // The chained assignment gives all nine text boxes the same EstaCerrada value; this
            // needs obj.PilotoCarrera and its Carrera to be non-null.
            txtHoraLLegada.ReadOnly = txtHoraSalida.ReadOnly = txtMilesimasLLegada.ReadOnly =
                txtMilesimasSalida.ReadOnly = txtMinutosLLegada.ReadOnly =
                    txtMinutosSalida.ReadOnly = txtSegundosLLegada.ReadOnly =
                         txtSegundosSalida.ReadOnly = txtMotivoAbandono.ReadOnly = obj.PilotoCarrera.Carrera.EstaCerrada;

            // A CheckBox has no ReadOnly, so it is disabled instead when the Carrera is closed.
            chbAbandono.Enabled = !obj.PilotoCarrera.Carrera.EstaCerrada;
        }

        /// <summary>
        /// Matches e.PropertyName exactly, so it must be non-null; names with no branch, such as
        /// Abandono or TiempoRealToString, change nothing. For a time field, its own error goes on
        /// its text box. Only when that field is valid does it check the combined error. If the
        /// combined error is also clear, both section labels are cleared, because a combined error
        /// may have been shown on either label. If the field itself is invalid, the label icons are
        /// left as they were.
        /// </summary>
        void obj_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            PropertyException ex = null;

            if (e.PropertyName.Equals("HoraLLegada")) {
                ex = obj.ErrorDePropiedad("HoraLLegada");
                if (ex != null) {
                    errProv.SetError(txtHoraLLegada, ex.Message);
                }
                else {
                    // An empty message removes the ErrorProvider icon from the control.
                    errProv.SetError(txtHoraLLegada, "");

                    ex = obj.ErrorDePropiedad("TiempoRealLLegada");
                    if (ex != null) {
                        errProv.SetError(lblTiempoLLegada, ex.Message);
                    }
                    else {
                        // Example: MinutosLLegada valid and TiempoRealLLegada valid clears both
                        // lblTiempoLLegada and lblTiempoSalida.
                        errProv.SetError(lblTiempoLLegada, "");
                        errProv.SetError(lblTiempoSalida, "");
                    }
                }
            }

            if (e.PropertyName.Equals("MinutosLLegada")) {
                ex = obj.ErrorDePropiedad("MinutosLLegada");
                if (ex != null) {
                    errProv.SetError(txtMinutosLLegada, ex.Message);
                }
                else {
                    errProv.SetError(txtMinutosLLegada, "");

                    ex = obj.ErrorDePropiedad("TiempoRealLLegada");
                    if (ex != null) {
                        errProv.SetError(lblTiempoLLegada, ex.Message);
                    }
                    else {
                        errProv.SetError(lblTiempoLLegada, "");
                        errProv.SetError(lblTiempoSalida, "");
                    }
                }
            }

            if (e.PropertyName.Equals("SegundosLLegada")) {
                ex = obj.ErrorDePropiedad("SegundosLLegada");
                if (ex != null) {
                    errProv.SetError(txtSegundosLLegada, ex.Message);
                }
                else {
                    errProv.SetError(txtSegundosLLegada, "");

                    ex = obj.ErrorDePropiedad("TiempoRealLLegada");
                    if (ex != null) {
                        errProv.SetError(lblTiempoLLegada, ex.Message);
                    }
                    else {
                        errProv.SetError(lblTiempoLLegada, "");
                        errProv.SetError(lblTiempoSalida, "");
                    }
                }
            }

            if (e.PropertyName.Equals("MilesimasLLegada")) {
                ex = obj.ErrorDePropiedad("MilesimasLLegada");
                if (ex != null) {
                    errProv.SetError(txtMilesimasLLegada, ex.Message);
                }
                else {
                    errProv.SetError(txtMilesimasLLegada, "");

                    ex = obj.ErrorDePropiedad("TiempoRealLLegada");
                    if (ex != null) {
                        errProv.SetError(lblTiempoLLegada, ex.Message);
                    }
                    else {
                        errProv.SetError(lblTiempoLLegada, "");
                        errProv.SetError(lblTiempoSalida, "");
                    }
                }
            }

            // The abandonment reason has only its own check; it takes part in no combined time
            // error.
            if (e.PropertyName.Equals("MotivoAbandono")) {
                ex = obj.ErrorDePropiedad("MotivoAbandono");
                if (ex != null) {
                    errProv.SetError(txtMotivoAbandono, ex.Message);
                }
                else {
                    errProv.SetError(txtMotivoAbandono, "");
                }
            }

            // The start fields mirror the arrival branches, but they check TiempoRealSalida and
            // report on lblTiempoSalida.
            if (e.PropertyName.Equals("HoraSalida")) {
                ex = obj.ErrorDePropiedad("HoraSalida");
                if (ex != null) {
                    errProv.SetError(txtHoraSalida, ex.Message);
                }
                else {
                    errProv.SetError(txtHoraSalida, "");

                    ex = obj.ErrorDePropiedad("TiempoRealSalida");
                    if (ex != null) {
                        errProv.SetError(lblTiempoSalida, ex.Message);
                    }
                    else {
                        errProv.SetError(lblTiempoSalida, "");
                        errProv.SetError(lblTiempoLLegada, "");
                    }
                }
            }

            if (e.PropertyName.Equals("MinutosSalida")) {
                ex = obj.ErrorDePropiedad("MinutosSalida");
                if (ex != null) {
                    errProv.SetError(txtMinutosSalida, ex.Message);
                }
                else {
                    errProv.SetError(txtMinutosSalida, "");

                    ex = obj.ErrorDePropiedad("TiempoRealSalida");
                    if (ex != null) {
                        errProv.SetError(lblTiempoSalida, ex.Message);
                    }
                    else {
                        errProv.SetError(lblTiempoSalida, "");
                        errProv.SetError(lblTiempoLLegada, "");
                    }
                }
            }

            if (e.PropertyName.Equals("SegundosSalida")) {
                ex = obj.ErrorDePropiedad("SegundosSalida");
                if (ex != null) {
                    errProv.SetError(txtSegundosSalida, ex.Message);
                }
                else {
                    errProv.SetError(txtSegundosSalida, "");

                    ex = obj.ErrorDePropiedad("TiempoRealSalida");
                    if (ex != null) {
                        errProv.SetError(lblTiempoSalida, ex.Message);
                    }
                    else {
                        errProv.SetError(lblTiempoSalida, "");
                        errProv.SetError(lblTiempoLLegada, "");
                    }
                }
            }

            if (e.PropertyName.Equals("MilesimasSalida")) {
                ex = obj.ErrorDePropiedad("MilesimasSalida");
                if (ex != null) {
                    errProv.SetError(txtMilesimasSalida, ex.Message);
                }
                else {
                    errProv.SetError(txtMilesimasSalida, "");

                    ex = obj.ErrorDePropiedad("TiempoRealSalida");
                    if (ex != null) {
                        errProv.SetError(lblTiempoSalida, ex.Message);
                    }
                    else {
                        errProv.SetError(lblTiempoSalida, "");
                        errProv.SetError(lblTiempoLLegada, "");
                    }
                }
            }
        }

        #region IFichaEntidad Members

        /// <summary>
        /// Always throws, because this form only edits an existing entity passed to Cargar.
        /// </summary>
        public void CrearNuevo() {
            throw new Exception("El método crear nuevo no se impelementa en este formulario.");
        }

        #endregion
    }
}
