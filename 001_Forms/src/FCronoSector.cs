/*
 * Shows and edits the start and arrival times of one ETiempoPilotoSector. Each time is split into
 * hour, minute, second and thousandth text boxes, and bound labels show the realized time, the
 * estimated time and the difference. Cargar puts the entity into the BindingSource, which feeds
 * every bound control, subscribes to the entity's PropertyChanged, and replays that handler once
 * for each time field so existing errors show at once. For every change, the handler asks the
 * entity for the field's own error first and for the combined start or arrival time error second,
 * and paints the result with the ErrorProvider. The Load handler calls Cargar unless it has
 * already run, and a button opens FSancion for a new sanction linked to the same competitor and
 * timed event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aldatix.Negocio;
using Negocio;

namespace Forms
{
    /// <summary>
    /// Of the IFichaEntidad members, only Cargar does real work here; CrearNuevo always throws.
    /// </summary>
    public class FCronoSector : Form, IFichaEntidad
    {
        //controles
        private Label lblTituloEstimado;
        private Label lblTEstimado;
        private Label lblTituloDif;
        private Label lblDif;
        private BindingSource bind;
        private ErrorProvider errProv;
        private Label lblSancion;
        private Button btSancion;
        private Label label4;
        private Label label2;
        private Label lblTiempoReal;
        private Label lblTituloTiempoReal;
        private TextBox txtHoraSalida;
        private Label label5;
        private Label label6;
        private TextBox txtMilesimasSalida;
        private TextBox txtSegundosSalida;
        private TextBox txtMinutosSalida;
        private Label lblTiempoLLegada;
        private TextBox txtHoraLLegada;
        private Label label3;
        private Label label1;
        private TextBox txtMilesimasLLegada;
        private TextBox txtSegundosLLegada;
        private TextBox txtMinutosLLegada;
        private Label lblTiempoSalida;
        /// <summary>
        /// Owns errProv and bind, which are created with it in InitializeComponent; Dispose
        /// releases it.
        /// </summary>
        private IContainer components = null;

        //propiedades
        private ETiempoPilotoSector obj = null;

        /// <summary>
        /// With this constructor the entity stays null, so Load throws ArgumentNullException unless
        /// Cargar was called before the form is shown.
        /// </summary>
        public FCronoSector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the entity; binding happens later in Load through Cargar, once the controls
        /// exist.
        /// </summary>
        public FCronoSector(ETiempoPilotoSector tiempoSector) : this()
        {
            obj = tiempoSector;
        }


        //métodos 
        private void FCronoSector_Load(object sender, EventArgs e)
        {
            //Con estas líneas se ponen los paneles transparentes 
            //para que se pueda ver el fondo en los controles que lo tengan blanco
            if (this.Parent != null)
            {
                // Transparency is applied only when the form is hosted inside another control, so
                // a top-level window keeps its LightSteelBlue background.
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.BackColor = Color.Transparent;
            }

            //Se carga la entidad cuando el formulario es cargado
            if (!EstaCargado)
            {
                // Skipped when the owner already called Cargar, so the entity is not bound and
                // subscribed a second time.
                Cargar(obj);
            }
        }

        //Propiedades
        bool EstaCargado = false;

        //implementa la interfaz IfichaEntidad
        public void Cargar(object entidad)
        {
            //comprobamos que la entidad no está vacía y es de tipo ETiempoPilotoSector
            if (entidad == null)
            {
                throw new ArgumentNullException("La entidad no puede estar vacía.");
            }
            // The as cast yields null for any other type, which the next check turns into an
            // InvalidCastException instead of a later NullReferenceException.
            obj = entidad as ETiempoPilotoSector;

            if (obj == null)
            {
                throw new InvalidCastException("La entidad debe ser de tipo ETiempoPilotoSector.");
            }

            //mostramos en pantalla la entidad que viene del formulario maestro
            bind.Clear();
            // Clearing first leaves exactly one item in the BindingSource, so every bound control
            // shows this entity.
            bind.Add(obj);

            //nos suscribimos a los cambios de la entidad para mostrar sus errores
            obj.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);

            //si llegamos al final quiere decir que ha cargado satisfactoriamente y ponemos el estaCargado a true
            EstaCargado = true;

            //hacemos saltar el evento para que compruebe el error de tiempo llegada y tiempo salida
            obj_PropertyChanged(null, new PropertyChangedEventArgs("HoraLLegada"));
            // The replayed calls pass a null sender, which the handler never reads. Because a
            // valid combined time clears both time labels, the label state left at the end comes
            // from the last replayed call that reaches the combined check.
            obj_PropertyChanged(null, new PropertyChangedEventArgs("HoraSalida"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("MinutosLLegada"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("MinutosSalida"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("SegundosLLegada"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("SegundosSalida"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("MilesimasLLegada"));
            obj_PropertyChanged(null, new PropertyChangedEventArgs("MilesimasSalida"));
            //comprobamos si la carrera esta cerrada para poner el texto en no editables
            txtSegundosSalida.ReadOnly = txtSegundosLLegada.ReadOnly = txtMinutosSalida.ReadOnly = txtMinutosLLegada.ReadOnly =
                txtMilesimasSalida.ReadOnly = txtMilesimasLLegada.ReadOnly = txtHoraSalida.ReadOnly = txtHoraLLegada.ReadOnly = obj.Cronometrable.Carrera.EstaCerrada;
        }

        //evento de tipo PropertyChanged para comprobar los errores que pueda tener el formulario
        private void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Each branch handles one time field. A field error goes on its text box; only when
            // the field itself is valid is the combined TiempoLLegada or TiempoSalida error
            // checked and shown on the matching label.
            PropertyException ex = null;
            // Names are matched exactly and are case-sensitive; any property name not listed here,
            // such as the computed ToString ones, changes nothing.
            if (e.PropertyName.Equals("HoraLLegada"))
            {
                ex = obj.ErrorDePropiedad("HoraLLegada");
                if (ex != null)
                {
                    errProv.SetError(txtHoraLLegada, ex.Message);
                }
                else
                {
                    // An empty string removes the ErrorProvider icon from the control.
                    errProv.SetError(txtHoraLLegada, "");
                    // For example, if minutes are 75 and fail their own check, this is not
                    // reached, so the label keeps whatever it showed before.
                    ex = obj.ErrorDePropiedad("TiempoLLegada");
                    if (ex != null)
                    {
                        errProv.SetError(lblTiempoLLegada, ex.Message);
                    }
                    else
                    {
                        errProv.SetError(lblTiempoLLegada, "");
                        // The start label is cleared here too, so a start-label error disappears
                        // once the arrival time becomes valid.
                        errProv.SetError(lblTiempoSalida, "");
                    }
                }
            }
            else if (e.PropertyName.Equals("MinutosLLegada"))
            {
                // Same pattern as the hour branch, for the minutes of the arrival time.
                ex = obj.ErrorDePropiedad("MinutosLLegada");
                if (ex != null)
                {
                    errProv.SetError(txtMinutosLLegada, ex.Message);
                }
                else
                {
                    errProv.SetError(txtMinutosLLegada, "");
                    ex = obj.ErrorDePropiedad("TiempoLLegada");
                    if (ex != null)
                    {
                        errProv.SetError(lblTiempoLLegada, ex.Message);
                    }
                    else
                    {
                        errProv.SetError(lblTiempoLLegada, "");
                        errProv.SetError(lblTiempoSalida, "");
                    }
                }
            }
            else if (e.PropertyName.Equals("SegundosLLegada"))
            {
                // Same pattern for the seconds of the arrival time.
                ex = obj.ErrorDePropiedad("SegundosLLegada");
                if (ex != null)
                {
                    errProv.SetError(txtSegundosLLegada, ex.Message);
                }
                else
                {
                    errProv.SetError(txtSegundosLLegada, "");
                    ex = obj.ErrorDePropiedad("TiempoLLegada");
                    if (ex != null)
                    {
                        errProv.SetError(lblTiempoLLegada, ex.Message);
                    }
                    else
                    {
                        errProv.SetError(lblTiempoLLegada, "");
                        errProv.SetError(lblTiempoSalida, "");
                    }
                }
            }
            else if (e.PropertyName.Equals("MilesimasLLegada"))
            {
                // Same pattern for the thousandths of the arrival time.
                ex = obj.ErrorDePropiedad("MilesimasLLegada");
                if (ex != null)
                {
                    errProv.SetError(txtMilesimasLLegada, ex.Message);
                }
                else
                {
                    errProv.SetError(txtMilesimasLLegada, "");
                    ex = obj.ErrorDePropiedad("TiempoLLegada");
                    if (ex != null)
                    {
                        errProv.SetError(lblTiempoLLegada, ex.Message);
                    }
                    else
                    {
                        errProv.SetError(lblTiempoLLegada, "");
                        errProv.SetError(lblTiempoSalida, "");
                    }
                }
            }
            else if (e.PropertyName.Equals("HoraSalida"))
            {
                // The four start branches mirror the arrival ones, using TiempoSalida and
                // lblTiempoSalida, and on success they also clear the arrival label.
                ex = obj.ErrorDePropiedad("HoraSalida");
                if (ex != null)
                {
                    errProv.SetError(txtHoraSalida, ex.Message);
                }
                else
                {
                    errProv.SetError(txtHoraSalida, "");
                    ex = obj.ErrorDePropiedad("TiempoSalida");
                    if (ex != null)
                    {
                        errProv.SetError(lblTiempoSalida, ex.Message);
                    }
                    else
                    {
                        errProv.SetError(lblTiempoSalida, "");
                        errProv.SetError(lblTiempoLLegada, "");
                    }
                }
            }
            else if (e.PropertyName.Equals("MinutosSalida"))
            {
                // Same pattern for the minutes of the start time.
                ex = obj.ErrorDePropiedad("MinutosSalida");
                if (ex != null)
                {
                    errProv.SetError(txtMinutosSalida, ex.Message);
                }
                else
                {
                    errProv.SetError(txtMinutosSalida, "");
                    ex = obj.ErrorDePropiedad("TiempoSalida");
                    if (ex != null)
                    {
                        errProv.SetError(lblTiempoSalida, ex.Message);
                    }
                    else
                    {
                        errProv.SetError(lblTiempoSalida, "");
                        errProv.SetError(lblTiempoLLegada, "");
                    }
                }
            }
            else if (e.PropertyName.Equals("SegundosSalida"))
            {
                // Same pattern for the seconds of the start time.
                ex = obj.ErrorDePropiedad("SegundosSalida");
                if (ex != null)
                {
                    errProv.SetError(txtSegundosSalida, ex.Message);
                }
                else
                {
                    errProv.SetError(txtSegundosSalida, "");
                    ex = obj.ErrorDePropiedad("TiempoSalida");
                    if (ex != null)
                    {
                        errProv.SetError(lblTiempoSalida, ex.Message);
                    }
                    else
                    {
                        errProv.SetError(lblTiempoSalida, "");
                        errProv.SetError(lblTiempoLLegada, "");
                    }
                }
            }
            else if (e.PropertyName.Equals("MilesimasSalida"))
            {
                // Same pattern for the thousandths of the start time.
                ex = obj.ErrorDePropiedad("MilesimasSalida");
                if (ex != null)
                {
                    errProv.SetError(txtMilesimasSalida, ex.Message);
                }
                else
                {
                    errProv.SetError(txtMilesimasSalida, "");
                    ex = obj.ErrorDePropiedad("TiempoSalida");
                    if (ex != null)
                    {
                        errProv.SetError(lblTiempoSalida, ex.Message);
                    }
                    else
                    {
                        errProv.SetError(lblTiempoSalida, "");
                        errProv.SetError(lblTiempoLLegada, "");
                    }
                }
            }
        }

        //método de la interfaz IFichaEntidad
        public void CrearNuevo()
        {
            // Any IFichaEntidad caller must not ask this form to create a new entity; it always
            // throws.
            throw new Exception("El método crear nuevo no se impelementa en este formulario.");
        }

        private void btSancion_Click(object sender, EventArgs e)
        {
            // Nothing is created unless the user answers Yes.
            DialogResult result = MessageBox.Show("¿Quiere crear una sanción?",
                "Crear Sanción", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // The new sanction copies Cronometrable and PilotoCarrera from the shown time, so
                // it refers to the same timed event and competitor.
                ESancion sancion = new ESancion();
                sancion.Cronometrable = obj.Cronometrable;
                sancion.PilotoCarrera = obj.PilotoCarrera;
                FSancion fSancion = new FSancion();
                fSancion.Cargar(sancion);
                // Modal: blocks until FSancion closes. The dialog result is not read here.
                fSancion.ShowDialog();
            }
        }

        /// <summary>
        /// Releases the components container, and with it the ErrorProvider and BindingSource,
        /// before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Text boxes and result labels are bound to bind by property-name
        /// strings with formatting enabled, so these names must match ETiempoPilotoSector's
        /// properties or the binding fails at runtime. Setting bind.DataSource to the type gives
        /// only a schema until Cargar adds an instance. BeginInit/EndInit and Suspend/ResumeLayout
        /// wrap the setup so no layout pass runs partway through.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FCronoSector));
            this.lblTituloEstimado = new Label();
            this.lblTEstimado = new Label();
            this.lblTituloDif = new Label();
            this.lblDif = new Label();
            this.errProv = new ErrorProvider(this.components);
            this.lblSancion = new Label();
            this.btSancion = new Button();
            this.label4 = new Label();
            this.label2 = new Label();
            this.lblTiempoReal = new Label();
            this.lblTituloTiempoReal = new Label();
            this.txtHoraSalida = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.txtMilesimasSalida = new TextBox();
            this.txtSegundosSalida = new TextBox();
            this.txtMinutosSalida = new TextBox();
            this.lblTiempoLLegada = new Label();
            this.txtHoraLLegada = new TextBox();
            this.label3 = new Label();
            this.label1 = new Label();
            this.txtMilesimasLLegada = new TextBox();
            this.txtSegundosLLegada = new TextBox();
            this.txtMinutosLLegada = new TextBox();
            this.lblTiempoSalida = new Label();
            this.bind = new BindingSource(this.components);
            ((ISupportInitialize)(this.errProv)).BeginInit();
            ((ISupportInitialize)(this.bind)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTituloEstimado
            // 
            this.lblTituloEstimado.AutoSize = true;
            this.lblTituloEstimado.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloEstimado.Location = new Point(123, 254);
            this.lblTituloEstimado.Name = "lblTituloEstimado";
            this.lblTituloEstimado.Size = new Size(111, 18);
            this.lblTituloEstimado.TabIndex = 22;
            this.lblTituloEstimado.Text = "Tiempo estimado :";
            // 
            // lblTEstimado
            // 
            this.lblTEstimado.AutoSize = true;
            this.lblTEstimado.DataBindings.Add(new Binding("Text", this.bind, "TiempoEstimadoToString", true));
            this.lblTEstimado.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTEstimado.Location = new Point(330, 251);
            this.lblTEstimado.Name = "lblTEstimado";
            this.lblTEstimado.Size = new Size(60, 22);
            this.lblTEstimado.TabIndex = 23;
            this.lblTEstimado.Text = "_____";
            // 
            // lblTituloDif
            // 
            this.lblTituloDif.AutoSize = true;
            this.lblTituloDif.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloDif.Location = new Point(159, 296);
            this.lblTituloDif.Name = "lblTituloDif";
            this.lblTituloDif.Size = new Size(75, 18);
            this.lblTituloDif.TabIndex = 24;
            this.lblTituloDif.Text = "Diferencia :";
            // 
            // lblDif
            // 
            this.lblDif.AutoSize = true;
            this.lblDif.DataBindings.Add(new Binding("Text", this.bind, "DiferenciaToString", true));
            this.lblDif.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblDif.Location = new Point(330, 293);
            this.lblDif.Name = "lblDif";
            this.lblDif.Size = new Size(60, 22);
            this.lblDif.TabIndex = 25;
            this.lblDif.Text = "_____";
            // 
            // errProv
            // 
            this.errProv.BlinkRate = 200;
            this.errProv.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            this.errProv.ContainerControl = this;
            // 
            // lblSancion
            // 
            this.lblSancion.AutoSize = true;
            this.lblSancion.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblSancion.Location = new Point(416, 340);
            this.lblSancion.Name = "lblSancion";
            this.lblSancion.Size = new Size(115, 22);
            this.lblSancion.TabIndex = 26;
            this.lblSancion.Text = "Crear Sanción :";
            // 
            // btSancion
            // 
            this.btSancion.BackgroundImage = ((Image)(resources.GetObject("btSancion.BackgroundImage")));
            this.btSancion.BackgroundImageLayout = ImageLayout.Stretch;
            this.btSancion.Cursor = Cursors.Hand;
            this.btSancion.Location = new Point(537, 336);
            this.btSancion.Name = "btSancion";
            this.btSancion.Size = new Size(34, 32);
            this.btSancion.TabIndex = 27;
            this.btSancion.UseVisualStyleBackColor = true;
            this.btSancion.Click += new EventHandler(this.btSancion_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(291, 51);
            this.label4.Name = "label4";
            this.label4.Size = new Size(12, 16);
            this.label4.TabIndex = 47;
            this.label4.Text = ":";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(291, 116);
            this.label2.Name = "label2";
            this.label2.Size = new Size(12, 16);
            this.label2.TabIndex = 46;
            this.label2.Text = ":";
            // 
            // lblTiempoReal
            // 
            this.lblTiempoReal.AutoSize = true;
            this.lblTiempoReal.BorderStyle = BorderStyle.FixedSingle;
            this.lblTiempoReal.DataBindings.Add(new Binding("Text", this.bind, "TiempoToString", true));
            this.lblTiempoReal.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTiempoReal.Location = new Point(306, 187);
            this.lblTiempoReal.Name = "lblTiempoReal";
            this.lblTiempoReal.Size = new Size(112, 24);
            this.lblTiempoReal.TabIndex = 45;
            this.lblTiempoReal.Text = "__________";
            // 
            // lblTituloTiempoReal
            // 
            this.lblTituloTiempoReal.AutoSize = true;
            this.lblTituloTiempoReal.Font = new Font("Monotype Corsiva", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloTiempoReal.Location = new Point(44, 187);
            this.lblTituloTiempoReal.Name = "lblTituloTiempoReal";
            this.lblTituloTiempoReal.Size = new Size(190, 22);
            this.lblTituloTiempoReal.TabIndex = 44;
            this.lblTituloTiempoReal.Text = "TIEMPO REALIZADO :";
            // 
            // txtHoraSalida
            // 
            this.txtHoraSalida.BorderStyle = BorderStyle.FixedSingle;
            this.txtHoraSalida.DataBindings.Add(new Binding("Text", this.bind, "HoraSalida", true));
            this.txtHoraSalida.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtHoraSalida.Location = new Point(237, 48);
            this.txtHoraSalida.Name = "txtHoraSalida";
            this.txtHoraSalida.Size = new Size(48, 22);
            this.txtHoraSalida.TabIndex = 30;
            this.txtHoraSalida.TextAlign = HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(440, 51);
            this.label5.Name = "label5";
            this.label5.Size = new Size(12, 16);
            this.label5.TabIndex = 43;
            this.label5.Text = ":";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(366, 51);
            this.label6.Name = "label6";
            this.label6.Size = new Size(12, 16);
            this.label6.TabIndex = 42;
            this.label6.Text = ":";
            // 
            // txtMilesimasSalida
            // 
            this.txtMilesimasSalida.BorderStyle = BorderStyle.FixedSingle;
            this.txtMilesimasSalida.DataBindings.Add(new Binding("Text", this.bind, "MilesimasSalida", true));
            this.txtMilesimasSalida.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtMilesimasSalida.Location = new Point(458, 48);
            this.txtMilesimasSalida.Name = "txtMilesimasSalida";
            this.txtMilesimasSalida.Size = new Size(48, 22);
            this.txtMilesimasSalida.TabIndex = 34;
            this.txtMilesimasSalida.TextAlign = HorizontalAlignment.Center;
            // 
            // txtSegundosSalida
            // 
            this.txtSegundosSalida.BorderStyle = BorderStyle.FixedSingle;
            this.txtSegundosSalida.DataBindings.Add(new Binding("Text", this.bind, "SegundosSalida", true));
            this.txtSegundosSalida.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtSegundosSalida.Location = new Point(384, 48);
            this.txtSegundosSalida.Name = "txtSegundosSalida";
            this.txtSegundosSalida.Size = new Size(50, 22);
            this.txtSegundosSalida.TabIndex = 33;
            this.txtSegundosSalida.TextAlign = HorizontalAlignment.Center;
            // 
            // txtMinutosSalida
            // 
            this.txtMinutosSalida.BorderStyle = BorderStyle.FixedSingle;
            this.txtMinutosSalida.DataBindings.Add(new Binding("Text", this.bind, "MinutosSalida", true));
            this.txtMinutosSalida.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtMinutosSalida.Location = new Point(308, 48);
            this.txtMinutosSalida.Name = "txtMinutosSalida";
            this.txtMinutosSalida.Size = new Size(52, 22);
            this.txtMinutosSalida.TabIndex = 32;
            this.txtMinutosSalida.TextAlign = HorizontalAlignment.Center;
            // 
            // lblTiempoLLegada
            // 
            this.lblTiempoLLegada.AutoSize = true;
            this.lblTiempoLLegada.BackColor = Color.Transparent;
            this.lblTiempoLLegada.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTiempoLLegada.Location = new Point(64, 115);
            this.lblTiempoLLegada.Name = "lblTiempoLLegada";
            this.lblTiempoLLegada.Size = new Size(144, 18);
            this.lblTiempoLLegada.TabIndex = 41;
            this.lblTiempoLLegada.Text = "TIEMPO LLEGADA :";
            // 
            // txtHoraLLegada
            // 
            this.txtHoraLLegada.BorderStyle = BorderStyle.FixedSingle;
            this.txtHoraLLegada.DataBindings.Add(new Binding("Text", this.bind, "HoraLLegada", true));
            this.txtHoraLLegada.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtHoraLLegada.Location = new Point(237, 114);
            this.txtHoraLLegada.Name = "txtHoraLLegada";
            this.txtHoraLLegada.Size = new Size(48, 22);
            this.txtHoraLLegada.TabIndex = 35;
            this.txtHoraLLegada.TextAlign = HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(440, 117);
            this.label3.Name = "label3";
            this.label3.Size = new Size(12, 16);
            this.label3.TabIndex = 40;
            this.label3.Text = ":";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(366, 117);
            this.label1.Name = "label1";
            this.label1.Size = new Size(12, 16);
            this.label1.TabIndex = 39;
            this.label1.Text = ":";
            // 
            // txtMilesimasLLegada
            // 
            this.txtMilesimasLLegada.BorderStyle = BorderStyle.FixedSingle;
            this.txtMilesimasLLegada.DataBindings.Add(new Binding("Text", this.bind, "MilesimasLLegada", true));
            this.txtMilesimasLLegada.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtMilesimasLLegada.Location = new Point(458, 114);
            this.txtMilesimasLLegada.Name = "txtMilesimasLLegada";
            this.txtMilesimasLLegada.Size = new Size(48, 22);
            this.txtMilesimasLLegada.TabIndex = 38;
            this.txtMilesimasLLegada.TextAlign = HorizontalAlignment.Center;
            // 
            // txtSegundosLLegada
            // 
            this.txtSegundosLLegada.BorderStyle = BorderStyle.FixedSingle;
            this.txtSegundosLLegada.DataBindings.Add(new Binding("Text", this.bind, "SegundosLLegada", true));
            this.txtSegundosLLegada.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtSegundosLLegada.Location = new Point(384, 114);
            this.txtSegundosLLegada.Name = "txtSegundosLLegada";
            this.txtSegundosLLegada.Size = new Size(50, 22);
            this.txtSegundosLLegada.TabIndex = 37;
            this.txtSegundosLLegada.TextAlign = HorizontalAlignment.Center;
            // 
            // txtMinutosLLegada
            // 
            this.txtMinutosLLegada.BorderStyle = BorderStyle.FixedSingle;
            this.txtMinutosLLegada.DataBindings.Add(new Binding("Text", this.bind, "MinutosLLegada", true));
            this.txtMinutosLLegada.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtMinutosLLegada.Location = new Point(308, 114);
            this.txtMinutosLLegada.Name = "txtMinutosLLegada";
            this.txtMinutosLLegada.Size = new Size(52, 22);
            this.txtMinutosLLegada.TabIndex = 36;
            this.txtMinutosLLegada.TextAlign = HorizontalAlignment.Center;
            // 
            // lblTiempoSalida
            // 
            this.lblTiempoSalida.AutoSize = true;
            this.lblTiempoSalida.BackColor = Color.Transparent;
            this.lblTiempoSalida.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTiempoSalida.Location = new Point(80, 49);
            this.lblTiempoSalida.Name = "lblTiempoSalida";
            this.lblTiempoSalida.Size = new Size(128, 18);
            this.lblTiempoSalida.TabIndex = 31;
            this.lblTiempoSalida.Text = "TIEMPO SALIDA :";
            // 
            // bind
            // 
            this.bind.DataSource = typeof(ETiempoPilotoSector);
            // 
            // FCronoSector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightSteelBlue;
            this.ClientSize = new Size(583, 380);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTiempoReal);
            this.Controls.Add(this.lblTituloTiempoReal);
            this.Controls.Add(this.txtHoraSalida);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtMilesimasSalida);
            this.Controls.Add(this.txtSegundosSalida);
            this.Controls.Add(this.txtMinutosSalida);
            this.Controls.Add(this.lblTiempoLLegada);
            this.Controls.Add(this.txtHoraLLegada);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMilesimasLLegada);
            this.Controls.Add(this.txtSegundosLLegada);
            this.Controls.Add(this.txtMinutosLLegada);
            this.Controls.Add(this.lblTiempoSalida);
            this.Controls.Add(this.btSancion);
            this.Controls.Add(this.lblSancion);
            this.Controls.Add(this.lblDif);
            this.Controls.Add(this.lblTituloDif);
            this.Controls.Add(this.lblTEstimado);
            this.Controls.Add(this.lblTituloEstimado);
            this.Name = "FCronoSector";
            this.Text = "FCronoSector";
            this.Load += new EventHandler(this.FCronoSector_Load);
            ((ISupportInitialize)(this.errProv)).EndInit();
            ((ISupportInitialize)(this.bind)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
