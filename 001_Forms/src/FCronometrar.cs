/*
 * Shows one authorized race entrant at a time (pilot, vehicle, optional co-pilot and bib number)
 * and embeds a timing sub-form in the pCrono panel to edit that entrant's time. Cargar(object)
 * takes an ECronometrable, loads its race's entrant collection, and then the parameterless Cargar
 * binds the entrant at mIndiceInscrito and hands the matching timing record to the embedded form.
 * The four navigation buttons move mIndiceInscrito across entries whose Estado is Autorizado and
 * call Cargar again. Changes are saved through obj.Guardar from the apply button or when the form
 * closes, and only when obj reports unsaved changes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Negocio;
using Aldatix.Negocio;

namespace Forms
{
    public partial class FCronometrar : Form, IFichaEntidad
    {
        /// <summary>
        /// Timing target given to the constructor or to Cargar(object); its Carrera supplies the
        /// entrants and its Tipo decides which embedded form is used.
        /// </summary>
        private ECronometrable obj = null;

        /// <summary>
        /// Position in mColeccion of the entrant on screen; it starts at 0 and is moved by the
        /// navigation handlers and by Cargar when it skips entries that are not Autorizado.
        /// </summary>
        int mIndiceInscrito = 0;

        /// <summary>
        /// Race entrants; null until Cargar(object) has run, and every navigation handler indexes
        /// into it.
        /// </summary>
        private EColeccion<EPilotoCarrera> mColeccion = null;

        /// <summary>
        /// Set once the parameterless Cargar has bound an entrant, so Load does not reload when
        /// Cargar(object) was already called before the form was shown.
        /// </summary>
        private bool mEstaCargado = false;

        public FCronometrar(ECronometrable cronometrable)
        {
            InitializeComponent();

            // Only stores the target; the collection is loaded later, in Load.
            obj = cronometrable;
        }

        private void FCronometrar_Load(object sender, EventArgs e)
        {
            try
            {

                if (obj != null)
                {
                    // Detaching the Click handler makes the apply button do nothing for a closed
                    // race, and the tooltip tells the user why.
                    if (obj.Carrera.EstaCerrada)
                    {
                        btAplicar.Click -= btAplicar_Click;
                        toolTip.SetToolTip(btAplicar, "No se puede guardar. La carrera ya está cerrada.");
                    }
                }


                // When obj is null, Cargar(object) throws ArgumentNullException, and the catch
                // below shows its message instead of failing the Load.
                if (!mEstaCargado)
                {
                    Cargar(obj);
                }                

                toolTip.SetToolTip(btSiguiente, "Siguiente");
                toolTip.SetToolTip(btPrimero, "Primero");
                toolTip.SetToolTip(btAnterior, "Anterior");
                toolTip.SetToolTip(btUltimo, "Último");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                // Only prompts when there are unsaved changes; answering No keeps them pending, so
                // the closing handler asks again.
                if (obj.EstaSucio)
                {
                    DialogResult resultado = MessageBox.Show("¿Está seguro de que quiere aplicar los cambios realizados?", "Guardar Cambios", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (obj != null)
                    {
                        if (resultado == System.Windows.Forms.DialogResult.Yes)
                        {
                            obj.Guardar();
                            MessageBox.Show("Los cambios se ha guardado correctamente.", "Guardar OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed save is only reported; the form stays open with the unsaved changes.
                MessageBox.Show(ex.Message, "ERROR GUARDANDO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With no co-pilot, the co-pilot title is hidden and the vehicle block is moved by the gap
        /// between the two titles. Designer values: lblVehiculo Y=156, lblCopiloto Y=245, so
        /// diferenciaY = -89; lblVehiculo moves to (19,245) and lblMatricula goes from 135 to 224.
        /// A second call finds both titles at the same Y, so diferenciaY is 0 and nothing moves
        /// again.
        /// </summary>
        private void MostrarCopiloto(bool necesitaCopiloto, ECopiloto copiloto)
        {
            lblApellidosCopiloto.Visible = necesitaCopiloto;
            lblDNICopiloto.Visible = necesitaCopiloto;
            lblNombreCopiloto.Visible = necesitaCopiloto;

            pbFotoCopiloto.Visible = necesitaCopiloto;

            if (necesitaCopiloto)
            {
                // Cargar cleared bindCopiloto just before, so it holds only this entrant's
                // co-pilot.
                bindCopiloto.Add(copiloto);
            }
            else
            {
                lblCopiloto.Visible = false;
                int diferenciaY = (lblVehiculo.Location.Y - lblCopiloto.Location.Y);
                lblVehiculo.Location = lblCopiloto.Location;
                lblMatricula.Location = new System.Drawing.Point(lblMatricula.Location.X, lblMatricula.Location.Y - diferenciaY);
                lblMarca.Location = new System.Drawing.Point(lblMarca.Location.X, lblMarca.Location.Y - diferenciaY);
                lblModelo.Location = new System.Drawing.Point(lblModelo.Location.X, lblModelo.Location.Y - diferenciaY);

            }
        }

        /// <summary>
        /// Embedded timing form, kept across entrants and replaced only when obj.Tipo needs a form
        /// of another type.
        /// </summary>
        Form f = null;


        private void ColocarEnPanel(Form f)
        {
            // Clearing first leaves the panel holding just one embedded form.
            pCrono.Controls.Clear();
            f.FormBorderStyle = FormBorderStyle.None;
            f.Anchor = ((AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // A Form can only be added to another control's Controls collection once TopLevel is
            // false; WinForms throws otherwise.
            f.TopLevel = false;
            pCrono.Controls.Add(f);
            f.Parent = pCrono;

            f.Dock = DockStyle.Fill;

        }

        private void btPrimero_Click(object sender, EventArgs e)
        {
            if (mIndiceInscrito == 0)
            {
                MessageBox.Show("Ya se ha alcanzado el primero.", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Keeps the starting index so that landing on the same entry again is reported as
                // already first.
                int indice = mIndiceInscrito;
                mIndiceInscrito = 0;

                // Scans forward from 0 to the first authorized entry. With Estados [Pendiente,
                // Autorizado, Autorizado] and current index 2, it stops at 1, which differs from
                // 2, so entry 1 is loaded.
                while (mIndiceInscrito < mColeccion.Count && mColeccion[mIndiceInscrito].Estado != TipoEstado.Autorizado)
                {
                    mIndiceInscrito++;
                }

                if (mIndiceInscrito == indice)
                {
                    MessageBox.Show("Ya se ha alcanzado el primero.", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (mIndiceInscrito < mColeccion.Count)
                {
                    Cargar();
                }
                else
                {
                    // Reached when no entry is authorized; mIndiceInscrito is then left equal to
                    // Count.
                    MessageBox.Show("No se encuentra el primero.", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void btAnterior_Click(object sender, EventArgs e)
        {
            // HayAutorizadosAtras ensures that the backward scan below stops on an authorized
            // entry before it goes below 0.
            if (mIndiceInscrito > 0 && HayAutorizadosAtras())
            {
                mIndiceInscrito--;

                while (mIndiceInscrito < mColeccion.Count && mColeccion[mIndiceInscrito].Estado != TipoEstado.Autorizado)
                {
                    mIndiceInscrito--;
                }

                if (mIndiceInscrito < mColeccion.Count)
                {
                    Cargar();
                }
            }
            else
            {
                MessageBox.Show("Ya se ha alcanzado el primero.", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private bool HayAutorizadosAtras()
        {
            // Checks only the entries before the current one, from nearest to farthest.
            for (int i = mIndiceInscrito - 1; i >= 0; i--)
            {
                if (mColeccion[i].Estado == TipoEstado.Autorizado)
                {
                    return true;
                }
            }
            return false;
        }

        private void btSiguiente_Click(object sender, EventArgs e)
        {
            if (mColeccion != null)
            {
                // With Count 5 and index 4, 5 < 5 is false, so the message is shown; with index 2
                // and no authorized entry at 3 or 4, HayAutorizadosAdelante is false and the same
                // message is shown.
                if (!(mIndiceInscrito + 1 < mColeccion.Count) || !HayAutorizadosAdelante())
                {
                    MessageBox.Show("Ya se ha alcanzado el último.", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    mIndiceInscrito++;
                    // HayAutorizadosAdelante guarantees that this stops on an authorized entry
                    // before Count.
                    while (mIndiceInscrito < mColeccion.Count && mColeccion[mIndiceInscrito].Estado != TipoEstado.Autorizado)
                    {
                        mIndiceInscrito++;
                    }
                    if (mIndiceInscrito < mColeccion.Count)
                    {
                        Cargar();
                    }
                }
            }
            else
            {
                // mColeccion is null only before Cargar(object) has run; this handler does not
                // catch the exception.
                throw new InvalidOperationException("La colección está vacía.");
            }
        }

        private bool HayAutorizadosAdelante()
        {
            for (int i = mIndiceInscrito + 1; i < mColeccion.Count; i++)
            {
                if (mColeccion[i].Estado == TipoEstado.Autorizado)
                {
                    return true;
                }
            }
            return false;
        }

        private void btUltimo_Click(object sender, EventArgs e)
        {
            if (mIndiceInscrito == (mColeccion.Count - 1))
            {
                MessageBox.Show("Ya se ha alcanzado el último.", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                int indice = mIndiceInscrito;
                mIndiceInscrito = mColeccion.Count - 1;

                // Scans back from the last entry to the last authorized one. With Estados
                // [Autorizado, Autorizado, Pendiente, Pendiente] and current 0, it stops at 1 and
                // loads it; if current is already 1, it matches indice and the user is told it is
                // already last.
                while (mIndiceInscrito >= 0 && mColeccion.Count > mIndiceInscrito && mColeccion[mIndiceInscrito].Estado != TipoEstado.Autorizado)
                {
                    mIndiceInscrito--;
                }

                if (mIndiceInscrito == indice)
                {
                    MessageBox.Show("Ya se ha alcanzado el último.", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (mIndiceInscrito >= 0 && mIndiceInscrito < mColeccion.Count)
                {
                    Cargar();
                }
                else
                {
                    // Reached when no entry is authorized; the index is then -1.
                    MessageBox.Show("No se encuentra el último.", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void Cargar()
        {
            // All four binding sources are emptied first, so each holds only the current entrant's
            // objects after the Adds below.
            bindCopiloto.Clear();
            bindPiloto.Clear();
            bindVehiculo.Clear();
            bindPilotoCarrera.Clear();


            if (mIndiceInscrito >= 0 && mIndiceInscrito < mColeccion.Count)
            {
                EPilotoCarrera pilotoCarrera = mColeccion[mIndiceInscrito];

                // A non-authorized entry is skipped by moving forward and recursing; past the end,
                // the else branch reports that there are no entrants. One recursion level is added
                // for each consecutive skipped entry.
                if (pilotoCarrera.Estado != TipoEstado.Autorizado)
                {
                    mIndiceInscrito++;
                    Cargar();
                    return;
                }

                bindPiloto.Add(pilotoCarrera.Piloto);
                bindVehiculo.Add(pilotoCarrera.Vehiculo);
                MostrarCopiloto(obj.Carrera.NecesitaCopiloto(), pilotoCarrera.Copiloto);
                // The title shows the timing target's text, not the entrant's.
                lblTitulo.Text = obj.ToString();

                bindPilotoCarrera.Add(pilotoCarrera);

                // Stays null for any type that is not Sector, Tramo or Manga, and the embedded
                // form then receives null.
                ESinClaveBase tiempo = null;

                // Sector timing edits a sector time. Tramo and Manga edit a classification.
                // For any other type, tiempo stays null and the existing embedded form is kept.
                if (obj.Tipo == TipoCronometrable.Sector)
                {
                    tiempo = obj.GetTiempoSector(pilotoCarrera);
                    if (f as FCronoSector == null)
                    {
                        f = new FCronoSector();
                    }

                }
                else if (obj.Tipo == TipoCronometrable.Tramo || obj.Tipo == TipoCronometrable.Manga)
                {
                    tiempo = obj.GetClasificacion(pilotoCarrera);
                    if (f as FCronoClasificacion == null)
                    {
                        f = new FCronoClasificacion();
                    }
                }

                // If f is still null here (first load with another type), ff is null and nothing
                // is embedded.
                IFichaEntidad ff = f as IFichaEntidad;

                if (ff != null)
                {
                    ff.Cargar(tiempo);
                    // The form gets the new record on every load, but it is placed in the panel
                    // and shown only while the panel is empty.
                    if (pCrono.Controls.Count == 0)
                    {
                        
                        ColocarEnPanel(f);
                        f.Show();
                    }
                }

                mEstaCargado = true;

            }
            else
            {
                MessageBox.Show("No hay inscritos en esta carrera.", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public void Cargar(object entidad)
        {
            if (entidad == null)
            {
                throw new ArgumentNullException("La entidad no puede estar vacía.");
            }

            // A wrong type gives null from the cast, which is then raised as InvalidCastException.
            obj = entidad as ECronometrable;

            if (obj == null)
            {
                throw new InvalidCastException("La entidad debe ser de tipo ECronometrable.");
            }

            try
            {
                mColeccion = obj.Carrera.PilotosCarrera;
                // Bib order ascending is requested before loading, so stepping through the index
                // moves through entrants by Dorsal.
                mColeccion.ApplySort("Dorsal", System.ComponentModel.ListSortDirection.Ascending);
                mColeccion.Cargar();
            }
            catch (Exception ex)
            {
                // Only the original message text is kept; the original exception is not attached.
                throw new Exception("Error en la colección de inscritos, no se ha podido cargar. Mensaje original: " + ex.Message);
            }

            if (mColeccion == null)
            {
                throw new Exception("Error en la colección de inscritos, la colección no se ha cargado.");
            }
            else
            {
                // mIndiceInscrito starts at 0, so a non-empty collection goes to Cargar, which
                // itself skips to the first authorized entry. The "no authorized" message shows
                // only when the index is already out of range with entries present, for example
                // left at Count by an earlier search.
                if (mIndiceInscrito >= 0 && mIndiceInscrito < mColeccion.Count)
                {
                    Cargar();
                }
                else
                {
                    if (mColeccion.Count == 0)
                    {
                        MessageBox.Show("No hay inscritos en esta carrera.", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("No hay inscritos autorizados en esta carrera.", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        public void CrearNuevo()
        {
            // Creating an entity is not supported on this form, and callers get an exception.
            throw new Exception("El método crear nuevo no se aplica a este formulario.");
        }

        private void btSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FCronometrar_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Unsaved changes on a closed race are discarded without asking, matching the
                // disabled apply button.
                if (obj.EstaSucio&&!obj.Carrera.EstaCerrada)
                {
                    DialogResult resultado = MessageBox.Show("¿Está seguro de que quiere aplicar los cambios realizados?", "Guardar Cambios", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (obj != null)
                    {
                        if (resultado == System.Windows.Forms.DialogResult.Yes)
                        {
                            obj.Guardar();
                            MessageBox.Show("Los cambios se ha guardado correctamente.", "Guardar OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR GUARDANDO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A failed save cancels the close, so the user can retry instead of losing the
                // changes.
                e.Cancel = true;
            }
        }

    }
}
