/*
 * A modal picker that fills one sorted list box with either a race's timed items or the text half
 * of enum/text pairs, then keeps the chosen object for the caller. The constructor used sets the
 * mode: a race sets carrera, an extra string adds a whole-race entry and limits the items to
 * sectors, and a pair collection leaves carrera null. The Load handler fills the list and sets the
 * prompt. The OK handler, which double-click also runs, turns the selection into obj, and Devolver
 * reads it after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Aldatix.Negocio;
using Negocio;

namespace Forms {
    ///<summary>Formulario que muestra una lista de elementos para elegir uno.</summary>
    public class FElegir : Form {
        #region Atributos
            #region Componentes
        private ListBox lbLista;
        private Button btOK;
        private Button btCancelar;
        private Label lblElegir;
        private Label lblOK;
        private Label lblCancelar;
            #endregion
            #region Objetos
        private EColeccion<ECronometrable> mColeccionCronometrables = null;
        private ECarrera carrera = null;
        /// <summary>
        /// When non-null, this string becomes a list entry of its own and Devolver falls back to
        /// it.
        /// </summary>
        private String cadenaRally = null;
        /// <summary>
        /// Result of the choice. Only btOK_Click sets it, so it stays null after Cancel.
        /// </summary>
        private object obj = null;
        private Collection<KeyValuePair<System.Enum,String>> collection = null;
        
        ///<summary>Variable necesaria para el diseñador.</summary>
        private IContainer components = null;
            #endregion
        #endregion

        #region Constructor

        public FElegir() {
            InitializeComponent();
        }

        ///<summary>Constructor para tipo Carrera.</summary>
        ///<param name="obj">Debe ser de tipo ECarrera.</param>
        public FElegir(ECarrera obj) : this() {
            this.carrera = obj;
        }

        ///<summary>Constructor para tipo Carrera.</summary>
        ///<param name="obj">Debe ser de tipo ECarrera.</param>
        ///<param name="s">Se utilizará en caso de que queramos la carrera completa.</param>
        public FElegir(ECarrera obj,String s) : this() {
            this.carrera = obj;
            this.cadenaRally = s;
        }

        ///<summary>Constructor para una colección de tipos de documento.</summary>
        ///<param name="col">Colección de pares de enumerado y texto.</param>
        public FElegir(Collection<KeyValuePair<System.Enum, String>> col) : this() {
            this.collection = col;
        }
        #endregion
        #region Eventos
        private void FElegir_Load(object sender, EventArgs e) {
            if(carrera != null) {
                mColeccionCronometrables = carrera.Cronometrables;
                // The list is Sorted, so this entry takes its alphabetical place among the items
                // rather than staying at the top.
                if(cadenaRally != null) {
                    lbLista.Items.Add(cadenaRally);
                }
                foreach(ECronometrable cro in mColeccionCronometrables) {
                    // With the extra string only Sector items are listed; without it every item
                    // is. For example, a race with two tramos and three sectors plus the string
                    // shows four entries.
                    if(cadenaRally != null && cro.Tipo == TipoCronometrable.Sector) {
                        lbLista.Items.Add(cro);
                    }
                    else if(cadenaRally == null) {
                        lbLista.Items.Add(cro);
                    }
                }
                switch(carrera.Tipo) {
                    case TipoCarrera.Subida:
                        lblElegir.Text = "ELIJA UNA MANGA DE UNA FASE";
                        break;
                    case TipoCarrera.Rally:
                        if(String.IsNullOrEmpty(cadenaRally)) {
                            lblElegir.Text = "ELIJA UN TRAMO O UN SECTOR";
                        }
                        else {
                            lblElegir.Text = "ELIJA UN TRAMO O LA CARRERA COMPLETA.";
                        }
                        break;
                    // Any other race type clears the prompt and disables the OK button, although
                    // the list is still filled.
                    default:
                        lblElegir.Text = "";
                        btOK.Enabled = false;
                        break;

                }
            }
            else {
                // Only the texts are listed, so btOK_Click must map the chosen text back to its
                // pair.
                foreach(KeyValuePair<System.Enum,String> item in collection) {
                    lbLista.Items.Add(item.Value);
                }
                lblElegir.Text = "ELIJA UN TIPO DE DOCUMENTO.";
            }
        }
        #endregion
        #region Eventos de controles
        private void btOK_Click(object sender, EventArgs e) {
            if(lbLista.SelectedIndex >= 0) {
                // Collection mode is a linear search by text. The first pair whose Value equals
                // the selected string wins, so duplicate texts resolve to the earliest pair, and
                // obj holds that whole pair.
                if(carrera == null) {
                    Boolean encontrado = false;
                    Int32 contador = 0;
                    while(!encontrado && contador < collection.Count) {
                        if(collection[contador].Value.Equals(lbLista.SelectedItem)) {
                            encontrado = true;
                            obj = collection[contador];
                        }
                        contador++;
                    }
                }
                else {
                    // Race mode stores the selected item as it is: either an ECronometrable or the
                    // extra string.
                    obj = lbLista.SelectedItem;
                }
                // The result is set before Close so that ShowDialog returns OK. btOK has
                // DialogResult None, so this handler decides the result.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else {
                // With no row selected, the dialog stays open.
                MessageBox.Show("Debe elegir una fila.", "INFO", MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
        }

        private void btCancelar_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
        #region Métodos
        public Object Devolver() {
            // After a Cancel in rally mode this returns the extra string rather than null. In
            // every other case it returns obj.
            if(!String.IsNullOrEmpty(cadenaRally) && (obj == null)) {
                return cadenaRally;
            }
            else
                return obj;
        }
        #endregion

        #region Diseñador
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FElegir));
            this.lbLista = new ListBox();
            this.btOK = new Button();
            this.btCancelar = new Button();
            this.lblElegir = new Label();
            this.lblOK = new Label();
            this.lblCancelar = new Label();
            this.SuspendLayout();
            // lbLista
            this.lbLista.BackColor = SystemColors.GradientActiveCaption;
            this.lbLista.Cursor = Cursors.Hand;
            this.lbLista.DisplayMember = "NombreCronometrable";
            this.lbLista.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbLista.ForeColor = SystemColors.HotTrack;
            this.lbLista.FormattingEnabled = true;
            this.lbLista.HorizontalScrollbar = true;
            this.lbLista.ItemHeight = 15;
            this.lbLista.Location = new Point(12, 71);
            this.lbLista.Name = "lbLista";
            this.lbLista.Size = new Size(335, 169);
            this.lbLista.Sorted = true;
            this.lbLista.TabIndex = 0;
            this.lbLista.ValueMember = "NombreCronometrable";
            this.lbLista.DoubleClick += new EventHandler(this.btOK_Click);
            // btOK
            this.btOK.BackgroundImage = ((Image)(resources.GetObject("btOK.BackgroundImage")));
            this.btOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btOK.Cursor = Cursors.Hand;
            this.btOK.DialogResult = DialogResult.None;
            this.btOK.Location = new Point(381, 83);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(46, 45);
            this.btOK.TabIndex = 1;
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            // btCancelar
            this.btCancelar.BackgroundImage = ((Image)(resources.GetObject("btCancelar.BackgroundImage")));
            this.btCancelar.BackgroundImageLayout = ImageLayout.Stretch;
            this.btCancelar.Cursor = Cursors.Hand;
            this.btCancelar.DialogResult = DialogResult.Cancel;
            this.btCancelar.Location = new Point(381, 191);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new Size(46, 45);
            this.btCancelar.TabIndex = 2;
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Click += new EventHandler(this.btCancelar_Click);
            // lblElegir
            this.lblElegir.AutoSize = true;
            this.lblElegir.Font = new Font("Poor Richard", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblElegir.ForeColor = Color.Beige;
            this.lblElegir.Location = new Point(30, 24);
            this.lblElegir.Name = "lblElegir";
            this.lblElegir.Size = new Size(67, 22);
            this.lblElegir.TabIndex = 3;
            this.lblElegir.Text = "ELIGE.";
            // lblOK
            this.lblOK.AutoSize = true;
            this.lblOK.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblOK.Location = new Point(378, 62);
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new Size(37, 18);
            this.lblOK.TabIndex = 7;
            this.lblOK.Text = "OK :";
            // lblCancelar
            this.lblCancelar.AutoSize = true;
            this.lblCancelar.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblCancelar.Location = new Point(378, 170);
            this.lblCancelar.Name = "lblCancelar";
            this.lblCancelar.Size = new Size(63, 18);
            this.lblCancelar.TabIndex = 6;
            this.lblCancelar.Text = "Cancelar :";
            // FElegir
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DarkGray;
            this.ClientSize = new Size(462, 256);
            this.ControlBox = false;
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.lblCancelar);
            this.Controls.Add(this.lblElegir);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbLista);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FElegir";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Elegir Elemento";
            this.Load += new EventHandler(this.FElegir_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
