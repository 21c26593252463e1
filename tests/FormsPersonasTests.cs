/*
 * Drives the Windows Forms editors as a user would, reaching their private controls by field name
 * through reflection and then reading the saved entities back to compare. The constructor calls
 * BaseDatos.Nueva, installs the forms factory, clears the current user, writes an 8×6 PNG and
 * starts a timer that answers any message box or file dialog on screen. Helpers type into fields
 * and push their bindings, pick combo values, click buttons and then pump messages, and open the
 * list, editor or tab a test needs. Modal dialogs that the timer does not handle are closed by
 * delegates queued with BeginInvoke before the click that opens them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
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
	/// The editors of people, teams, vehicles, users and images driven as a user would under Xvfb,
	/// each job checked against the database it leaves.
	/// </summary>
	public class FormsPersonasTests : IDisposable
	{
		/// <summary>
		/// Keeps the text of each message box the timer answers, so tests can assert which messages
		/// appeared.
		/// </summary>
		readonly List<string> mMensajes = new List<string>();
		/// <summary>
		/// A Windows Forms timer fires on the UI thread, so it only runs while messages are pumped:
		/// inside Esperar or inside a modal dialog's own loop.
		/// </summary>
		readonly System.Windows.Forms.Timer mContestador = new System.Windows.Forms.Timer { Interval = 100 };
		readonly string mFoto;

		public FormsPersonasTests()
		{
			BaseDatos.Nueva();
			FabrFBase.Actual = (FabrFBase)Activator.CreateInstance(typeof(FAcceso).Assembly.GetType("Forms.FabrFAutomovilismo"), true);
			EUsuario.Actual = null;
			// The picture gets a separate path from the temp file that GetTempFileName creates.
			mFoto = Path.GetTempFileName() + ".png";
			// The 8×6 size is what the tests later compare as new Size(8, 6), which shows the
			// stored image came from this file.
			using (Bitmap b = new Bitmap(8, 6))
				b.Save(mFoto, System.Drawing.Imaging.ImageFormat.Png);
			// Message boxes are answered Yes (or OK) and their texts kept; the file dialog gets the
			// picture's path, then Open on the next tick.
			mContestador.Tick += delegate
			{
				// The forms are copied to a list first because clicking a button can close a form
				// while the loop is still running.
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					List<Button> bs = f.Controls.OfType<Button>().ToList();
					if (f.GetType().Name.Contains("MessageBox"))
					{
						// The text comes from a private field of the box. Yes is clicked when
						// there is one so confirmations are accepted; otherwise OK is clicked, and
						// First throws if neither button exists.
						mMensajes.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
						(bs.FirstOrDefault(b => b.Text == "Yes") ?? bs.First(b => b.Text == "OK")).PerformClick();
					}
					else if (f.GetType().FullName.Contains("CommonDialog"))
					{
						// This takes two ticks: the first puts the path into the second combo box,
						// and the next tick, finding the path already there, clicks Open.
						ComboBox nombre = f.Controls.OfType<ComboBox>().ElementAt(1);
						if (nombre.Text != mFoto) nombre.Text = mFoto;
						else bs.First(b => b.Text == "Open").PerformClick();
					}
				}
			};
			mContestador.Start();
		}

		/// <summary>
		/// The timer goes first so it cannot click on forms that are being disposed; any forms
		/// still open are then disposed.
		/// </summary>
		public void Dispose()
		{
			mContestador.Dispose();
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				f.Dispose();
		}

		/// <summary>
		/// Reads a private instance field by name. A wrong type gives null, and a missing field
		/// makes GetValue throw.
		/// </summary>
		static T C<T>(object f, string nombre) where T : class
		{
			return f.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) as T;
		}

		static void Esperar()
		{
			// 30 rounds of 10 ms are about 300 ms, roughly three ticks of the 100 ms timer, which
			// is enough for the file dialog's two steps.
			for (int i = 0; i < 30; i++) { Application.DoEvents(); Thread.Sleep(10); }
		}

		static void Escribir(object f, params string[] campoValor)
		{
			// Arguments come in field-name/text pairs. An odd count reads past the end of the
			// array at i + 1.
			for (int i = 0; i < campoValor.Length; i += 2)
			{
				Control c = C<Control>(f, campoValor[i]);
				c.Text = campoValor[i + 1];
				// Writing the binding now puts the text into the bound entity without waiting for
				// focus to leave the control.
				foreach (Binding b in c.DataBindings) b.WriteValue();
			}
		}

		static void Elegir(object f, string combo, object valor)
		{
			ComboBox c = C<ComboBox>(f, combo);
			c.SelectedValue = valor;
			// Throws if the combo has no SelectedValue binding.
			c.DataBindings["SelectedValue"].WriteValue();
		}

		static void Pulsar(object f, string boton)
		{
			C<Button>(f, boton).PerformClick();
			Esperar();
		}

		/// <summary>The editor a FListados or FColeccion shows.</summary>
		static T Ficha<T>(Form lista) where T : class
		{
			return C<T>(lista, "formHijo");
		}

		/// <summary>
		/// After the tab is selected, the wait lets its page be filled; the first control on the
		/// page is taken as the collection form.
		/// </summary>
		static FColeccion Pestanha(FListados fl, int i)
		{
			TabControl tabs = C<TabControl>(fl, "tabControlFicha");
			tabs.SelectedIndex = i;
			Esperar();
			return (FColeccion)tabs.TabPages[i].Controls[0];
		}

		static FListados Listado(Form host, string boton)
		{
			host.Show();
			Pulsar(host, boton);
			// Searches all nested controls and requires exactly one FListados.
			return host.Controls.Find("FListados", true).OfType<FListados>().Single();
		}

		static ELicencia LicenciaDePiloto()
		{
			ELicencia l = new ELicencia();
			l.Codigo = "PR";
			l.Nombre = "Piloto Regional";
			// Aiming the licence at pilots is what makes it appear in
			// GetCollectionCombo(TipoDirigido.Pilotos).
			l.TipoDirigido = TipoDirigido.Pilotos;
			l.Guardar();
			return l;
		}

		[Fact]
		public void Piloto_ConFotoLicenciaYVehiculo()
		{
			LicenciaDePiloto();
			FListados fl = Listado(new FMantenimiento(), "btPilotos");
			Pulsar(fl, "btNuevo");
			FPiloto fp = Ficha<FPiloto>(fl);
			Escribir(fp, "txtNif", "1H", "txtNombre", "Carlos", "txtApellidos", "Sainz", "txtLocalidad", "Madrid");
			Pulsar(fp, "btFoto");
			EEscuderia e = new EEscuderia();
			e.Nombre = "Bidasoa";
			e.Guardar();
			// The team is saved before btEscuderia is clicked so the dialog can list it. The
			// queued click runs once the dialog's loop pumps messages, and Single needs exactly
			// one FDialogo to be open.
			fp.BeginInvoke((Action)delegate { C<Button>(Application.OpenForms.OfType<FDialogo>().Single(), "btOK").PerformClick(); });
			Pulsar(fp, "btEscuderia");
			Assert.Equal(e.ToString(), C<TextBox>(fp, "txtEscuderia").Text);
			Pulsar(fp, "btGuardar");
			// Index 0 is Licencias and index 1 is Vehículos, which are the indexes Pestanha uses
			// below.
			Assert.Equal(new[] { "Licencias", "Vehículos" }, C<TabControl>(fl, "tabControlFicha").TabPages.Cast<TabPage>().Select(t => t.Text));

			FColeccion lic = Pestanha(fl, 0);
			Pulsar(lic, "btNuevo");
			FLicPiloto flp = Ficha<FLicPiloto>(lic);
			// The first key is the PR licence created at the start of the test.
			Elegir(flp, "cbCodigo", ELicencia.GetCollectionCombo(TipoDirigido.Pilotos)[0].Key);
			Escribir(flp, "txtNumero", "L-77");
			Pulsar(flp, "btGuardar");
			FColeccion veh = Pestanha(fl, 1);
			Pulsar(veh, "btNuevo");
			Escribir(Ficha<FVehiculo>(veh), "txtMatricula", "1234ABC", "txtMarca", "Seat", "txtModelo", "Ibiza", "txtCilindrada", "1600");
			Pulsar(Ficha<FVehiculo>(veh), "btGuardar");

			EPiloto p = EPiloto.GetCollection(true).Cast<EPiloto>().Single();
			Assert.Equal(new object[] { "Sainz", "Madrid", new Size(8, 6), e.Id }, new object[] { p.Apellidos, p.Direccion.Localidad, p.Foto.Size, p.Escuderia.Id });
			ELicenciaPiloto lp = p.LicenciasPiloto.Cast<ELicenciaPiloto>().Single();
			EVehiculo v = p.Vehiculos.Cast<EVehiculo>().Single();
			Assert.Equal("L-77 PR", lp.Numero + " " + lp.Licencia.Codigo);
			Assert.Equal("1234ABC Seat 1600", v.Matricula + " " + v.Marca + " " + v.Cilindrada);
			// No refusal message was shown during any of the steps.
			Assert.DoesNotContain(mMensajes, m => m.Contains("No se puede"));
		}

		[Fact]
		public void Piloto_LaPestanhaDeVehiculosAbreLaFichaDelPrimero()
		{
			EPiloto p = new EPiloto();
			p.Nombre = "Ana";
			p.Apellidos = "Sol";
			EVehiculo v = p.Vehiculos.AddNew();
			v.Matricula = "1111AAA";
			v.Marca = "Seat";
			v.Modelo = "Ibiza";
			p.Guardar();
			FListados fl = Listado(new FMantenimiento(), "btPilotos");

			// No Nuevo is clicked here; opening the tab alone must show the saved vehicle.
			FVehiculo fv = Ficha<FVehiculo>(Pestanha(fl, 1));
			Assert.Equal("1111AAA", C<TextBox>(fv, "txtMatricula").Text);
		}

		[Fact]
		public void LicenciaDePiloto_GuardadaSeCargaConSuFecha()
		{
			ELicencia l = LicenciaDePiloto();
			EPiloto p = new EPiloto();
			p.Nombre = "Ana";
			p.Apellidos = "Sol";
			ELicenciaPiloto lp = p.LicenciasPiloto.AddNew();
			lp.Licencia = l;
			lp.Numero = "L-1";
			lp.FechaCaducidad = new DateTime(2030, 6, 30);
			p.Guardar();
			FListados fl = Listado(new FMantenimiento(), "btPilotos");

			FLicPiloto flp = Ficha<FLicPiloto>(Pestanha(fl, 0));
			// The expiry date must survive saving and loading back into the picker.
			Assert.Equal(new DateTime(2030, 6, 30), C<DateTimePicker>(flp, "dtpFechaCaducidad").Value);
			Assert.Empty(mMensajes);
		}

		[Fact]
		public void Escuderia_ConLogoYUnMiembroAgregado()
		{
			EPiloto p = new EPiloto();
			p.Nombre = "Ana";
			p.Apellidos = "Sol";
			p.Guardar();
			FListados fl = Listado(new FMantenimiento(), "btEscuderias");
			Pulsar(fl, "btNuevo");
			FEscuderia fe = Ficha<FEscuderia>(fl);
			Escribir(fe, "txtNombre", "Team Sol", "txtNombreContacto", "Eva");
			Elegir(fe, "cbTipo", TipoEscuderia.Club);
			Pulsar(fe, "btLogo");
			Pulsar(fe, "btGuardar");
			FColeccion miembros = Pestanha(fl, 1);
			// The nested Pulsar runs inside the modal loop that btAgregar starts.
			miembros.BeginInvoke((Action)delegate
			{
				FDialogo fd = Application.OpenForms.OfType<FDialogo>().Single();
				Pulsar(fd, "btOK");
			});
			Pulsar(miembros, "btAgregar");

			EEscuderia e = EEscuderia.GetCollection(true).Cast<EEscuderia>().Single();
			Assert.Equal(new object[] { "Team Sol", TipoEscuderia.Club, "Eva", new Size(8, 6) }, new object[] { e.Nombre, e.Tipo, e.NombreContacto, e.Logo.Size });
			// The pilot is loaded again by id, so the link to the team must come from the
			// database.
			Assert.Equal(e.Id, new EPiloto(p.Id).Escuderia.Id);
		}

		[Fact]
		public void Usuario_NuevoConClaveFotoYUnPermiso()
		{
			EUsuario admin = new EUsuario();
			admin.Nick = "admin";
			admin.Contrasenha = "clave1";
			admin.Nombre = "Ana";
			admin.Apellidos = "Sol";
			admin.Email = "a@b.es";
			admin.Guardar();
			EUsuario.Actual = admin;
			FListados fl = Listado(new FUtilidades(), "btUsuarios");
			Pulsar(fl, "btNuevo");
			FUsuario fu = Ficha<FUsuario>(fl);
			Escribir(fu, "txtNick", "crono", "txtNombre", "Luis", "txtApellidos", "Gil", "txtEmail", "l@g.es");
			// An empty error means the email passed validation.
			Assert.Equal("", C<ErrorProvider>(fu, "errProv").GetError(C<TextBox>(fu, "txtEmail")));
			// Set without writing bindings, unlike Escribir. The stored value is later compared
			// with ObtenerPass("clave2").
			C<TextBox>(fu, "txtContrasenha").Text = "clave2";
			Pulsar(fu, "btFoto");
			Pulsar(fu, "btGuardar");
			FColeccion permisos = Pestanha(fl, 0);
			Pulsar(permisos, "btNuevo");
			FPermiso fp = Ficha<FPermiso>(permisos);
			Elegir(fp, "cbPermiso", TipoPermiso.Cronometrador);
			Pulsar(fp, "btAceptar");
			// The cancel label is hidden once the permission has been accepted.
			Assert.False(C<Label>(fp, "lblCancelar").Visible);

			EUsuario u = EUsuario.GetCollection(true).Cast<EUsuario>().Single(x => x.Nick == "crono");
			Assert.Equal(u.ObtenerPass("clave2"), u.Contrasenha);
			Assert.Equal(new Size(8, 6), u.Foto.Size);
			Assert.Contains(TipoPermiso.Cronometrador, u.Permisos.Cast<EPermiso>().Select(x => x.Tipo));
		}

		[Fact]
		public void Imagen_NuevaEnLaGaleriaDeUnaCarrera()
		{
			EUsuario u = new EUsuario();
			u.Nick = "admin";
			u.Contrasenha = "clave1";
			u.Nombre = "Ana";
			u.Apellidos = "Sol";
			u.Email = "a@b.es";
			u.Guardar();
			EUsuario.Actual = u;
			ESubida s = new ESubida();
			s.Nombre = "Subida S1";
			s.Alias = "S1";
			s.FechaComienzo = s.FechaFin = new DateTime(2030, 5, 1);
			s.Guardar();
			FGaleria fg = new FGaleria();
			fg.Cargar(s);
			fg.Show();
			// Waits until the modal FImagen opened by btCrearImagen is on screen, then fills it
			// in, saves it and closes it so that Pulsar can return.
			fg.BeginInvoke((Action)delegate
			{
				Esperar();
				FImagen fi = Application.OpenForms.OfType<FImagen>().Single();
				Escribir(fi, "txtNombre", "Salida", "txtDescripcion", "La salida");
				Pulsar(fi, "btImagen");
				Pulsar(fi, "btGuardar");
				fi.Close();
			});
			Pulsar(fg, "btCrearImagen");

			// Exactly one thumbnail must now be in the gallery panel.
			Assert.Single(C<FlowLayoutPanel>(fg, "pFlowCImagen").Controls.OfType<CImagen>());
			EImagen i = new ESubida(s.Id).Imagenes.Cast<EImagen>().Single();
			Assert.Equal(new object[] { "Salida", "La salida", new Size(8, 6) }, new object[] { i.Nombre, i.Descripcion, i.Imagen.Size });
		}
	}
}
