/*
 * A form that shows a race's images as CImagen tiles in a flow panel and lets the user add or
 * delete them. Cargar must run with an ECarrera before the add or delete buttons are used, because
 * both work on mColeccionImagenes. Cargar builds one tile per image and marks the form as loaded.
 * The Load handler refreshes the title and the collection and, for the Publico permission, hides
 * the editing controls. Adding goes through a modal FImagen dialog. Deleting removes the selected
 * tiles and their images, and reloads from the race if an error occurs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Negocio;

using Aldatix.Negocio;

namespace Forms {
    ///<summary>Formulario que muestra la galeria de imágenes de una carrera.</summary>
    public class FGaleria : Form, IControlF {
        #region Atributos

        #region Componentes
            private IContainer components = null; 
            private FlowLayoutPanel pFlowCImagen;
            private Button btCrearImagen;
            private Button btEliminarImagenes;
            private Label lblTitulo;
            private Button btSalir;
            private Label lblSalir;
        #endregion

        #region Objetos
            /// <summary>
            /// Set by Cargar. The Load handler and the delete error path reuse it.
            /// </summary>
            private ECarrera objCarrera = null;
            /// <summary>
            /// The same instance as objCarrera.Imagenes. FImagen and the delete handler change it
            /// in place, so the race sees those changes.
            /// </summary>
            private EColeccion<EImagen> mColeccionImagenes = null;
        #endregion

        #region Referencias
            /// <summary>
            /// Set to true at the end of a successful Cargar and never reset.
            /// </summary>
            private bool mEstaCargado = false;
        #endregion

        #endregion

        #region Construtor de clase
            public FGaleria() {
                InitializeComponent();
            }
        #endregion

        #region Diseñador
            protected override void Dispose(bool disposing) {
                if(disposing && components != null) {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// The panel is anchored on all four sides so it grows with the form, and the two
            /// action buttons stay at the top right.
            /// </summary>
            private void InitializeComponent() {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(FGaleria));
                this.pFlowCImagen = new FlowLayoutPanel();
                this.btCrearImagen = new Button();
                this.btEliminarImagenes = new Button();
                this.lblTitulo = new Label();
                this.btSalir = new Button();
                this.lblSalir = new Label();
                this.SuspendLayout();
                // pFlowCImagen
                this.pFlowCImagen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.pFlowCImagen.AutoScroll = true;
                this.pFlowCImagen.BackColor = Color.LightSlateGray;
                this.pFlowCImagen.BorderStyle = BorderStyle.FixedSingle;
                this.pFlowCImagen.Cursor = Cursors.Hand;
                this.pFlowCImagen.Location = new Point(12, 66);
                this.pFlowCImagen.Name = "pFlowCImagen";
                this.pFlowCImagen.Size = new Size(573, 389);
                this.pFlowCImagen.TabIndex = 0;
                // btCrearImagen
                this.btCrearImagen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                this.btCrearImagen.Cursor = Cursors.Hand;
                this.btCrearImagen.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                this.btCrearImagen.Image = ((Image)(resources.GetObject("btCrearImagen.Image")));
                this.btCrearImagen.ImageAlign = ContentAlignment.MiddleRight;
                this.btCrearImagen.Location = new Point(417, 12);
                this.btCrearImagen.Name = "btCrearImagen";
                this.btCrearImagen.Size = new Size(80, 48);
                this.btCrearImagen.TabIndex = 1;
                this.btCrearImagen.Text = "Añadir Imagen";
                this.btCrearImagen.TextAlign = ContentAlignment.MiddleLeft;
                this.btCrearImagen.UseVisualStyleBackColor = true;
                this.btCrearImagen.Click += new EventHandler(this.btCrearImagen_Click);
                // btEliminarImagenes
                this.btEliminarImagenes.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                this.btEliminarImagenes.Cursor = Cursors.Hand;
                this.btEliminarImagenes.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                this.btEliminarImagenes.Image = ((Image)(resources.GetObject("btEliminarImagenes.Image")));
                this.btEliminarImagenes.ImageAlign = ContentAlignment.MiddleRight;
                this.btEliminarImagenes.Location = new Point(503, 12);
                this.btEliminarImagenes.Name = "btEliminarImagenes";
                this.btEliminarImagenes.Size = new Size(82, 48);
                this.btEliminarImagenes.TabIndex = 2;
                this.btEliminarImagenes.Text = "Eliminar \r\nImagenes";
                this.btEliminarImagenes.TextAlign = ContentAlignment.MiddleLeft;
                this.btEliminarImagenes.UseVisualStyleBackColor = true;
                this.btEliminarImagenes.Click += new EventHandler(this.btEliminarImagenes_Click);
                // lblTitulo
                this.lblTitulo.AutoSize = true;
                this.lblTitulo.BorderStyle = BorderStyle.FixedSingle;
                this.lblTitulo.Font = new Font("Monotype Corsiva", 18F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
                this.lblTitulo.Location = new Point(90, 19);
                this.lblTitulo.Name = "lblTitulo";
                this.lblTitulo.Size = new Size(93, 30);
                this.lblTitulo.TabIndex = 3;
                this.lblTitulo.Text = "TITULO";
                // btSalir
                this.btSalir.BackgroundImage = ((Image)(resources.GetObject("btSalir.BackgroundImage")));
                this.btSalir.BackgroundImageLayout = ImageLayout.Stretch;
                this.btSalir.Cursor = Cursors.Hand;
                this.btSalir.Location = new Point(12, 18);
                this.btSalir.Name = "btSalir";
                this.btSalir.Size = new Size(32, 29);
                this.btSalir.TabIndex = 4;
                this.btSalir.UseVisualStyleBackColor = true;
                this.btSalir.Click += new EventHandler(this.btSalir_Click);
                // lblSalir
                this.lblSalir.AutoSize = true;
                this.lblSalir.Font = new Font("Monotype Corsiva", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
                this.lblSalir.Location = new Point(50, 26);
                this.lblSalir.Name = "lblSalir";
                this.lblSalir.Size = new Size(34, 18);
                this.lblSalir.TabIndex = 5;
                this.lblSalir.Text = "Salir";
                // FGaleria
                this.AutoScaleDimensions = new SizeF(6F, 13F);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.BackColor = Color.LightSteelBlue;
                this.ClientSize = new Size(597, 467);
                this.Controls.Add(this.lblSalir);
                this.Controls.Add(this.btSalir);
                this.Controls.Add(this.lblTitulo);
                this.Controls.Add(this.btEliminarImagenes);
                this.Controls.Add(this.btCrearImagen);
                this.Controls.Add(this.pFlowCImagen);
                this.Name = "FGaleria";
                this.Text = "FGaleria";
                this.Load += new EventHandler(this.FGaleria_Load);
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        #endregion

        #region Interfaz IControlF

            #region Eventos
                /// <summary>
                /// Reads the title and collection from objCarrera again when Cargar ran before the
                /// form was shown; Cargar sets the title too. Only the Publico permission type changes the layout:
                /// the panel fills the form and every editing control is hidden. Any other type
                /// keeps the designer layout.
                /// </summary>
                private void FGaleria_Load(object sender, EventArgs e) {
                    if(objCarrera != null) {
                        lblTitulo.Text = "IMÁGENES DE " + objCarrera.Nombre;
                        mColeccionImagenes = objCarrera.Imagenes;
                    }
                    switch(EUsuario.Actual.GetMayorPermiso().Tipo) {
                        case TipoPermiso.Publico:
                            pFlowCImagen.Dock = DockStyle.Fill;
                            btEliminarImagenes.Visible = false;
                            btCrearImagen.Visible = false;
                            lblTitulo.Visible = false;
                            lblSalir.Visible = false;
                            btSalir.Visible = false;
                            break;
                    }
                }
            #endregion

            #region Métodos
            /// <summary>
            /// The as-cast runs before the type check, so a non-ECarrera argument leaves objCarrera
            /// null before the InvalidCastException is thrown.
            /// </summary>
            public void Cargar(ESinClaveBase obj) {
                if(obj == null) {
                    throw new ArgumentNullException("Carrera");
                }
                objCarrera = obj as ECarrera;
                if(objCarrera == null) {
                    throw new InvalidCastException("La entidad debe ser de tipo ECarrera.");
                }
                lblTitulo.Text = "IMÁGENES DE " + objCarrera.Nombre;
                mColeccionImagenes = objCarrera.Imagenes;
                // Clearing first lets repeated calls, such as the one from the delete error path,
                // rebuild the tiles without duplicating them.
                pFlowCImagen.Controls.Clear();
                // A null collection leaves the panel empty, but the form is still marked as
                // loaded.
                if(mColeccionImagenes != null) {
                    CImagen ci;
                    foreach(EImagen item in mColeccionImagenes) {
                        ci = new CImagen(item);
                        pFlowCImagen.Controls.Add(ci);
                    }
                }
                mEstaCargado = true;
            }

            public Boolean EstaCargado() {
                return mEstaCargado;
            }
            #endregion

        #endregion

        #region Eventos Privados
            private void btCrearImagen_Click(object sender, EventArgs e) {
                // Needs Cargar to have run first. A tile is added only if the collection grew and
                // its last image is no longer EsNuevo. For example, with 3 images, a saved
                // addition gives a count of 4 and one new tile, while an unsaved one adds no tile.
                int contador = mColeccionImagenes.Count;
                FImagen f_imagen = new FImagen();
                f_imagen.CrearNuevo(mColeccionImagenes);
                f_imagen.ShowDialog();
                if(mColeccionImagenes.Count > 0 && mColeccionImagenes.Count > contador && !mColeccionImagenes[mColeccionImagenes.Count-1].EsNuevo) {
                    CImagen c_imagen = new CImagen(mColeccionImagenes[mColeccionImagenes.Count - 1]);
                    pFlowCImagen.Controls.Add(c_imagen);
                }
            }

            private void btEliminarImagenes_Click(object sender, EventArgs e) {
                DialogResult resultado = MessageBox.Show("¿Está seguro de eliminar todas las imágenes seleccionada?", "Eliminar Imágenes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if(resultado == DialogResult.Yes) {
                    try {
                        // Tiles are collected here and removed in a second loop, because removing
                        // from pFlowCImagen.Controls while iterating it would break the
                        // enumeration.
                        Collection<Control> lista_a_eliminar = new Collection<Control>();
                        foreach(Control item in pFlowCImagen.Controls) {
                            Control control = item;

                            CImagen c_imagen = control as CImagen;
                            if(c_imagen != null && c_imagen.EstaSeleccionado()) {
                                EImagen imagen = c_imagen.Extraer();
                                // A selected tile whose Extraer returns null is still removed from
                                // the panel.
                                if(imagen != null) {
                                    imagen.Eliminar();
                                    mColeccionImagenes.Remove(imagen);
                                }
                                lista_a_eliminar.Add(c_imagen);
                            }
                        }
                        foreach(Control item in lista_a_eliminar) {
                            Control control = item;
                            pFlowCImagen.Controls.Remove(control);
                        }
                        MessageBox.Show("Se ha eliminado correctamente.", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch(Exception exc) {
                        // Any failure rebuilds every tile from objCarrera, so the panel matches
                        // the collection again, including the images already removed before the
                        // error.
                        MessageBox.Show("Error al eliminar las fotos. Mensaje original: " + exc.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if(objCarrera != null) {
                            Cargar(objCarrera);
                        }
                    }
                }
            }

            /// <summary>
            /// Only closes the form. The images were already changed in place as the user worked.
            /// </summary>
            private void btSalir_Click(object sender, EventArgs e) {
                this.Close();
            }
            #endregion
        
    }
}
