using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aldatix.Negocio;
using Forms;
using Negocio;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The race and championship editors, the race documents and the race card, driven as a user
	/// would through their buttons; the message boxes they raise are answered Yes/OK.
	/// </summary>
	public class FormsCarrerasTests
	{
		static void Iniciar()
		{
			BaseDatos.Nueva();
			EUsuario u = new EUsuario();
			u.Nif = "U1";
			u.Nombre = "Ana";
			u.Apellidos = "Sol";
			u.Email = "a@a.es";
			u.Nick = "anasol";
			u.Contrasenha = "clave1";
			u.Guardar();
			EUsuario.Actual = u;
			FabrFBase.Actual = (FabrFBase)Activator.CreateInstance(typeof(FSubida).Assembly.GetType("Forms.FabrFAutomovilismo"));
		}

		static object Campo(object o, string nombre)
		{
			return o.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Clicks a button through its handler; while it runs, message boxes are answered Yes (or OK)
		/// and any other modal form that opens is passed once to <paramref name="modal"/>.
		/// </summary>
		static void Pulsar(object f, string manejador, Action<Form> modal = null)
		{
			Timer t = new Timer();
			t.Interval = 50;
			System.Collections.Generic.List<Form> atendidos = new System.Collections.Generic.List<Form>();
			t.Tick += delegate
			{
				foreach (Form d in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToArray())
				{
					if (d.GetType().FullName.StartsWith("System.Windows.Forms"))
						d.DialogResult = Botones(d).Count() > 1 ? DialogResult.Yes : DialogResult.OK;
					else if (modal != null && !atendidos.Contains(d))
					{
						// Each form is handled once, though the timer ticks again while it is.
						atendidos.Add(d);
						modal(d);
					}
				}
			};
			t.Start();
			try
			{
				f.GetType().GetMethod(manejador, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
			}
			finally
			{
				t.Stop();
			}
		}

		static System.Collections.Generic.IEnumerable<Button> Botones(Control c)
		{
			foreach (Control h in c.Controls)
			{
				if (h is Button) yield return (Button)h;
				foreach (Button b in Botones(h)) yield return b;
			}
		}

		/// <summary>
		/// Types into the named controls as a user would (pairs of control name and value); their
		/// bindings then pass the values to the entity, as leaving the control does.
		/// </summary>
		static void Escribir(Form f, params object[] pares)
		{
			for (int i = 0; i < pares.Length; i += 2)
			{
				Control c = (Control)Campo(f, (string)pares[i]);
				if (c is CheckBox) ((CheckBox)c).Checked = (bool)pares[i + 1];
				else if (c is NumericUpDown) ((NumericUpDown)c).Value = Convert.ToDecimal(pares[i + 1]);
				else c.Text = (string)pares[i + 1];
				foreach (Binding b in c.DataBindings)
					b.WriteValue();
			}
		}

		/// <summary>
		/// The list of the editor's first tab, hosted in a shown form as FListados hosts it, and
		/// loaded with the editor's entity.
		/// </summary>
		static FColeccion Pestanha(IPestanha ficha)
		{
			FColeccion c = (FColeccion)ficha.ExtraerPestanhas()[0].Control;
			Form host = new Form();
			host.Controls.Add(c);
			host.Show();
			c.Show();
			c.Cargar(ficha.ObjFicha());
			return c;
		}

		static ERally NuevoRally()
		{
			ERally r = new ERally();
			r.Nombre = "Rally Costa";
			r.Alias = "RC";
			r.FechaComienzo = r.FechaFin = DateTime.Today;
			r.Guardar();
			return r;
		}

		static ESubida NuevaSubida(string alias, int fases)
		{
			ESubida s = new ESubida();
			s.Nombre = "Subida " + alias;
			s.Alias = alias;
			s.FechaComienzo = s.FechaFin = DateTime.Today;
			s.NumeroFasesDeseado = fases;
			s.Guardar();
			return s;
		}

		[Fact]
		public void FabricasDeFichasSeConstruyen()
		{
			Iniciar();
			Type t = typeof(FSubida).Assembly.GetType("Forms.FabrFAutomovilismoDetalles");
			FabrFBase detalles = (FabrFBase)Activator.CreateInstance(t);
			Assert.IsType<FDocumento>(FabrFBase.Actual.ObtenerFNuevo(typeof(EDocInformeFinal)));
			Assert.IsType<FMuestraCarrera>(detalles.ObtenerF(NuevoRally()));
		}

		[Fact]
		public void SubidaGuardadaConSusFasesYMangas()
		{
			Iniciar();
			EColeccion<ESubida> col = ESubida.GetCollection(true, false);
			FSubida f = (FSubida)FabrFBase.Actual.ObtenerFNuevo(col);
			f.Show();
			Escribir(f, "txtNombre", "Subida al Puerto", "txtAlias", "SP", "chkHayEntrenosLibres", true, "nudNumeroFasesDeseado", 2);
			Pulsar(f, "btGuardar_Click");
			f.Close();

			// Two phases, each with timed practice, official heat and free practice.
			ESubida g = new ESubida(col[0].Id);
			Assert.Equal("Subida al Puerto", g.Nombre);
			Assert.Equal(2, g.NumeroFasesActual);
			Assert.Equal(6, g.Mangas.Count);
		}

		[Fact]
		public void RallyConUnSectorYSuTramo()
		{
			Iniciar();
			EColeccion<ERally> col = ERally.GetCollection(true, false);
			FRally f = (FRally)FabrFBase.Actual.ObtenerFNuevo(col);
			f.Show();
			Escribir(f, "txtNombre", "Rally Costa", "txtAlias", "RC");
			Pulsar(f, "btGuardar_Click");
			ERally r = col[0];

			FColeccion fs = Pestanha(f);
			Pulsar(fs, "btNuevo_Click");
			FSector sector = (FSector)Campo(fs, "formHijo");
			((ComboBox)Campo(sector, "cbNumSeccion")).SelectedIndex = 0;
			Pulsar(sector, "cbNumSeccion_SelectionChangeCommitted");
			Escribir(sector, "txtCHIni", "CH1", "txtLocalizacionIni", "Puerto", "txtDistancia", "12");
			Pulsar(sector, "btGuardar_Click");
			// The stage is created from the sector: asked Yes, then filled in and saved in FTramo.
			Pulsar(sector, "btVerTramo_Click", d =>
			{
				Escribir(d, "txtNombre", "TC1", "txtLocalizacion", "Puerto");
				Pulsar(d, "btGuardar_Click");
			});

			ESector s = new ERally(r.Id).Sectores[0];
			Assert.Equal(1, s.Numero);
			Assert.Equal(12, s.Longitud);
			Assert.Equal("TC1", s.Tramo.Nombre);
		}

		[Fact]
		public void CampeonatoConUnGrupoYUnaClase()
		{
			Iniciar();
			EColeccion<ECampeonato> col = ECampeonato.GetCollection(true, 0, false);
			FCampeonato f = (FCampeonato)FabrFBase.Actual.ObtenerFNuevo(col);
			f.Show();
			Escribir(f, "txtNombre", "Copa", "txtAlias", "CP");
			Pulsar(f, "btGuardar_Click");
			ECampeonato c = col[0];

			FColeccion fg = Pestanha(f);
			Pulsar(fg, "btNuevo_Click");
			FGrupo grupo = (FGrupo)Campo(fg, "formHijo");
			Escribir(grupo, "txtNombre", "Turismos");
			Pulsar(grupo, "btGuardar_Click");

			FColeccion fc = Pestanha(grupo);
			Pulsar(fc, "btNuevo_Click");
			FClase clase = (FClase)Campo(fc, "formHijo");
			Escribir(clase, "txtNombre", "N1", "txtCilindradaMinima", "0", "txtCilindradaMaxima", "1600");
			Pulsar(clase, "btGuardar_Click");

			ECampeonato g = new ECampeonato(c.Id).GetGrupos()[0];
			Assert.Equal(1, g.Nivel);
			Assert.Equal("Turismos", g.Nombre);
			Assert.Equal("N1", g.GetClases()[0].Nombre);
		}

		[Fact]
		public void CadaTipoDeDocumentoSeGuarda()
		{
			Iniciar();
			ESubida r = NuevaSubida("SP", 0);
			EPiloto p = new EPiloto();
			p.Nif = "P1";
			p.Nombre = "Eva";
			p.Apellidos = "Luna";
			p.Email = "e@a.es";
			p.Guardar();
			EVehiculo v = p.Vehiculos.AddNew();
			v.Matricula = "1234-BCD";
			v.Marca = "Seat";
			v.Modelo = "Ibiza";
			v.Guardar();
			EPilotoCarrera inscrito = r.PilotosCarrera.AddNew();
			inscrito.Piloto = p;
			inscrito.Vehiculo = v;
			inscrito.Dorsal = 1;
			inscrito.Guardar();
			int i = 0;
			foreach (Type t in new[] { typeof(EDocListaBriefing), typeof(EDocInformeFinal), typeof(EDocListaAutorizados), typeof(EDocVerificacionTecnica) })
			{
				// As FColeccion does: the race's document is added to its list, then loaded.
				EDocumento d = (EDocumento)Activator.CreateInstance(t);
				d.Carrera = r;
				r.Documentos.Add(d);
				FDocumento f = new FDocumento();
				f.Cargar(r.Documentos, r.Documentos.IndexOf(d));
				f.Show();
				Assert.Equal(d is EDocListaBriefing, ((Panel)Campo(f, "pBriefing")).Visible);
				Assert.Equal(d is EDocInformeFinal, ((Panel)Campo(f, "pInformeFinal")).Visible);
				Escribir(f, "txtCodigo", "D" + i++);
				if (d is EDocInformeFinal)
					Escribir(f, "txtNumeroEquiposSalidos", "12");
				if (d is EDocListaBriefing)
				{
					// The entrant moves to the attendance list of the embedded FAsistenciaBriefing.
					FAsistenciaBriefing fb = (FAsistenciaBriefing)Campo(f, "fBriefing");
					((ListView)Campo(fb, "lvNoPresentados")).Items[0].Selected = true;
					Pulsar(fb, "btAgregar_Click");
				}
				// Second receiver in the list: Director de Carrera.
				((CheckedListBox)Campo(f, "clbReceptores")).SetItemChecked(1, true);
				Pulsar(f, "btGuardar_Click");
				f.Close();

				EDocumento g = (EDocumento)Activator.CreateInstance(t, d.Id);
				Assert.Equal(d.Codigo, g.Codigo);
				Assert.True(g.TieneReceptor(TipoCargoOficial.DCarrera));
				if (g is EDocInformeFinal)
					Assert.Equal(12, ((EDocInformeFinal)g).NumeroEquiposSalidos);
				if (g is EDocListaBriefing)
					Assert.Equal(inscrito.Id, ((EDocListaBriefing)g).AsistenciasBriefing[0].PilotoCarrera.Id);
			}
		}

		[Fact]
		public void FichaDeCarreraDaSusPestanhasAConsultas()
		{
			Iniciar();
			ESubida s = NuevaSubida("SP", 1);
			FConsultas fc = new FConsultas();
			fc.Show();
			FMuestraCarrera m = new FMuestraCarrera();
			m.Cargar(s);
			System.Collections.ObjectModel.Collection<Pestanha> p = m.ExtraerPestanhas();
			Assert.Equal(new[] { "Clasificación", "Inscritos", "Galería" }, p.Select(x => x.Nombre));
			fc.AgregarPestanhas(p, s);

			// The first real tab is selected and loaded, and entering it again adds no heats twice.
			TabControl tc = (TabControl)Campo(fc, "tabControlFicha");
			Assert.Same(p[0].Control, tc.SelectedTab.Controls[0]);
			MethodInfo entrar = typeof(FConsultas).GetMethod("tp_Enter", BindingFlags.NonPublic | BindingFlags.Instance);
			entrar.Invoke(fc, new object[] { tc.TabPages[1], null });
			Assert.Equal(2, ((ListBox)Campo(p[0].Control, "lbCronometrables")).Items.Count);
			entrar.Invoke(fc, new object[] { tc.TabPages[2], null });
			Assert.True(((IControlF)p[1].Control).EstaCargado());
			fc.Close();

			// A hill climb with no heats yet still loads its classification.
			FClasificacion vacia = new FClasificacion();
			vacia.Cargar(NuevaSubida("SV", 0));
			Assert.True(vacia.EstaCargado());
		}

		[Fact]
		public void FichaDeLicenciaDePilotoAbiertaVaciaCreaUnaLicenciaDePiloto()
		{
			Iniciar();
			FLicPiloto f = new FLicPiloto();
			f.Show();
			Assert.IsType<ELicenciaPiloto>(Campo(f, "obj"));
			f.Close();
		}
	}
}
