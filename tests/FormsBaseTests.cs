/*
 * Each test gets a fresh database from BaseDatos.Nueva, the forms factory created by name, and no
 * logged-in user. It then drives real forms by reading their private control fields and clicking
 * their buttons. A Windows Forms timer started in the constructor looks for open message boxes,
 * clicks Yes (or else OK), and keeps their texts in mMensajes. Exceptions that reach
 * Application.ThreadException are kept there too, so Assert.Empty(mMensajes) means no box appeared
 * and no handler failed. Esperar pumps the message loop after each action so the timer, bindings
 * and posted work run before the asserts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Aldatix.Negocio;
using Forms;
using Negocio;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The shared screens of 001_Forms driven as a user would (controls set, buttons clicked) under Xvfb:
	/// login, the listing with its editor and tabs, the chooser, the search, and the utilities.
	/// </summary>
	public class FormsBaseTests : IDisposable
	{
		/// <summary>
		/// Holds the answered message-box texts and the exception texts from Fallo, in the order
		/// they happened; several tests compare this exact sequence.
		/// </summary>
		readonly List<string> mMensajes = new List<string>();
		/// <summary>
		/// The timer ticks on the UI thread only while messages are pumped, either by Esperar or
		/// inside a modal loop such as a message box's own.
		/// </summary>
		readonly System.Windows.Forms.Timer mContestador = new System.Windows.Forms.Timer { Interval = 100 };

		public FormsBaseTests()
		{
			BaseDatos.Nueva();
			// The `true` argument lets Activator call a non-public parameterless constructor of
			// the factory type found by name.
			FabrFBase.Actual = (FabrFBase)Activator.CreateInstance(typeof(FAcceso).Assembly.GetType("Forms.FabrFAutomovilismo"), true);
			// EUsuario.Actual is static and survives the previous test, so each test starts logged
			// out.
			EUsuario.Actual = null;
			// Message boxes are answered Yes (or OK) and their texts kept.
			mContestador.Tick += delegate
			{
				// ToList takes a snapshot because clicking a button closes the box and changes
				// OpenForms during the loop.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name.Contains("MessageBox")).ToList())
				{
					// The box's text is read from its private field before the click closes it.
					mMensajes.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
					// Confirmations are accepted through Yes; plain notices only have OK; a box
					// with neither makes First throw inside the tick.
					List<Button> bs = f.Controls.OfType<Button>().ToList();
					(bs.FirstOrDefault(b => b.Text == "Yes") ?? bs.First(b => b.Text == "OK")).PerformClick();
				}
			};
			mContestador.Start();
			// Exceptions escaping UI event handlers are routed here rather than to the default
			// dialog, so they land in mMensajes and fail the Empty asserts.
			Application.ThreadException += Fallo;
		}

		void Fallo(object s, ThreadExceptionEventArgs e)
		{
			mMensajes.Add(e.Exception.ToString());
		}

		public void Dispose()
		{
			// ToList is needed because disposing a form removes it from OpenForms; forms left open
			// would otherwise outlive the test.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				f.Dispose();
			mContestador.Dispose();
			Application.ThreadException -= Fallo;
		}

		/// <summary>
		/// Designer controls are private fields, found by exact name; `as` gives null when the
		/// value is not a T.
		/// </summary>
		static T C<T>(object f, string nombre) where T : class
		{
			return f.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) as T;
		}

		/// <summary>
		/// Searches the control tree depth-first in Controls order, checking each child before its
		/// descendants, and returns the first T found or null.
		/// </summary>
		static T Dentro<T>(Control c) where T : Control
		{
			foreach (Control x in c.Controls)
			{
				T t = x as T ?? Dentro<T>(x);
				if (t != null) return t;
			}
			return null;
		}

		/// <summary>
		/// Thirty rounds of DoEvents with 10 ms sleeps last at least 300 ms, which gives the 100 ms
		/// answering timer about three chances to tick.
		/// </summary>
		static void Esperar()
		{
			for (int i = 0; i < 30; i++) { Application.DoEvents(); Thread.Sleep(10); }
		}

		/// <summary>
		/// Setting Text alone does not reach the bound entity until validation; WriteValue pushes
		/// each binding's value to its source now.
		/// </summary>
		static void Escribir(Control c, string texto)
		{
			c.Text = texto;
			foreach (Binding b in c.DataBindings) b.WriteValue();
		}

		static EPiloto Piloto(string nif, string nombre)
		{
			EPiloto p = new EPiloto();
			p.Nif = nif;
			p.Nombre = nombre;
			p.Apellidos = "Prueba";
			p.Guardar();
			return p;
		}

		/// <summary>
		/// Saves one active user, admin with password clave1, which Entrar then logs in with.
		/// </summary>
		static EUsuario Usuario()
		{
			EUsuario u = new EUsuario();
			u.Nick = "admin";
			u.Contrasenha = "clave1";
			u.Nif = "1H";
			u.Nombre = "Ana";
			u.Apellidos = "Sol";
			u.Email = "a@b.es";
			u.Activo = true;
			u.Guardar();
			return u;
		}

		/// <summary>
		/// Fills FAcceso's fields and clicks accept, then pumps so that any resulting message box
		/// is answered and FPrincipal can show.
		/// </summary>
		static void Entrar(FAcceso fa, string nick, string clave)
		{
			C<TextBox>(fa, "txtNick").Text = nick;
			C<TextBox>(fa, "txtContrasenha").Text = clave;
			C<Button>(fa, "btAceptar").PerformClick();
			Esperar();
		}

		[Fact]
		public void Arranque_GuardaCadaAjusteConSuValor()
		{
			// A second database is made here because its path also names this test's settings
			// folder; it becomes the current one.
			string ruta = BaseDatos.Nueva();
			// The settings file goes to a folder of the test's own (Mono reads it when the settings are first used).
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", ruta + ".ajustes");
			// The forms assembly's Settings.Default is reached by name and used through the
			// ApplicationSettingsBase indexer.
			System.Configuration.ApplicationSettingsBase ajustes = (System.Configuration.ApplicationSettingsBase)typeof(FAcceso).Assembly.GetType("Forms.Properties.Settings").GetProperty("Default").GetValue(null);
			string conexion = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ruta;
			// Main starts on the test database and images folder rather than on whatever the
			// settings held.
			ajustes["RutaConexion"] = conexion;
			ajustes["RutaImagenes"] = Aldatix.Dal.CentroImagenesE.Actual.RutaCarpeta;
			// Main runs until its login window is closed, then saves the settings.
			using (System.Windows.Forms.Timer cierre = new System.Windows.Forms.Timer { Interval = 200 })
			{
				// Every 200 ms this closes any open FAcceso, which ends Main's message loop.
				cierre.Tick += delegate { foreach (FAcceso fa in Application.OpenForms.OfType<FAcceso>().ToList()) fa.Close(); };
				cierre.Start();
				// Main takes no arguments and runs its message loop on this thread, so Invoke
				// returns only after the login window closes.
				typeof(FAcceso).Assembly.EntryPoint.Invoke(null, null);
			}

			// Reload re-reads the saved file, so the asserts check what Main persisted rather than
			// the in-memory values.
			ajustes.Reload();
			Assert.Equal(conexion, ajustes["RutaConexion"]);
			// RutaManual was not set here; the asserted value is what Main left in the saved file.
			Assert.Equal(@"\Manual.pdf", ajustes["RutaManual"]);
			Assert.Empty(mMensajes);
		}

		[Fact]
		public void Acceso_PrimerUsuarioPorFUsuarioEsAdministrador()
		{
			// The fresh database has no users, so FAcceso shows the new-user button.
			EColeccion<EUsuario> usuarios = EUsuario.GetCollection(true);
			FAcceso fa = new FAcceso(usuarios);
			fa.Show();
			Button nuevo = C<Button>(fa, "btNuevoUsuario");
			Assert.True(nuevo.Visible);
			// This is queued before the click so that it runs once the click's FUsuario is open
			// and messages are pumped; Single requires exactly one FUsuario.
			fa.BeginInvoke((Action)delegate
			{
				Esperar();
				FUsuario fu = Application.OpenForms.OfType<FUsuario>().Single();
				foreach (var c in new[] { new[] { "txtNick", "admin" }, new[] { "txtNif", "1H" }, new[] { "txtNombre", "Ana" }, new[] { "txtApellidos", "Sol" }, new[] { "txtEmail", "a@b.es" } })
					Escribir(C<TextBox>(fu, c[0]), c[1]);
				C<TextBox>(fu, "txtContrasenha").Text = "clave1";
				C<Button>(fu, "btGuardar").PerformClick();
				Esperar();
				fu.Close();
			});
			nuevo.PerformClick();

			// Once a user exists, the new-user button is hidden.
			Assert.False(nuevo.Visible);
			// The first user created this way holds Administrador as its highest permission.
			Assert.Equal(TipoPermiso.Administrador, EUsuario.GetCollection(true).Cast<EUsuario>().Single().GetMayorPermiso().Tipo);
		}

		[Fact]
		public void Acceso_ClaveBuenaMalaYVaciaYCerrarSesion()
		{
			Usuario();
			FAcceso fa = new FAcceso(EUsuario.GetCollection(true));
			fa.Show();

			// An empty nick gives the first text and a wrong password the second, recorded in that
			// order while no user is set.
			Entrar(fa, "", "clave1");
			Entrar(fa, "admin", "mala");
			Assert.Equal(new[] { "Debe escribir el nick y la contraseña.", "El nick o la contraseña no son correctos." }, mMensajes);
			Assert.Null(EUsuario.Actual);

			Entrar(fa, "admin", "clave1");
			Assert.Equal("admin", EUsuario.Actual.Nick);
			// A correct login hides FAcceso and opens a single FPrincipal.
			Assert.False(fa.Visible);
			FPrincipal fp = Application.OpenForms.OfType<FPrincipal>().Single();

			// Closing the session shows FAcceso again and clears EUsuario.Actual.
			C<Button>(fp, "btCerrarSesion").PerformClick();
			Esperar();
			Assert.True(fa.Visible);
			Assert.Null(EUsuario.Actual);
		}

		[Fact]
		public void Listados_MuestraLaColeccionAbreLaFichaConSusPestanhasYElimina()
		{
			Piloto("1H", "Ana");
			EPiloto luis = Piloto("2J", "Luis");
			FListados fl = new FListados(EPiloto.GetCollection(true));
			fl.Show();
			Esperar();
			DataGridView dgv = C<DataGridView>(fl, "dgv");
			Assert.Equal(2, dgv.Rows.Count);
			// formHijo is the editor embedded in the listing, and tabControlFicha holds the tabs
			// it contributes.
			FPiloto ficha = C<FPiloto>(fl, "formHijo");
			TabControl tabs = C<TabControl>(fl, "tabControlFicha");
			Assert.Equal(new[] { "Licencias", "Vehículos" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));

			// Moving to another row reloads the same editor instance with Luis rather than
			// building a new one.
			dgv.CurrentCell = dgv.Rows[1].Cells[0];
			Esperar();
			Assert.Same(ficha, C<FPiloto>(fl, "formHijo"));
			Assert.Equal("Luis", C<TextBox>(ficha, "txtNombre").Text);
			tabs.SelectedIndex = 1;
			Esperar();
			// After its tab is selected, the Vehículos list reports itself loaded.
			Assert.True(((FColeccion)tabs.TabPages[1].Controls[0]).EstaCargado());

			// Delete first asks for confirmation, which is answered Yes, then reports success;
			// both the grid row and the stored record are gone.
			C<Button>(fl, "btEliminar").PerformClick();
			Esperar();
			Assert.Equal(1, dgv.Rows.Count);
			Assert.False(new EPiloto(luis.Id).Existe);
			Assert.Equal(new[] { "¿Está seguro de que quiere eliminar el registro seleccionado?", "Se ha eliminado correctamente." }, mMensajes);

			// New replaces the editor with a fresh one, whose unsaved record shows no tabs.
			C<Button>(fl, "btNuevo").PerformClick();
			Esperar();
			Assert.NotSame(ficha, C<FPiloto>(fl, "formHijo"));
			Assert.Empty(tabs.TabPages);
		}

		[Fact]
		public void Listados_LaPestanhaDeGruposAnhadeLaDeClasesDelGrupoElegido()
		{
			// Two groups, N and A, each with one class, N1 and A1.
			ECampeonato c = new ECampeonato();
			c.Nombre = c.Alias = "Copa";
			c.Guardar();
			foreach (string n in new[] { "N", "A" })
			{
				ECampeonato g = c.GetGrupos().AddNew();
				g.Nombre = n;
				g.Guardar();
				ECampeonato clase = g.GetClases().AddNew();
				clase.Nombre = n + "1";
				clase.CilindradaMaxima = 3000;
				clase.Guardar();
			}
			FListados fl = new FListados(ECampeonato.GetCollection(true, 0, false));
			fl.Show();
			Esperar();
			TabControl tabs = C<TabControl>(fl, "tabControlFicha");
			Assert.Equal(new[] { "Grupos", "Clases" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
			DataGridView grupos = C<DataGridView>(tabs.TabPages[0].Controls[0], "dgv");
			Assert.Equal(2, grupos.Rows.Count);

			// After the second group is chosen, the Clases tab lists only its class; comparing
			// against that row's name plus "1" holds whatever order the grid shows.
			grupos.CurrentCell = grupos.Rows[1].Cells[0];
			Esperar();
			tabs.SelectedIndex = 1;
			Esperar();
			DataGridView clases = C<DataGridView>(tabs.TabPages[1].Controls[0], "dgv");
			Assert.Equal(grupos.Rows[1].Cells["Nombre"].Value + "1", clases.Rows.Cast<DataGridViewRow>().Single().Cells["Nombre"].Value);

			// Disposing the listing after its tabs loaded must raise no box or exception.
			fl.Dispose();
			Esperar();
			Assert.Empty(mMensajes);
		}

		[Fact]
		public void Dialogo_DevuelveLaFilaElegida()
		{
			Piloto("1H", "Ana");
			Piloto("2J", "Luis");
			EColeccion<EPiloto> col = EPiloto.GetCollection(true);
			// The dialog is expected to show exactly these two columns.
			col.ColumnaMostrarRango("Nif", "Nombre");
			using (FDialogo fd = new FDialogo(col))
			{
				// ShowDialog blocks, so the dialog is driven from Shown inside its modal loop; OK
				// closes it with DialogResult.OK.
				fd.Shown += delegate
				{
					DataGridView dgv = C<DataGridView>(fd, "dgv");
					Assert.Equal(2, dgv.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible));
					dgv.CurrentCell = dgv.Rows[1].Cells[0];
					C<Button>(fd, "btOK").PerformClick();
				};
				Assert.Equal(DialogResult.OK, fd.ShowDialog());
				// ExtraerEleccion gives the entity of the chosen row, here the second one.
				Assert.Equal("Luis", ((EPiloto)fd.ExtraerEleccion()).Nombre);
			}
		}

		[Fact]
		public void Busqueda_FiltraYRestableceLaLista()
		{
			foreach (string nombre in new[] { "Copa Ana", "Copa Luis" })
			{
				ECampeonato c = new ECampeonato();
				c.Nombre = c.Alias = nombre;
				c.Guardar();
			}
			// The current user is set before FConsultas is built.
			EUsuario.Actual = Usuario();
			FConsultas fc = new FConsultas();
			fc.Show();
			C<Button>(fc, "btCampeonatos").PerformClick();
			Esperar();
			// The listing that the button placed inside FConsultas.
			FColeccion lista = Dentro<FColeccion>(fc);
			CBusqueda cb = C<CBusqueda>(lista, "controlBusqueda");
			DataGridView dgv = C<DataGridView>(lista, "dgv");
			// Text typed before a field is chosen searches by the first one.
			C<TextBox>(cb, "txtBusqueda").Text = "Co";
			Esperar();
			Assert.Empty(mMensajes);
			ComboBox buscarPor = C<ComboBox>(cb, "cbBuscarPor");
			// The field list holds the entity's PropertyDescriptors, picked by Name.
			buscarPor.SelectedItem = buscarPor.Items.Cast<System.ComponentModel.PropertyDescriptor>().Single(p => p.Name == "Nombre");
			C<TextBox>(cb, "txtBusqueda").Text = "Lu";
			Esperar();
			Assert.Empty(mMensajes);
			// "Lu" searched on Nombre matches only "Copa Luis".
			Assert.Equal(new object[] { "Copa Luis" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Nombre"].Value));

			// Restoring brings back both championships.
			C<Button>(cb, "btReestablecer").PerformClick();
			Esperar();
			Assert.Equal(2, dgv.Rows.Count);
		}

		[Fact]
		public void Consultas_MuestraElHistorialDeUnPilotoBuscaYAbreLasCarreras()
		{
			// A hill climb saved without heats, listed with the rally by the race button at the
			// end.
			ESubida s = new ESubida();
			s.Nombre = s.Alias = "Subida sin mangas";
			s.Guardar();
			ERally r = new ERally();
			r.Nombre = r.Alias = "Rally";
			r.Guardar();
			// Only Eva's Apellidos become "Sol", so the "So" search on Apellidos matches her
			// alone.
			Piloto("2P", "Luis");
			EPiloto p = Piloto("3P", "Eva");
			p.Apellidos = "Sol";
			p.Guardar();
			EUsuario.Actual = Usuario();
			FConsultas fc = new FConsultas();
			fc.Show();
			C<Button>(fc, "btPilotos").PerformClick();
			Esperar();
			// The list sits in the split's left panel; the history tabs are in tabControlFicha.
			FColeccion lista = Dentro<FColeccion>(C<SplitContainer>(fc, "panelSplit").Panel1);
			CBusqueda cb = C<CBusqueda>(lista, "controlBusqueda");
			DataGridView dgv = C<DataGridView>(lista, "dgv");
			Assert.Equal(2, dgv.Rows.Count);
			// Another pilot picked while the focus is in the first one's history gets its own tabs.
			TabControl tc = C<TabControl>(fc, "tabControlFicha");
			// Focus is put in the first pilot's history grid before the row changes.
			Dentro<DataGridView>(tc.SelectedTab).Focus();
			dgv.CurrentCell = dgv.Rows[1].Cells["Nombre"];
			Esperar();
			Assert.Empty(mMensajes);
			Assert.Equal(new[] { ">>>>", "Carreras Participadas" }, tc.TabPages.Cast<TabPage>().Select(x => x.Text));
			Assert.IsType<FColeccion>(tc.SelectedTab.Controls[0]);
			ComboBox buscarPor = C<ComboBox>(cb, "cbBuscarPor");
			buscarPor.SelectedItem = buscarPor.Items.Cast<System.ComponentModel.PropertyDescriptor>().Single(x => x.Name == "Apellidos");
			C<TextBox>(cb, "txtBusqueda").Text = "So";
			Esperar();
			Assert.Empty(mMensajes);
			Assert.Equal(new object[] { "Eva" }, dgv.Rows.Cast<DataGridViewRow>().Select(x => x.Cells["Nombre"].Value));

			// The first race's classification tab loads on opening (a hill climb with no heats
			// showed "Index was out of range").
			C<Button>(fc, "btCarreras").PerformClick();
			Esperar();
			Assert.Empty(mMensajes);
			// Both races are listed, and opening them raised nothing.
			Assert.Equal(2, C<DataGridView>(Dentro<FColeccion>(C<SplitContainer>(fc, "panelSplit").Panel1), "dgv").Rows.Count);
		}

		[Fact]
		public void Utilidades_UsuariosConPermisosYNuevaTemporada()
		{
			EUsuario.Actual = Usuario();
			// The season year is taken before the new season is created.
			int anho = ETemporada.Actual.Anho;
			FUtilidades fu = new FUtilidades();
			fu.Show();

			C<Button>(fu, "btUsuarios").PerformClick();
			Esperar();
			// Usuarios hosts a FListados with an FUsuario editor whose first tab is Permisos.
			FListados fl = Dentro<FListados>(fu);
			Assert.IsType<FUsuario>(C<Form>(fl, "formHijo"));
			Assert.Equal("Permisos", C<TabControl>(fl, "tabControlFicha").TabPages[0].Text);

			// A new season turns year N into N + 1, both in the database and in the label, which
			// shows "TEMPORADA:" and the year on two lines.
			C<Button>(fu, "btNuevaTemporada").PerformClick();
			Esperar();
			Assert.Equal(anho + 1, ETemporada.GetTemporadaActual().Anho);
			Assert.Equal("TEMPORADA:\n" + (anho + 1), C<Label>(fu, "lblTemporada").Text);
		}
	}
}
