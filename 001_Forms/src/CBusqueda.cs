/*
 * Filters a bound collection by one chosen property and hands the result to the parent form.
 * Setting Coleccion keeps the live collection, clones it as an untouched original carrying the
 * same filters, and fills the property combo. Picking a property swaps in a text box, date picker
 * or enum combo. Each edit in the active input calls AplicarFiltro, which adds one temporary
 * filter, reloads, removes it, and passes the collection to the parent when the parent implements
 * IFiltroBuscar. Clearing the text or pressing the reset button passes the original instead.
 * Coleccion must be set before any input event fires, since AplicarFiltro reads mColeccion
 * directly.
 */
namespace Forms
{
    using System;
    #region Using Directives
    using System.ComponentModel;
    using System.Windows.Forms;
    using Aldatix.Negocio;
    using Aldatix.Negocio.Colecciones;
    using Negocio;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    #endregion
    
    public partial class CBusqueda : UserControl
    {
        #region Atributos
        /// <summary>
        /// Copy of the collection given to Coleccion, holding the same filters; sent to the parent
        /// whenever the search is reset or the text is cleared.
        /// </summary>
        private IEColeccion mColeccionOrig = null;
        private IEColeccion mColeccion = null;
        /// <summary>
        /// Property descriptors read from the collection when it implements ITypedList; they fill
        /// the property combo.
        /// </summary>
        private PropertyDescriptorCollection pdcol = null;
        #endregion

        #region Constructores
        public CBusqueda()
        {
            InitializeComponent();
        }

        public CBusqueda(IEColeccion col):this()
        {
            Coleccion = col;
        }

        /// <summary>
        /// The date picker starts hidden; after that, which of the three inputs shows is decided by
        /// EstablecerControl.
        /// </summary>
        private void CBusqueda_Load(object sender, EventArgs e)
        {
            dtpFechaBuscar.Visible = false;
        }
        #endregion

        #region Eventos
        private void btReestablecer_Click(object sender, EventArgs e)
        {
            // Clearing a non-empty box fires TextChanged, which already sends the original; the
            // call below also covers the date and enum inputs.
            if (txtBusqueda.Visible)
                txtBusqueda.Text = "";
            IFiltroBuscar f = ParentForm as IFiltroBuscar;
            if (f != null)
                f.Aplicar(mColeccionOrig);
        }
        
        private void cbBuscarPor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EstablecerControl((PropertyDescriptor)cbBuscarPor.SelectedItem);
            // Emptying a hidden text box leaves no stale text, and the TextChanged it fires sends
            // the original collection to the parent.
            if (!txtBusqueda.Visible)
                txtBusqueda.Text = "";
        }

        /// <summary>
        /// Enums get the combo, placed where the text box sits and filled with value and
        /// description pairs. Any type whose full name contains DATETIME gets the date picker; this
        /// includes Nullable&lt;DateTime&gt;, whose name contains System.DateTime. Every other type
        /// gets the text box.
        /// </summary>
        private void EstablecerControl(PropertyDescriptor pd)
        {
            if (pd.PropertyType.IsEnum)
            {
                cbEnum.Location = txtBusqueda.Location;
                txtBusqueda.Visible = false;
                dtpFechaBuscar.Visible = false;
                cbEnum.Visible = true;
                EnumConvert conv = new EnumConvert();
                Collection<KeyValuePair<Enum, string>> colEnum = conv.GetCollectionDescription(pd.PropertyType);
                cbEnum.DataSource = colEnum;
                cbEnum.DisplayMember = "Value";    // mostrar la descripcion de los enum
                cbEnum.ValueMember = "Key";        // valor de la propiedad es el propio enum.
            }
            else
                if (pd.PropertyType.ToString().ToUpper().Contains("DATETIME")) // es una fecha
                {
                    // Uses the time format only when the displayed name mentions HORA but not
                    // FECHA, e.g. "Hora inicio" gives a time picker and "Fecha y hora" a date.
                    if (cbBuscarPor.Text.ToUpper().Contains("HORA") && !cbBuscarPor.Text.ToUpper().Contains("FECHA"))
                        dtpFechaBuscar.Format = DateTimePickerFormat.Time;      // es una hora
                    else
                        dtpFechaBuscar.Format = DateTimePickerFormat.Short;    // es una fecha
                    txtBusqueda.Visible = false;
                    dtpFechaBuscar.Visible = true;
                    dtpFechaBuscar.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    cbEnum.Visible = false;
                }
                else
                {
                    txtBusqueda.Visible = true;
                    dtpFechaBuscar.Visible = false;
                    cbEnum.Visible = false;
                }

        }

