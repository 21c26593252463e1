/*
 * Lets the user view and edit the officials assigned to a race (ECarrera): a director, a
 * secretary, a president of the sporting commissioners, and a list of sporting commissioners.
 * Cargar(ESinClaveBase) takes the race's OficialesCarrera collection, and
 * Cargar(EColeccion<ECargo>) splits it into one cached ECargo per single role plus a commissioner
 * collection, then fills the labels and list box. Each button opens an FDialogo over officials
 * filtered by FiltrarColeccion, then adds, changes or removes ECargo entries in that shared
 * collection and updates the matching labels. btGuardar saves the collection. A Cargar overload
 * must run before any button is used, since the handlers read carrera, mColeccion and cargoColCD,
 * which start as null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aldatix.Negocio;
using Negocio;
namespace Forms
{
    public partial class FOficialesCarrera : Form, IControlF
    {
        /// <summary>
        /// The race's OficialesCarrera collection; every addition and removal made by the buttons
        /// goes into it, and it is the collection that btGuardar saves.
        /// </summary>
        Aldatix.Negocio.EColeccion<ECargo> mColeccion = null;
        ECarrera carrera = null;
        /// <summary>
        /// The director, president and secretary entries found in mColeccion; null means the role
        /// is empty and its labels show dots, and the Agregar/Cambiar handlers then create a new
        /// entry instead of editing one.
        /// </summary>
        ECargo cargoDC = null;
        ECargo cargoPresCD = null;
        ECargo cargoSC = null;
        /// <summary>
        /// Commissioner entries with the president taken out, kept in the same order as the lbCD
        /// items so btQuitarCD can map a selected list index straight to an entry.
        /// </summary>
        Aldatix.Negocio.EColeccion<ECargo> cargoColCD = null;
        /// <summary>
        /// Set only at the end of Cargar(ESinClaveBase); calling Cargar(EColeccion&lt;ECargo&gt;)
        /// directly leaves it unchanged.
        /// </summary>
        Boolean estaCargado = false;

        public FOficialesCarrera()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent creates the labels before
        /// Cargar writes to them.
        /// </summary>
        public FOficialesCarrera(ESinClaveBase esb):this()
        {
            Cargar(esb);
        }
        #region IControlF Members

        /// <summary>
        /// Throws ArgumentNullException on null and InvalidCastException when the object is not an
        /// ECarrera; otherwise it binds to the race's officials collection and fills the form.
        /// </summary>
        public void Cargar(ESinClaveBase obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("Oficiales Carrera");
            }
            carrera = obj as ECarrera;
            if (carrera == null)
            {
                throw new InvalidCastException("La entidad de este formulario debe ser de tipo ECarrera.");
            }
            mColeccion = carrera.OficialesCarrera;
            Cargar(mColeccion);
            estaCargado = true;
        }

        public Boolean EstaCargado()
        {
            return estaCargado;
        }

        /// <summary>
        /// Rereads carrera.OficialesCarrera and rebuilds all cached entries and displayed text;
        /// does nothing if no race was ever loaded.
        /// </summary>
        public void Cargar()
        {
            if (carrera != null)
            {
                Cargar(carrera);
            }
        }

        #endregion

        private void FOficialesCarrera_Load(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// Fills the form from a collection of cargos without touching carrera or mColeccion, so
        /// the edit handlers still work on whatever mColeccion holds; throws ArgumentNullException
        /// on null.
        /// </summary>
        public void Cargar(EColeccion<ECargo> c)
        {
            if (c == null)
            {
                throw new ArgumentNullException("Oficiales Carrera");
            }
            lblTitulo.Text = c.Titulo;
            // The director and secretary lookups pass false and only the commissioner president
            // lookup passes true, which tells president and plain commissioner entries apart when
            // they share the CDeportivo type.
            cargoDC = ECargo.GetCargo(TipoCargoOficial.DCarrera,c, false);
            cargoSC = ECargo.GetCargo(TipoCargoOficial.SCarrera, c, false);
            cargoPresCD = ECargo.GetCargo(TipoCargoOficial.CDeportivo, c, true);
            // Returns every CDeportivo entry, including the president, who is taken out by the
            // loop below.
            cargoColCD = ECargo.GetCollectionCargo(TipoCargoOficial.CDeportivo, c);
            if (cargoDC != null)
            {
                // The licence text joins the licence code and number with a dash, so code "A" with
                // number 12 shows as "A-12"; the same format is used in every handler.
                lblDirCarreraTxt.Text = cargoDC.Oficial.Nombre + " " + cargoDC.Oficial.Apellidos;
                lblLicDirCarreraTxt.Text = cargoDC.Licencia.Licencia.Codigo + "-" + cargoDC.Licencia.Numero;
            }
            else
            {
                lblDirCarreraTxt.Text = "..........";
                lblLicDirCarreraTxt.Text = "..........";
            }
            if (cargoSC != null)
            {
                lblSecCarreraTxt.Text = cargoSC.Oficial.Nombre + " " + cargoSC.Oficial.Apellidos;
                lblLicSecCarreraTxt.Text = cargoSC.Licencia.Licencia.Codigo + "-" + cargoSC.Licencia.Numero;
            }
            else
            {
                lblSecCarreraTxt.Text = "..........";
                lblLicSecCarreraTxt.Text = "..........";
            }
            if (cargoPresCD != null)
            {
                lblPresComDepTxt.Text = cargoPresCD.Oficial.Nombre + " " + cargoPresCD.Oficial.Apellidos;
                lblLicPresComDepTxt.Text = cargoPresCD.Licencia.Licencia.Codigo + "-" + cargoPresCD.Licencia.Numero;
            }
            else
            {
                lblPresComDepTxt.Text = "..........";
                lblLicPresComDepTxt.Text = "..........";
            }
            // Cleared first so that reloading does not append a second copy of the commissioners.
            lbCD.Items.Clear();
            // Holds the president entry met in the loop; it is removed only after the loop so the
            // collection is not changed while foreach is enumerating it.
            ECargo cEliminar= null;
            foreach (ECargo cargoCD in cargoColCD)
            {
                if (!cargoCD.EsPresidenteCD)
                {
                    lbCD.Items.Add(cargoCD.Oficial.Nombre + " " + cargoCD.Oficial.Apellidos +
                    " <-->  Licencia:" + cargoCD.Licencia.Licencia.Codigo + "-" + cargoCD.Licencia.Numero);
                }
                else
                {
                    cEliminar = cargoCD;
                }
                    
            }
            // After this removal cargoColCD and lbCD.Items hold the same commissioners in the same
            // order, which btQuitarCD depends on.
            if (cEliminar != null)
                cargoColCD.Remove(cEliminar);
            
        }

        //Metodo que filtra la coleccion de oficiales y eliminará aquellos que ya 
        //pertenecen a cargos en la carrera y además elimina aquellos que no están
        //habilitados para ejercer el cargo
        private EColeccion<EOficial> FiltrarColeccion(TipoCargoOficial tco){
            // Candidates are all officials, minus those already holding any role in this race,
            // minus those for whom PuedeEjercer rejects the given role type.
            EColeccion<EOficial> colOficiales = EOficial.GetCollection();
            EColeccion<EOficial> colResultado = new EColeccion<EOficial>();
            EColeccion<EOficial> cargosExistentes = carrera.ExtraerOficiales();
           
            foreach (EOficial oficial in colOficiales)
            {
                if (!cargosExistentes.Contains(oficial) && oficial.PuedeEjercer(tco))
                { colResultado.Add(oficial); }
            }
            // Chooses the Nif, Nombre and Apellidos columns for the selection dialog to show.
            colResultado.ColumnaMostrar("Nif");
            colResultado.ColumnaMostrar("Nombre");
            colResultado.ColumnaMostrar("Apellidos");

            return colResultado;
        }
        //Método que crea un fdialogo y devuele el oficial seleccionado
        private EOficial ExtraerOficial(Aldatix.Negocio.EColeccion<EOficial> colOf)
        {
            // Shows the dialog modally; any result other than OK returns null, and so does a
            // chosen item that is not an EOficial because of the as cast.
            FDialogo dialogo = new FDialogo(colOf);
            DialogResult dr = dialogo.ShowDialog();
            if (dr == DialogResult.OK)
                return dialogo.ExtraerEleccion() as EOficial;
            return null;
        }

        /// <summary>
        /// The first assignment creates the entry with AddNew and sets its role type; later ones
        /// reuse that entry and only replace its official and licence, so the collection never gets
        /// a second director entry from this button.
        /// </summary>
        private void btCambDC_Click(object sender, EventArgs e)
        {
            EColeccion<EOficial> colOf = FiltrarColeccion(TipoCargoOficial.DCarrera);
            EOficial oficialDC = ExtraerOficial(colOf);
            //Retorna null si se canceló
            if (oficialDC != null)
            {
                try
                {
                    if (cargoDC == null)
                    { 
                        cargoDC = mColeccion.AddNew();
                        cargoDC.Cargo = TipoCargoOficial.DCarrera;
                    }
                    cargoDC.Oficial = oficialDC;
                    // The licence is looked up from the chosen official for the entry's role type,
                    // so it always matches the role being filled.
                    cargoDC.Licencia = oficialDC.Licencia(cargoDC.Cargo);
                    lblDirCarreraTxt.Text = cargoDC.Oficial.Nombre + " " + cargoDC.Oficial.Apellidos;
                    lblLicDirCarreraTxt.Text = cargoDC.Licencia.Licencia.Codigo + "-" + cargoDC.Licencia.Numero;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Removes the director entry only after a Yes answer; clearing cargoDC makes the next
        /// Agregar/Cambiar create a fresh entry instead of editing the removed one.
        /// </summary>
        private void btQuitarDC_Click(object sender, EventArgs e)
        {
            if (cargoDC != null)
            {
                DialogResult dr = MessageBox.Show("¿Está seguro de quitar " + cargoDC.Oficial.Nombre + " "
                    + cargoDC.Oficial.Apellidos + " del cargo Director de Carrera?", "INFO"
                                                 , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                { 
                    try
                    {
                        mColeccion.Remove(cargoDC);
                        cargoDC = null;
                        lblDirCarreraTxt.Text = "..........";
                        lblLicDirCarreraTxt.Text = "..........";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

        }

        /// <summary>
        /// Same flow as the director button, applied to the secretary entry and the SCarrera role
        /// type.
        /// </summary>
        private void btCambioSC_Click(object sender, EventArgs e)
        {
            EColeccion<EOficial> colOf = FiltrarColeccion(TipoCargoOficial.SCarrera);
            EOficial oficialSC = ExtraerOficial(colOf);
            //Retorna null si se canceló
            if (oficialSC != null)
            {
                try
                {
                    if (cargoSC == null)
                    {
                        cargoSC = mColeccion.AddNew();
                        cargoSC.Cargo = TipoCargoOficial.SCarrera;
                    }
                    cargoSC.Oficial = oficialSC;
                    cargoSC.Licencia = oficialSC.Licencia(cargoSC.Cargo);
                    lblSecCarreraTxt.Text = cargoSC.Oficial.Nombre + " " + cargoSC.Oficial.Apellidos;
                    lblLicSecCarreraTxt.Text = cargoSC.Licencia.Licencia.Codigo + "-" + cargoSC.Licencia.Numero;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Same confirm-and-remove flow as the director, for the secretary entry.
        /// </summary>
        private void btQuitarSC_Click(object sender, EventArgs e)
        {
            if (cargoSC != null)
            {
                DialogResult dr = MessageBox.Show("¿Está seguro de quitar " + cargoSC.Oficial.Nombre + " "
                    + cargoSC.Oficial.Apellidos + " del cargo Secretario de Carrera?", "INFO"
                                                 , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    try
                    {
                        mColeccion.Remove(cargoSC);
                        cargoSC = null;
                        lblSecCarreraTxt.Text = "..........";
                        lblLicSecCarreraTxt.Text = "..........";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

        }

        /// <summary>
        /// Same flow as the director button, but a new entry is also marked EsPresidenteCD, the
        /// flag Cargar uses to keep the president out of the commissioner list.
        /// </summary>
        private void btCambiarPCD_Click(object sender, EventArgs e)
        {
            EColeccion<EOficial> colOf = FiltrarColeccion(TipoCargoOficial.CDeportivo);
            EOficial oficialPresCD = ExtraerOficial(colOf);
            //Retorna null si se canceló
            if (oficialPresCD != null)
            {
                try
                {
                    if (cargoPresCD == null)
                    {
                        cargoPresCD = mColeccion.AddNew();
                        cargoPresCD.Cargo = TipoCargoOficial.CDeportivo;
                        cargoPresCD.EsPresidenteCD = true; 
                    }
                    cargoPresCD.Oficial = oficialPresCD;
                    cargoPresCD.Licencia = oficialPresCD.Licencia(cargoPresCD.Cargo);
                    lblPresComDepTxt.Text = cargoPresCD.Oficial.Nombre + " " + cargoPresCD.Oficial.Apellidos;
                    lblLicPresComDepTxt.Text = cargoPresCD.Licencia.Licencia.Codigo + "-" + cargoPresCD.Licencia.Numero;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Same confirm-and-remove flow, for the president entry; cargoColCD is not touched because
        /// the president was never kept in it.
        /// </summary>
        private void btQuitarPCD_Click(object sender, EventArgs e)
        {
            if (cargoPresCD != null)
            {
                DialogResult dr = MessageBox.Show("¿Está seguro de quitar " + cargoPresCD.Oficial.Nombre + " "
                    + cargoPresCD.Oficial.Apellidos + " del cargo Presidente de Comisarios Deportivos?", "INFO"
                                                 , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    try
                    {
                        mColeccion.Remove(cargoPresCD);
                        cargoPresCD = null;
                        lblPresComDepTxt.Text = "..........";
                        lblLicPresComDepTxt.Text = "..........";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

        }

        /// <summary>
        /// Each pick adds a new commissioner entry, with no reuse; it goes into mColeccion, is
        /// appended to cargoColCD and its text is appended to lbCD, which keeps indices aligned
        /// between the list and the collection.
        /// </summary>
        private void btAgregarCD_Click(object sender, EventArgs e)
        {
            EColeccion<EOficial> colOf = FiltrarColeccion(TipoCargoOficial.CDeportivo);
            EOficial oficialCD = ExtraerOficial(colOf);
            //Retorna null si se canceló
            if (oficialCD != null)
            {
                ECargo cargoCDActual = mColeccion.AddNew();
                cargoCDActual.Cargo = TipoCargoOficial.CDeportivo;
                cargoCDActual.Oficial = oficialCD;
                cargoCDActual.Licencia = oficialCD.Licencia(TipoCargoOficial.CDeportivo);
                try
                {
                    cargoColCD.Add(cargoCDActual);
                    lbCD.Items.Add(cargoCDActual.Oficial.Nombre + " " + cargoCDActual.Oficial.Apellidos +
                    " <-->  Licencia:" + cargoCDActual.Licencia.Licencia.Codigo + "-" + cargoCDActual.Licencia.Numero);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The selected list index picks the entry in cargoColCD; for example, with three
        /// commissioners listed and the second one selected, index 1 selects cargoColCD[1].
        /// </summary>
        private void btQuitarCD_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so either an empty collection or no
            // selection leads to the warning below.
            if (cargoColCD.Count > 0 && lbCD.SelectedIndex >= 0)
            {
                ECargo cCD = cargoColCD[lbCD.SelectedIndex];
                DialogResult dr = MessageBox.Show("¿Está seguro de quitar " + cCD.Oficial.Nombre + " "
                    + cCD.Oficial.Apellidos + " del cargo Comisario Deportivo?", "INFO"
                                                 , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    try
                    {
                        cargoColCD.Remove(cCD);
                        mColeccion.Remove(cCD);
                        // The list item goes last, so SelectedIndex still points at the removed
                        // commissioner's line when it is read here.
                        lbCD.Items.RemoveAt(lbCD.SelectedIndex);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("Debe seleccionar un Comisario Deportivo para poder quitarlo." , "INFO"
                                                 , MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Saving is refused while the race itself is still new; when mColeccion is not marked
        /// dirty the click does nothing and shows no message.
        /// </summary>
        private void btGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                if (carrera.EsNuevo)
                {
                    MessageBox.Show("No se puede guardar por que la carrera no está almacenada aún.");
                    return;
                }
                if (mColeccion.EstaSucio)
                {
                    DialogResult dr = MessageBox.Show("¿Está seguro de quiere guardar los cambios realizados?", "Guardar Cargos",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {

                        // Saves the whole officials collection at once, covering every addition,
                        // change and removal made since loading; any exception is caught below and
                        // its message shown.
                        mColeccion.Guardar();
                        MessageBox.Show("Los cambios se han guardado correctamente.", "Guardar OK",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                       
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

    }
}
