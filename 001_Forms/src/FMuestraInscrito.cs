/*
 * Shows one race entrant (an EPilotoCarrera) read-only: labels bound through the BindingSource
 * bind show its pilot, copilot, vehicle, number and state, and two TreeViews list its
 * classifications and sanctions. Callers hand the entity to Cargar, which swaps the single item
 * held by bind and rebuilds both trees. The trees are filled only when the entrant's state is
 * Autorizado. ColocarClasificaciones lays out the classification tree differently for hill climbs
 * and rallies, and ColocarSanciones adds one root per sanction with a detail child.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aldatix.Negocio;
using Negocio;

namespace Forms
{
    /// <summary>
    /// Holds at most one entrant at a time: obj and the single item in bind are kept in step by
    /// Cargar, and every bound label reads from that item.
    /// </summary>
    public class FMuestraInscrito : System.Windows.Forms.Form, IFichaEntidad
    {
        private System.Windows.Forms.BindingSource bind;
        private System.Windows.Forms.Label lblTituloPiloto;
        private System.Windows.Forms.Label lblPiloto;
        private System.Windows.Forms.Label lblTituloCopiloto;
        private System.Windows.Forms.Label lblVehiculo;
        private System.Windows.Forms.Label lblTituloVehiculo;
        private System.Windows.Forms.Label lblCopiloto;
        private System.Windows.Forms.Label lblTituloDorsal;
        private System.Windows.Forms.Label lblDorsal;
        private System.Windows.Forms.GroupBox groupBoxClasificaciones;
        private System.Windows.Forms.Label lblTituloEstado;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TreeView arbolClasificacion;
        private System.Windows.Forms.TreeView arbolSanciones;
        /// <summary>
        /// Current entrant, or null when nothing is loaded; the tree builders read all their data
        /// from it and assume it is non-null.
        /// </summary>
        private EPilotoCarrera obj = null;
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public FMuestraInscrito()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If Cargar ran before the form was shown, ResetCurrentItem makes the bound labels re-read
        /// the entrant's properties.
        /// </summary>
        private void FMuestraInscrito_Load(object sender, System.EventArgs e)
        {
            if (obj != null)
            {
                bind.ResetCurrentItem();
            }
            // When the form is hosted inside another control, its background is made transparent.
            // SetStyle must come first, because WinForms rejects Color.Transparent as BackColor
            // unless SupportsTransparentBackColor is enabled.
            if (this.Parent != null)
            {
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// A null entity empties the binding source and both trees. Any other value must be an
        /// EPilotoCarrera.
        /// </summary>
        public void Cargar(Object entidad)
        {
            if (entidad == null)
            {
                obj = null;
                bind.Clear();
                this.arbolClasificacion.Nodes.Clear();
                this.arbolSanciones.Nodes.Clear();
            }
            else
            {
                // Clearing the previous item keeps bind at one item. Without it, Add would append
                // and the labels would keep showing the first entrant.
                if (obj != null)
                {
                    bind.Clear();
                }
                // On a wrong type, obj becomes null and bind is already empty when the exception
                // is thrown, so the labels show nothing.
                obj = entidad as EPilotoCarrera;
                if (obj == null)
                {
                    throw new InvalidCastException("La entidad debe ser del tipo EPilotoCarrera");
                }
                bind.Add(obj);
                // Only the copilot title is hidden when there is no copilot; lblCopiloto stays
                // bound and simply shows no value.
                this.lblTituloCopiloto.Visible = (obj.Copiloto != null);
               
                arbolClasificacion.Nodes.Clear();
                arbolSanciones.Nodes.Clear();

                // Trees are filled only for entrants whose state is Autorizado. In any other
                // state they stay empty, since both were cleared just above.
                if (obj.Estado == TipoEstado.Autorizado)
                {
                    ColocarClasificaciones();
                    ColocarSanciones();
                }
            }
        }

        /// <summary>
        /// Each sanction becomes one root labelled with the timed section it applies to, or with
        /// the whole race when Cronometrable is null. Its single child holds the amount and the
        /// sanction type.
        /// </summary>
        private void ColocarSanciones()
        {
            EColeccion<ESancion> col = obj.Sanciones;
            foreach (ESancion san in col)
            {
                TreeNode node = new TreeNode();
                string text;
                if (san.Cronometrable != null)
                    text = san.Cronometrable.ToString() + ". Motivo: " + san.Motivo;
                else
                    text = "Carrera completa. Motivo: " + san.Motivo;
                node.Text = text;

                TreeNode nodeSan = new TreeNode();
                // The amount appears only when positive. For example, Importe 300 on a Temporal
                // sanction gives "Importe: 300;  Tiempo: …". Other sanction types add nothing, so
                // with no amount the child's text stays empty.
                if (san.Importe > 0)
                    nodeSan.Text = "Importe: " + san.Importe.ToString() + "; ";
                switch (san.TipoSancion)
                {
                    case TipoSancion.Descalificacion:
                        nodeSan.Text = nodeSan.Text + "Descalificado.";
                        break;
                    case TipoSancion.Temporal:
                        // Temporal sanctions must carry a Tiempo; reading Value on an empty
                        // nullable throws InvalidOperationException.
                        nodeSan.Text = nodeSan.Text + " Tiempo: " + CToString.ToString(san.Tiempo.Value);
                        break;
                }
                node.Nodes.Add(nodeSan);
                arbolSanciones.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Race types other than Subida and Rally leave the tree empty, since Cargar has already
        /// cleared it.
        /// </summary>
        private void ColocarClasificaciones()
        {
            EColeccion<ECampeonatoInscrito> colCampInscrito = obj.CampeonatosInscrito;
            ECarrera carrera = obj.Carrera;
            EColeccion<EClasificacionCarrera> colClasif = obj.Clasificaciones; 
            // Hill climbs get one root per classification. Championship positions are added as
            // children only when the entrant did not retire.
            if (carrera.Tipo == TipoCarrera.Subida)
            {
                foreach (EClasificacionCarrera clasif in colClasif)
                {
                    TreeNode node = new TreeNode();
                    string txt;
                    if (clasif.Abandono)
                        txt = clasif.NombreClasificacion + " - ABANDONO. Motivo: " + clasif.MotivoAbandono;
                    else
                    {
                        txt = clasif.NombreClasificacion + " - Puesto: " + clasif.Puesto.ToString() + ". Tiempo: " + clasif.TiempoEfectivoToString;
                        foreach (ECampeonatoInscrito campInscrito in colCampInscrito)
                        {
                            // The result is used without a null check. Each classification must
                            // therefore have an entry for every championship the entrant is
                            // registered in.
                            EClasificacionCarreraCampeonato clasifCampeonato = clasif.GetClasificacionCarreraCampeonato(campInscrito.Campeonato);
                            string txtCamp = campInscrito.ToString() + ". Puesto: " + clasifCampeonato.Puesto.ToString();
                            node.Nodes.Add(txtCamp);
                        }
                    }
                    node.Text = txt;
                    arbolClasificacion.Nodes.Add(node);
                }
            }
            else if (carrera.Tipo == TipoCarrera.Rally)
            {
                // Only the first classification is shown as the rally's overall result. Its
                // championship positions are added even when the entrant retired, unlike the
                // hill-climb and stage branches.
                if (colClasif.Count > 0)
                {
                    TreeNode nodeClasif = new TreeNode();
                    string txt = null;
                    if (colClasif[0].Abandono)
                        txt = colClasif[0].NombreClasificacion + " - ABANDONO. Motivo: " + colClasif[0].MotivoAbandono;
                    else
                    {
                        txt = colClasif[0].NombreClasificacion +
                            " - Puesto: " + colClasif[0].Puesto.ToString() +
                            ". Tiempo: " + colClasif[0].TiempoEfectivoToString;
                    }
                    nodeClasif.Text = txt;
                    foreach (ECampeonatoInscrito campInscrito in colCampInscrito)
                    {
                        EClasificacionCarreraCampeonato clasifCampeonato = colClasif[0].GetClasificacionCarreraCampeonato(campInscrito.Campeonato);
                        string txtCamp = campInscrito.ToString() + ". Puesto: " + clasifCampeonato.Puesto.ToString();
                        nodeClasif.Nodes.Add(txtCamp);
                    }
                    arbolClasificacion.Nodes.Add(nodeClasif);


                }
                // After the overall node, each sector time gets its own root. An ESector is
                // rebuilt from the timed item's Id so that its stage can be looked up.
                EColeccion<ETiempoPilotoSector> colSectores = obj.TiemposPilotoSector;
                foreach (ETiempoPilotoSector tiempoPilSec in colSectores)
                {
                    ESector secTemp = new ESector(tiempoPilSec.Cronometrable.Id);
                    TreeNode nodeSec = new TreeNode(secTemp.ToString() + " - Tiempo: " + CToString.ToString(tiempoPilSec.Tiempo));
                    ETramo tramo = secTemp.Tramo;
                    if (tramo != null)
                    {
                        // The stage must hold a classification for this entrant, because clasif is
                        // dereferenced right away.
                        EClasificacionCarrera clasif = tramo.GetClasificacion(obj);
                        TreeNode nodeClasif = new TreeNode();
                        string txt = null;
                        if (clasif.Abandono)
                            txt = clasif.NombreClasificacion + " - ABANDONO. Motivo: " + clasif.MotivoAbandono;
                        else
                        {
                            txt = clasif.NombreClasificacion + " - Puesto: " + clasif.Puesto.ToString() + ". Tiempo: " + clasif.TiempoEfectivoToString;
                            foreach (ECampeonatoInscrito campInscrito in colCampInscrito)
                            {
                                EClasificacionCarreraCampeonato clasifCampeonato = clasif.GetClasificacionCarreraCampeonato(campInscrito.Campeonato);
                                string txtCamp = campInscrito.ToString() + ". Puesto: " + clasifCampeonato.Puesto.ToString();
                                nodeClasif.Nodes.Add(txtCamp);
                            }
                        }
                        nodeClasif.Text = txt;
                        nodeSec.Nodes.Add(nodeClasif);
                    }
                    arbolClasificacion.Nodes.Add(nodeSec);
                }
            }

        }

        public void CrearNuevo()
        {
            throw new Exception("Este método no se implementa");
        }

        /// <summary>
        /// components owns bind, so disposing the container also disposes the binding source.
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
        /// Binds each value label's Text to an EPilotoCarrera property with formatting enabled. The
        /// sample tree nodes created here stay visible until Cargar clears the trees.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Nodo0");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Nodo1", new System.Windows.Forms.TreeNode[] {
            treeNode1});
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Nodo2");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Nodo0", new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Nodo11");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Nodo0", new System.Windows.Forms.TreeNode[] {
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Nodo1");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Nodo0", new System.Windows.Forms.TreeNode[] {
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Nodo2");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMuestraInscrito));
            this.lblTituloPiloto = new System.Windows.Forms.Label();
            this.lblPiloto = new System.Windows.Forms.Label();
            this.bind = new System.Windows.Forms.BindingSource(this.components);
            this.lblTituloCopiloto = new System.Windows.Forms.Label();
            this.lblVehiculo = new System.Windows.Forms.Label();
            this.lblTituloVehiculo = new System.Windows.Forms.Label();
            this.lblCopiloto = new System.Windows.Forms.Label();
            this.lblTituloDorsal = new System.Windows.Forms.Label();
            this.lblDorsal = new System.Windows.Forms.Label();
            this.groupBoxClasificaciones = new System.Windows.Forms.GroupBox();
            this.arbolClasificacion = new System.Windows.Forms.TreeView();
            this.lblTituloEstado = new System.Windows.Forms.Label();
            this.lblEstado = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.arbolSanciones = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.bind)).BeginInit();
            this.groupBoxClasificaciones.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloPiloto
            // 
            this.lblTituloPiloto.AutoSize = true;
            this.lblTituloPiloto.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloPiloto.Location = new System.Drawing.Point(36, 124);
            this.lblTituloPiloto.Name = "lblTituloPiloto";
            this.lblTituloPiloto.Size = new System.Drawing.Size(49, 18);
            this.lblTituloPiloto.TabIndex = 0;
            this.lblTituloPiloto.Text = "Piloto :";
            // 
            // lblPiloto
            // 
            this.lblPiloto.AutoSize = true;
            this.lblPiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Piloto", true));
            this.lblPiloto.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPiloto.Location = new System.Drawing.Point(91, 124);
            this.lblPiloto.Name = "lblPiloto";
            this.lblPiloto.Size = new System.Drawing.Size(40, 18);
            this.lblPiloto.TabIndex = 1;
            this.lblPiloto.Text = "piloto";
            // 
            // bind
            // 
            this.bind.DataSource = typeof(Negocio.EPilotoCarrera);
            // 
            // lblTituloCopiloto
            // 
            this.lblTituloCopiloto.AutoSize = true;
            this.lblTituloCopiloto.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloCopiloto.Location = new System.Drawing.Point(23, 187);
            this.lblTituloCopiloto.Name = "lblTituloCopiloto";
            this.lblTituloCopiloto.Size = new System.Drawing.Size(62, 18);
            this.lblTituloCopiloto.TabIndex = 2;
            this.lblTituloCopiloto.Text = "Copiloto :";
            // 
            // lblVehiculo
            // 
            this.lblVehiculo.AutoSize = true;
            this.lblVehiculo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Vehiculo", true));
            this.lblVehiculo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVehiculo.Location = new System.Drawing.Point(91, 156);
            this.lblVehiculo.Name = "lblVehiculo";
            this.lblVehiculo.Size = new System.Drawing.Size(33, 18);
            this.lblVehiculo.TabIndex = 3;
            this.lblVehiculo.Text = "veh.";
            // 
            // lblTituloVehiculo
            // 
            this.lblTituloVehiculo.AutoSize = true;
            this.lblTituloVehiculo.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloVehiculo.Location = new System.Drawing.Point(19, 156);
            this.lblTituloVehiculo.Name = "lblTituloVehiculo";
            this.lblTituloVehiculo.Size = new System.Drawing.Size(66, 18);
            this.lblTituloVehiculo.TabIndex = 4;
            this.lblTituloVehiculo.Text = "Vehículo :";
            // 
            // lblCopiloto
            // 
            this.lblCopiloto.AutoSize = true;
            this.lblCopiloto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Copiloto", true));
            this.lblCopiloto.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopiloto.Location = new System.Drawing.Point(90, 187);
            this.lblCopiloto.Name = "lblCopiloto";
            this.lblCopiloto.Size = new System.Drawing.Size(51, 18);
            this.lblCopiloto.TabIndex = 5;
            this.lblCopiloto.Text = "copiloto";
            // 
            // lblTituloDorsal
            // 
            this.lblTituloDorsal.AutoSize = true;
            this.lblTituloDorsal.Font = new System.Drawing.Font("Monotype Corsiva", 20.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloDorsal.Location = new System.Drawing.Point(72, 23);
            this.lblTituloDorsal.Name = "lblTituloDorsal";
            this.lblTituloDorsal.Size = new System.Drawing.Size(124, 33);
            this.lblTituloDorsal.TabIndex = 6;
            this.lblTituloDorsal.Text = "DORSAL :";
            // 
            // lblDorsal
            // 
            this.lblDorsal.AutoSize = true;
            this.lblDorsal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Dorsal", true));
            this.lblDorsal.Font = new System.Drawing.Font("Monotype Corsiva", 20.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDorsal.Location = new System.Drawing.Point(202, 23);
            this.lblDorsal.Name = "lblDorsal";
            this.lblDorsal.Size = new System.Drawing.Size(72, 33);
            this.lblDorsal.TabIndex = 7;
            this.lblDorsal.Text = "dorsal";
            // 
            // groupBoxClasificaciones
            // 
            this.groupBoxClasificaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxClasificaciones.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxClasificaciones.Controls.Add(this.arbolClasificacion);
            this.groupBoxClasificaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxClasificaciones.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxClasificaciones.Location = new System.Drawing.Point(299, 7);
            this.groupBoxClasificaciones.Name = "groupBoxClasificaciones";
            this.groupBoxClasificaciones.Size = new System.Drawing.Size(448, 390);
            this.groupBoxClasificaciones.TabIndex = 8;
            this.groupBoxClasificaciones.TabStop = false;
            this.groupBoxClasificaciones.Text = "CLASIFICACIONES";
            // 
            // arbolClasificacion
            // 
            this.arbolClasificacion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.arbolClasificacion.BackColor = System.Drawing.Color.LightSteelBlue;
            this.arbolClasificacion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.arbolClasificacion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.arbolClasificacion.Font = new System.Drawing.Font("Plantagenet Cherokee", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arbolClasificacion.ForeColor = System.Drawing.Color.Black;
            this.arbolClasificacion.Indent = 30;
            this.arbolClasificacion.ItemHeight = 35;
            this.arbolClasificacion.LineColor = System.Drawing.Color.Red;
            this.arbolClasificacion.Location = new System.Drawing.Point(3, 21);
            this.arbolClasificacion.Name = "arbolClasificacion";
            treeNode1.Name = "Nodo0";
            treeNode1.Text = "Nodo0";
            treeNode2.Name = "Nodo1";
            treeNode2.Text = "Nodo1";
            treeNode3.Name = "Nodo2";
            treeNode3.Text = "Nodo2";
            treeNode4.Name = "Nodo0";
            treeNode4.Text = "Nodo0";
            treeNode5.Name = "Nodo11";
            treeNode5.Text = "Nodo11";
            treeNode6.Name = "Nodo0";
            treeNode6.Text = "Nodo0";
            this.arbolClasificacion.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode6});
            this.arbolClasificacion.Size = new System.Drawing.Size(442, 360);
            this.arbolClasificacion.TabIndex = 1;
            // 
            // lblTituloEstado
            // 
            this.lblTituloEstado.AutoSize = true;
            this.lblTituloEstado.Font = new System.Drawing.Font("Monotype Corsiva", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloEstado.Location = new System.Drawing.Point(56, 75);
            this.lblTituloEstado.Name = "lblTituloEstado";
            this.lblTituloEstado.Size = new System.Drawing.Size(75, 25);
            this.lblTituloEstado.TabIndex = 9;
            this.lblTituloEstado.Text = "Estado :";
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bind, "Estado", true));
            this.lblEstado.Font = new System.Drawing.Font("Monotype Corsiva", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstado.Location = new System.Drawing.Point(137, 75);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(59, 25);
            this.lblEstado.TabIndex = 10;
            this.lblEstado.Text = "estado";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.arbolSanciones);
            this.groupBox2.Font = new System.Drawing.Font("Monotype Corsiva", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(12, 231);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(281, 166);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SANCIONES";
            // 
            // arbolSanciones
            // 
            this.arbolSanciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.arbolSanciones.BackColor = System.Drawing.Color.LightSteelBlue;
            this.arbolSanciones.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.arbolSanciones.Font = new System.Drawing.Font("Plantagenet Cherokee", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arbolSanciones.Location = new System.Drawing.Point(3, 21);
            this.arbolSanciones.Name = "arbolSanciones";
            treeNode7.Name = "Nodo1";
            treeNode7.Text = "Nodo1";
            treeNode8.Name = "Nodo0";
            treeNode8.Text = "Nodo0";
            treeNode9.Name = "Nodo2";
            treeNode9.Text = "Nodo2";
            this.arbolSanciones.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode9});
            this.arbolSanciones.Size = new System.Drawing.Size(275, 139);
            this.arbolSanciones.TabIndex = 0;
            // 
            // FMuestraInscrito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(759, 409);
            this.Controls.Add(this.lblPiloto);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.lblTituloEstado);
            this.Controls.Add(this.groupBoxClasificaciones);
            this.Controls.Add(this.lblDorsal);
            this.Controls.Add(this.lblTituloDorsal);
            this.Controls.Add(this.lblCopiloto);
            this.Controls.Add(this.lblTituloVehiculo);
            this.Controls.Add(this.lblVehiculo);
            this.Controls.Add(this.lblTituloCopiloto);
            this.Controls.Add(this.lblTituloPiloto);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FMuestraInscrito";
            this.Text = "FMuestraInscrito";
            this.Load += new System.EventHandler(this.FMuestraInscrito_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bind)).EndInit();
            this.groupBoxClasificaciones.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