        private void AplicarFiltro()
        {
            // Counted first so the finally block can drop the filter if an exception came between
            // Add and Remove.
            int cantFiltros = mColeccion.Filtros.Count;
            try
            {
                PropertyDescriptor pd = (PropertyDescriptor)cbBuscarPor.SelectedItem;
                if (txtBusqueda.Visible)
                {
                    // Int32, Int64 and UInt16 all contain INT, but parsing is to Int32, so typing
                    // 3000000000 raises OverflowException, which the general catch shows. A
                    // nullable int has the type name Nullable`1 and falls through to the text
                    // match.
                    if (pd.PropertyType.Name.ToUpper().Contains("INT"))
                    {
                        int valor = Convert.ToInt32(txtBusqueda.Text);
                        mColeccion.Filtros.Add(pd, FiltroSimple.TipoOperador.Igual, valor);
                    }
                    else
                    if (pd.PropertyType.Name.ToUpper().Contains("DOUBLE"))
                    {
                        double valor = Convert.ToDouble(txtBusqueda.Text);
                        // Matches from the typed value upward, e.g. 7.5 keeps items at 7.5 or
                        // more; parsing follows the current culture's decimal separator.
                        mColeccion.Filtros.Add(pd, FiltroSimple.TipoOperador.MayorIgual, valor);
                    }
                    else
                    {
                        string valor = txtBusqueda.Text;
                        mColeccion.Filtros.Add(pd, FiltroSimple.TipoOperador.Como, valor);
                    }
                }
                else if (dtpFechaBuscar.Visible)
                {
                    // A date is compared from midnight of that day; with the time format the hour
                    // picked is kept.
                    DateTime valor = dtpFechaBuscar.Format == DateTimePickerFormat.Time ? dtpFechaBuscar.Value : dtpFechaBuscar.Value.Date;
                    mColeccion.Filtros.Add(pd, FiltroSimple.TipoOperador.MayorIgual, valor);
                }
                else
                {
                    // The enum itself, because ValueMember is Key in EstablecerControl.
                    object valor = cbEnum.SelectedValue;
                    mColeccion.Filtros.Add(pd, FiltroSimple.TipoOperador.Igual, valor);
                }
                mColeccion.Cargar();
                // Removed by property name right after loading, so the next search starts from the
                // same filter set the collection had.
                mColeccion.Filtros.Remove(pd.Name);
                IFiltroBuscar f = ParentForm as IFiltroBuscar;
                if (f != null)
                    f.Aplicar(mColeccion);
            }
            catch (FormatException ex)
            {
                // Non-numeric text for an int or double property ends here.
                MessageBox.Show(ex.Message, "ERROR FORMATO", MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR FORMATO", MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            finally
            {
                // The count only grows when Add succeeded and Remove was not reached; the last
                // filter is then the one this call added.
                if (mColeccion.Filtros.Count > cantFiltros)
                {
                    mColeccion.Filtros.RemoveAt(mColeccion.Filtros.Count - 1);

                }
            }
        }

        private void txtBusqueda_TextChanged(object sender, EventArgs e)
        {
            // An empty box restores the original collection rather than filtering with an empty
            // value.
            if (string.IsNullOrEmpty(txtBusqueda.Text))
            {
                IFiltroBuscar f = ParentForm as IFiltroBuscar;
                if (f != null)
                    f.Aplicar(mColeccionOrig);
            }
            else
                AplicarFiltro();

        }

        private void dtpFechaBuscar_ValueChanged(object sender, EventArgs e)
        {
            AplicarFiltro();
        }
        
        private void cbEnum_SelectionChangeCommitted(object sender, EventArgs e)
        {
            AplicarFiltro();
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Write-only; null is ignored and the previous collection stays in use.
        /// </summary>
        public IEColeccion Coleccion
        {
            set
            {
                if (value != null)
                {
                    mColeccion = value;
                    /// Hago una copia de la coleccion recibida.
                    mColeccionOrig = value.Clone() as IEColeccion;
                    ITypedList tipado = value as ITypedList;
                    // Si hay propiedades cambiando el nombre de columna, les modifico la descripcion, para el combobox.
                    if (tipado != null)
                    {
                        pdcol = tipado.GetItemProperties(null);
                        foreach(Object o in pdcol){
                            PropertyDescriptor p = (PropertyDescriptor)o;
                            mColeccionOrig.ColumnaMostrar(p);
                        }
                    }
                    
                    // paso los filtros a la coleccion original.
                    IFiltro[] filtro = new IFiltro[value.Filtros.Count];
                    // Filters present when the collection is assigned are copied into the
                    // original, so a reset keeps them.
                    value.Filtros.CopyTo(filtro, 0);
                    for (int i = 0; i < filtro.Length; i++)
                        mColeccionOrig.Filtros.Add(filtro[i]);

                    
                    cbBuscarPor.Items.Clear();
                    // Establezco en el ComboBox el nombre de columna nuevo de la propiedad si fue establecido.
                    foreach (Object o in pdcol)
                    {
                        PropertyDescriptor p = (PropertyDescriptor)o;
                        // With a title containing INSCRITOS, class-typed properties are left out
                        // of the combo; string is a class, so text columns disappear too.
                        if (mColeccion.Titulo != null && mColeccion.Titulo.ToUpper().Contains("INSCRITOS") && p.PropertyType.IsClass)
                            continue;
                        else
                            cbBuscarPor.Items.Add(p);
                    }
                    
                    cbBuscarPor.DisplayMember = "DisplayName";
                    // Selecting an index in code does not raise SelectionChangeCommitted, so
                    // EstablecerControl is called directly below.
                    if (cbBuscarPor.Items.Count > 0)
                        cbBuscarPor.SelectedIndex = 0;
                    // si hay algo en el combo buscar por, establezco la columna que corresponde para la búsqueda
                    if (cbBuscarPor.SelectedItem != null)
                        EstablecerControl((PropertyDescriptor)cbBuscarPor.SelectedItem);
                    
                }
            }
        }

        #endregion
    }
}
