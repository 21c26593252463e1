/*
 * Starts the desktop application by building the database connection string and image folder from
 * saved settings, setting the shared static factories, user list and current season, then running
 * the access form. Startup runs in a loop that repeats until one pass finishes without an
 * exception. On failure the error is shown and, if the stack trace names the image or database
 * code, the user can pick a new folder or database file or fall back to default settings. The
 * settings are saved after every pass, so the next attempt uses whatever was chosen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Aldatix.Dal;
using Negocio;
using Aldatix.Negocio;

namespace Forms
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal de la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Starting false makes the loop run at least once; only a pass that reaches the end of
            // the try block leaves it true.
            bool exito = false;
            while (!exito) {
                #region try
                // Each pass assumes success up front; only the two catch blocks set it back to
                // false.
                exito = true;
                try
                {
                    #region Parte Motor SQL Access


                    // "Source=" is 7 characters long, so i + 7 is where the database path starts
                    // inside the connection string.
                    string cadenaConexion = Properties.Settings.Default.RutaConexion;
                    // If "Source=" is absent, IndexOf returns -1, so the Substring calls below
                    // start at index 6.
                    int i = cadenaConexion.IndexOf("Source=");
                    string conexion = "";
                    // Only the exact default relative path is made absolute. For example,
                    // "...Source=\AutomovilismoB.mdb" becomes "...Source=" + StartupPath +
                    // "\AutomovilismoB.mdb". Replace swaps every occurrence of that tail text, not
                    // just the last one.
                    if (cadenaConexion.Substring(i + 7).Equals(@"\AutomovilismoB.mdb"))
                    {
                        conexion = cadenaConexion.Replace(cadenaConexion.Substring(i + 7), Application.StartupPath + @"\AutomovilismoB.mdb");
                    }
                    else
                    {
                        conexion = cadenaConexion;
                    }
                    // Failures raised inside FabrDBase code are recognized later by the text
                    // "FabrDBase" in the stack trace.
                    FabrDBase.Actual = FabrDBase.CrearFabrD(conexion);
                    // The default images setting "\imgs" is appended to StartupPath; a folder picked
                    // below is stored as an absolute path and used unchanged.
                    string rutaImagenes = Properties.Settings.Default.RutaImagenes;
                    CentroImagenesE.Actual = new CentroImagenesE(rutaImagenes.Equals(@"\imgs") ? Application.StartupPath + rutaImagenes : rutaImagenes);
                    FabrFBase.Actual = new FabrFAutomovilismo();
                    // The user collection is loaded here and handed to FAcceso, after the database
                    // and form factories have been set.
                    EColeccion<EUsuario> usuarios = EUsuario.GetCollection(true);
                    #endregion

                    #region Temporada
                    // Set before Application.Run, so the current season is already in place when
                    // the first form is shown.
                    ETemporada.Actual = ETemporada.GetTemporadaActual();
                    #endregion


                    // Run blocks until the form closes. Returning normally leaves exito true and
                    // ends the loop.
                    Application.Run(new FAcceso(usuarios));
                }
                catch (System.IO.DirectoryNotFoundException ex)
                {
                    // This catch must come before the general Exception catch, because C# rejects
                    // a more specific catch placed after a broader one.
                    exito = false;
                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    #region DirectoryNotFoundException
                    // The cause is chosen by searching the stack trace text, and "Centro" is
                    // checked first. If neither name appears, only the message is shown and the
                    // loop retries with the settings unchanged.
                    if (ex.StackTrace.Contains("Centro"))
                    {
                        DialogResult res = MessageBox.Show("El error se produjo por no encontrar la ruta donde se guardan las imágenes.\n¿Quiere seleccionar una ruta válida?:\n(Si selecciona NO se aplicará la ruta por defecto)", "Cambio de directorio", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (res == DialogResult.Yes)
                        {
                            FolderBrowserDialog dg = new FolderBrowserDialog();
                            if (dg.ShowDialog() == DialogResult.OK)
                            {
                                
                                // An absolute folder is never equal to "\imgs", so on the next
                                // pass it is passed to CentroImagenesE unchanged.
                                Properties.Settings.Default.RutaImagenes = dg.SelectedPath;
                                MessageBox.Show("Se ha cambiado la ruta correctamente.", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("Se aplicará la ruta por defecto.", "Cambio de directorio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Reset restores every setting to its default, including the
                                // connection string, not only the image folder.
                                Properties.Settings.Default.Reset();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Se aplicará la ruta por defecto.", "Cambio de directorio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Properties.Settings.Default.Reset();
                        }
                    }
                    else if (ex.StackTrace.Contains("FabrDBase"))
                    {
                        DialogResult res = MessageBox.Show("El error se produjo por no encontrar la ruta de la base de datos.\n¿Quiere seleccionar una ruta válida?:\n(Si selecciona NO se aplicará la ruta por defecto)", "Cambio de directorio", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (res == DialogResult.Yes)
                        {
                            OpenFileDialog dg = new OpenFileDialog();
                            if (dg.ShowDialog() == DialogResult.OK)
                            {
                                string cadenaConexion = Properties.Settings.Default.RutaConexion;
                                // Everything after "Source=" is replaced by the chosen file's full
                                // path. A full path never equals the relative default, so the next
                                // pass uses it as is.
                                int i = cadenaConexion.IndexOf("Source=");
                                //Reemplazar desde el protocolo de la cadena + 7 de la cadena por la ruta

                                Properties.Settings.Default.RutaConexion = cadenaConexion.Replace(cadenaConexion.Substring(i + 7), dg.FileName);
                                MessageBox.Show("Se ha cambiado la ruta.", "Cambio Directorio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("Se aplicará la ruta por defecto.", "Cambio de directorio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Properties.Settings.Default.Reset();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Se aplicará la ruta por defecto.", "Cambio de directorio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Properties.Settings.Default.Reset();
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    #region Exception
                    // Unlike the directory handler, this one has no image-folder branch. Any error
                    // not traced to FabrDBase just shows its message and retries with the same
                    // settings.
                    if (ex.StackTrace.Contains("FabrDBase"))
                    {
                        DialogResult res = MessageBox.Show("El error se produjo por no encontrar la ruta de la base de datos.\n¿Quiere seleccionar una ruta válida?:\n(Si selecciona NO se aplicará la ruta por defecto)", "Cambio de directorio", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (res == DialogResult.Yes)
                        {
                            OpenFileDialog dg = new OpenFileDialog();
                            if (dg.ShowDialog() == DialogResult.OK)
                            {
                                string cadenaConexion = Properties.Settings.Default.RutaConexion;
                                int i = cadenaConexion.IndexOf("Source=");
                                //Reemplazar desde el protocolo de la cadena + 7 de la cadena por la ruta

                                Properties.Settings.Default.RutaConexion = cadenaConexion.Replace(cadenaConexion.Substring(i + 7), dg.FileName);
                                MessageBox.Show("Se ha cambiado la ruta.", "Cambio Directorio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("Se aplicará la ruta por defecto.", "Cambio de directorio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Properties.Settings.Default.Reset();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Se aplicará la ruta por defecto.", "Cambio de directorio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Properties.Settings.Default.Reset();
                        }
                    }
                    // The flag is cleared after the dialogs here, but as in the other catch the
                    // loop runs again either way.
                    exito = false;
                    #endregion
                }
                finally
                {
                    // Settings are saved on every pass, success or failure, so a chosen or reset
                    // path is both used by the next retry and kept for the next launch. Each value is
                    // assigned again first: Mono writes a setting not assigned in this run as empty.
                    foreach (System.Configuration.SettingsPropertyValue valor in Properties.Settings.Default.PropertyValues)
                        valor.PropertyValue = valor.PropertyValue;
                    // Save also runs after the successful final pass, which writes back the
                    // settings used for that launch.
                    Properties.Settings.Default.Save();
                }
                #endregion
            }
        }
    }
}
