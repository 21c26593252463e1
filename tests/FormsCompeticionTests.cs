/*
 * Each test gets a fresh database, a current user and the forms factory. It then seeds a
 * championship with one group and one class, plus a hill climb or rally scoring in it with two
 * authorised entries, and drives FCompeticion through its private buttons. Cuando appends a form
 * type and an action to the static queue mPendientes. On each tick the timer looks for a visible
 * open form of the head entry's exact type, removes that entry and posts its action to the form.
 * Queued actions therefore run in order, one per form found. The same tick answers message boxes
 * Yes or OK and keeps their texts, together with the messages of actions that threw, in mMensajes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
	/// Race management (FCompeticion) through the real forms on a fresh database: a hill climb and a
	/// rally with two authorised entries each, scoring in a championship with one group and one class.
	/// </summary>
	public class FormsCompeticionTests : IDisposable
	{
		/// <summary>
		/// Set by Campeonato and read by Inscribir, which enters every entry in this class, so
		/// Campeonato must run before any Inscribir.
		/// </summary>
		static ECampeonato clase;
		/// <summary>
		/// Static and cleared in each constructor, so it holds only the current test's messages.
		/// </summary>
		static readonly List<string> mMensajes = new List<string>();
		readonly System.Windows.Forms.Timer mContestador = new System.Windows.Forms.Timer { Interval = 100 };

		/// <summary>
		/// A queue in which only the head entry is looked at; an entry whose form never shows holds
		/// back every later one.
		/// </summary>
		static readonly List<KeyValuePair<Type, Action<Form>>> mPendientes = new List<KeyValuePair<Type, Action<Form>>>();

		/// <summary>Drives a modal form once it shows: the answerer runs the action on its next tick.</summary>
		static void Cuando<T>(Action<T> accion) where T : Form
		{
			// The action is wrapped to cast the form; the tick matches types exactly, so a
			// subclass of T is not picked.
			mPendientes.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => accion((T)f)));
		}

		public FormsCompeticionTests()
		{
			// Entries left by an earlier test whose forms never appeared are dropped here, so they
			// cannot drive this test's forms.
			mPendientes.Clear();
			mMensajes.Clear();
			BaseDatos.Nueva();
			// The `true` argument lets Activator use a non-public parameterless constructor.
			FabrFBase.Actual = (FabrFBase)Activator.CreateInstance(typeof(FAcceso).Assembly.GetType("Forms.FabrFAutomovilismo"), true);
			EUsuario u = new EUsuario();
			u.Nick = "crono";
			u.Contrasenha = "clave1";
			u.Nif = "1H";
			u.Nombre = "Ana";
			u.Apellidos = "Sol";
			u.Email = "a@b.es";
			u.Guardar();
			EUsuario.Actual = u;
			// Modal forms (FElegir, FCronometrar, FDialogo) are driven by what Cuando left for them;
			// message boxes are answered Yes (or OK) and their texts kept.
			mContestador.Tick += delegate
			{
				if (mPendientes.Count > 0)
				{
					// Only a form of exactly the head entry's type that is already visible is
					// taken; one created but not yet shown waits for a later tick.
					Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType() == mPendientes[0].Key && x.Visible);
					if (f != null)
					{
						Action<Form> accion = mPendientes[0].Value;
						// The entry is removed before the action runs, because the action pumps
						// messages through Pulsar and later ticks must not start it again.
						mPendientes.RemoveAt(0);
						// BeginInvoke runs the action after the tick returns, so ticks during the
						// action's own pumping still answer boxes and start the next queued form.
						f.BeginInvoke((Action)delegate
						{
							// Closing the form ends its modal loop, so a failed action lets the
							// test reach its asserts with the message recorded.
							try { accion(f); }
							catch (Exception ex) { mMensajes.Add(ex.Message); f.Close(); }
						});
					}
				}
				// ToList takes a snapshot because each click closes a box and changes OpenForms.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name.Contains("MessageBox")).ToList())
				{
					List<Button> bs = f.Controls.OfType<Button>().ToList();
					mMensajes.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
					(bs.FirstOrDefault(b => b.Text == "Yes") ?? bs.First(b => b.Text == "OK")).PerformClick();
				}
			};
			mContestador.Start();
		}

		public void Dispose()
		{
			// The timer is disposed first so it does not tick while the forms are being disposed.
			mContestador.Dispose();
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				f.Dispose();
		}


		/// <summary>
		/// Builds three levels: championship, group and a class of 0 to 3000 cc, within which each
		/// entry's 1600 cc vehicle falls.
		/// </summary>
		static ECampeonato Campeonato()
		{
			ECampeonato c = new ECampeonato();
			c.Nombre = "Campeonato Vasco";
			c.Alias = "CV";
			c.Guardar();
			ECampeonato g = c.GetGrupos().AddNew();
			g.Nombre = "Grupo N";
			g.Guardar();
			clase = g.GetClases().AddNew();
			clase.Nombre = "N1";
			clase.CilindradaMinima = 0;
			clase.CilindradaMaxima = 3000;
			clase.Guardar();
			return c;
		}

		/// <summary>
		/// The rally is dated today and the climb one week ahead; the race is saved, then its
		/// scoring championship is added and the race saved again.
		/// </summary>
		static T Carrera<T>(T carrera, ECampeonato campeonato) where T : ECarrera
		{
			carrera.Nombre = carrera is ERally ? "Rally de Prueba" : "Subida de Prueba";
			carrera.Alias = carrera is ERally ? "RP" : "SP";
			carrera.FechaComienzo = carrera.FechaFin = carrera is ERally ? DateTime.Today : DateTime.Today.AddDays(7);
			carrera.Coeficiente = 1;
			carrera.Guardar();
			ECampeonatoPuntuable cp = carrera.CampeonatosPuntuables.AddNew();
			cp.Campeonato = campeonato;
			carrera.Guardar();
			return carrera;
		}

		/// <summary>
		/// Builds a pilot, a licence and its one-year pilot licence, a vehicle, and an authorised
		/// entry in the race, then enters it in clase. Keys combine bib and alias: bib 1 in "SP"
		/// gives NIF "1SP1111H", so pilots differ across races and bibs.
		/// </summary>
		static EPilotoCarrera Inscribir(ECarrera carrera, int dorsal, string nombre)
		{
			EPiloto p = new EPiloto();
			p.Nif = dorsal + carrera.Alias + "1111H";
			p.Nombre = nombre;
			p.Apellidos = "Prueba";
			p.Guardar();
			ELicencia l = new ELicencia();
			l.Codigo = "P" + dorsal + carrera.Alias;
			l.Nombre = "Piloto";
			l.TipoDirigido = TipoDirigido.Pilotos;
			l.Guardar();
			ELicenciaPiloto lp = new ELicenciaPiloto();
			lp.Licencia = l;
			lp.Numero = "L" + dorsal + carrera.Alias;
			lp.FechaCaducidad = DateTime.Today.AddYears(1);
			lp.Piloto = p;
			lp.Guardar();
			EVehiculo v = p.Vehiculos.AddNew();
			v.Matricula = dorsal + "-" + carrera.Alias;
			v.Marca = "Seat";
			v.Modelo = "Ibiza";
			v.Cilindrada = 1600;
			v.Guardar();
			EPilotoCarrera i = carrera.PilotosCarrera.AddNew();
			i.Piloto = p;
			i.Vehiculo = v;
			i.Dorsal = dorsal;
			i.Estado = TipoEstado.Autorizado;
			// A co-driver is created only when the race asks for one; the rally classification
			// expects "Copi Ana, Prueba" under Ana.
			if (carrera.NecesitaCopiloto())
			{
				ECopiloto cop = new ECopiloto();
				cop.Nif = dorsal + carrera.Alias + "2222J";
				cop.Nombre = "Copi " + nombre;
				cop.Apellidos = "Prueba";
				cop.Guardar();
				i.Copiloto = cop;
			}
			// The entry is saved before its class entry is added, then saved again.
			i.Guardar();
			ECampeonatoInscrito ci = i.CampeonatosInscrito.AddNew();
			ci.Campeonato = clase;
			i.Guardar();
			return i;
		}

		/// <summary>
		/// Length 5 and one desired phase; the entries are added after the race is saved by
		/// Carrera.
		/// </summary>
		static ESubida Subida(ECampeonato campeonato)
		{
			ESubida s = new ESubida();
			s.Longitud = 5;
			s.NumeroFasesDeseado = 1;
			Carrera(s, campeonato);
			Inscribir(s, 1, "Ana");
			Inscribir(s, 2, "Bea");
			return s;
		}

		static ERally Rally(ECampeonato campeonato)
		{
			ERally r = Carrera(new ERally(), campeonato);
			AgregarTramo(r, 1);
			Inscribir(r, 1, "Ana");
			Inscribir(r, 2, "Bea");
			return r;
		}

		/// <summary>Sector n of the rally (n to n + 1 o'clock) with its stage "TCn".</summary>
		static void AgregarTramo(ERally r, int n)
		{
			// For n = 1 this gives section 1, sector 1, control "CH1" and 9:00 to 10:00 today; for
			// n = 2 it gives 10:00 to 11:00. The rally is saved before the stage is built from the
			// sector.
			ESector s = r.Sectores.AddNew();
			s.NumeroSeccion = 1;
			s.Numero = n;
			s.CHIni = "CH" + n;
			s.HoraIni = DateTime.Today.AddHours(8 + n);
			s.HoraFin = DateTime.Today.AddHours(9 + n);
			r.Guardar();
			ETramo t = new ETramo(s);
			t.Nombre = "TC" + n;
			t.Guardar();
		}

		static FCompeticion Abrir(ECarrera carrera)
		{
			// A fixed size and position in normal state; DoEvents lets the shown form finish
			// loading.
			FCompeticion f = new FCompeticion(new Size(1000, 700), new Point(0, 0), carrera, FormWindowState.Normal);
			f.Show();
			Application.DoEvents();
			return f;
		}

		/// <summary>
		/// Select moves focus to the button first, so the control being left validates as on a real
		/// click; the 10 × 10 ms pumping then lets follow-up work run.
		/// </summary>
		static void Pulsar(object f, string boton)
		{
			// The form's own button: embedded forms have buttons of the same names.
			Button b = C<Button>(f, boton);
			b.Select();
			b.PerformClick();
			for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
		}

		static T C<T>(object f, string nombre) where T : class
		{
			return f.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) as T;
		}

		/// <summary>
		/// Takes control-name and text pairs; every value is typed as text and pushed to the entity
		/// with WriteValue.
		/// </summary>
		static void Escribir(object f, params string[] campoValor)
		{
			for (int i = 0; i < campoValor.Length; i += 2)
			{
				Control c = C<Control>(f, campoValor[i]);
				c.Text = campoValor[i + 1];
				foreach (Binding b in c.DataBindings) b.WriteValue();
			}
		}

		/// <summary>
		/// Cronometrar as the user does it: FElegir picks the part, then FCronometrar, with its
		/// embedded FCronoClasificacion or FCronoSector, takes each entry's times in bib order.
		/// </summary>
		static void Cronometrar(FCompeticion fc, Func<object, bool> parte, params string[][] tiempos)
		{
			// FElegir is queued before FCronometrar because the click opens them in that order.
			Cuando<FElegir>(fe =>
			{
				ListBox lb = C<ListBox>(fe, "lbLista");
				// First throws when no part matches; the tick's handler then records the message
				// and closes FElegir.
				lb.SelectedItem = lb.Items.Cast<object>().First(parte);
				Pulsar(fe, "btOK");
			});
			Cuando<FCronometrar>(fcr =>
			{
				foreach (string[] t in tiempos)
				{
					// "f" is the embedded timing form; times are applied for each entry, and
					// Siguiente moves on except after the last array, compared by reference since
					// each Llegada call makes a new array.
					Escribir(C<Form>(fcr, "f"), t);
					Pulsar(fcr, "btAplicar");
					if (t != tiempos[tiempos.Length - 1]) Pulsar(fcr, "btSiguiente");
				}
				Pulsar(fcr, "btSalir");
			});
			// The click comes last; the two queued actions wait for the forms it opens.
			Pulsar(fc, "btCronometrar");
		}

		/// <summary>
		/// Start is 10:00:00.000 and arrival 10:mm:ss.000, so the time is mm:ss; for example ("2",
		/// "40") gives 2 min 40 s.
		/// </summary>
		static string[] Llegada(string minutos, string segundos)
		{
			return new[] { "txtHoraSalida", "10", "txtMinutosSalida", "0", "txtSegundosSalida", "0", "txtMilesimasSalida", "0",
				"txtHoraLLegada", "10", "txtMinutosLLegada", minutos, "txtSegundosLLegada", segundos, "txtMilesimasLLegada", "0" };
		}

		/// <summary>
		/// Returns the direct children of type T first, then those found deeper, child by child.
		/// </summary>
		static IEnumerable<T> Todos<T>(Control c)
		{
			return c.Controls.OfType<T>().Concat(c.Controls.Cast<Control>().SelectMany(Todos<T>));
		}

		/// <summary>The classification FClasificacion shows: pilots' names by position.</summary>
		static string[] Clasificacion(FCompeticion fc, Func<object, bool> parte)
		{
			Pulsar(fc, "btClasificacion");
			// Exactly one FClasificacion is expected among the hosted controls.
			FClasificacion fcl = Todos<FClasificacion>(fc).Single();
			ListBox lb = C<ListBox>(fcl, "lbCronometrables");
			lb.SelectedItem = lb.Items.Cast<object>().First(parte);
			Pulsar(fcl, "btOK");
			// Names are read in control order, which the tests take as classification order.
			return Todos<CMuestraClasificacionCarrera>(fcl).Select(m => C<Label>(m, "lblNombrePiloto").Text).ToArray();
		}

		/// <summary>
		/// The official heat is matched by its display text; stages are matched by Tipo.
		/// </summary>
		static readonly Func<object, bool> MangaOficial = o => o.ToString().Contains("Manga oficial");
		static readonly Func<object, bool> Tramo = o => o is ECronometrable && ((ECronometrable)o).Tipo == TipoCronometrable.Tramo;

		[Fact]
		public void Competicion_AbreCadaParteDeSubidaYRally()
		{
			ECampeonato c = Campeonato();
			foreach (ECarrera carrera in new ECarrera[] { Subida(c), Rally(c) })
			{
				FCompeticion fc = Abrir(carrera);
				// Only a rally shows the sectors button.
				Assert.Equal(carrera is ERally, C<Button>(fc, "btSectores").Visible);
				var partes = new List<KeyValuePair<string, Type>>
				{
					new KeyValuePair<string, Type>("btInscritos", typeof(FInscrito)),
					new KeyValuePair<string, Type>("btSanciones", typeof(FColeccion)),
					new KeyValuePair<string, Type>("btPuntuables", typeof(FCampeonatoPuntuable)),
					new KeyValuePair<string, Type>("btDocumentos", typeof(FColeccion)),
					new KeyValuePair<string, Type>("btOficiales", typeof(FOficialesCarrera)),
					new KeyValuePair<string, Type>("btClasificacion", typeof(FClasificacion)),
					new KeyValuePair<string, Type>("btGaleria", typeof(FGaleria)),
				};
				if (carrera is ERally) partes.Add(new KeyValuePair<string, Type>("btSectores", typeof(FSector)));
				foreach (var parte in partes)
				{
					// Sanctions are those of the entry chosen in FDialogo.
					if (parte.Key == "btSanciones") Cuando<FDialogo>(fd => Pulsar(fd, "btOK"));
					Pulsar(fc, parte.Key);
					// formActual is the form FCompeticion hosts after the click.
					Form hospedada = C<Form>(fc, "formActual");
					FColeccion lista = hospedada as FColeccion;
					// For a hosted listing its embedded editor is checked, or the listing itself
					// when it has none.
					Form ficha = lista != null ? C<Form>(lista, "formHijo") ?? lista : hospedada;
					Assert.True(parte.Value.IsInstanceOfType(ficha), parte.Key + ": " + ficha);
				}
				Pulsar(fc, "btSalir");
				// Leaving hides FCompeticion.
				Assert.False(fc.Visible);
			}
			Assert.Empty(mMensajes);
		}

		[Fact]
		public void Puntuable_ConTablaFijaTomaUnaFilaYSeCierra()
		{
			FCompeticion fc = Abrir(Subida(Campeonato()));
			Pulsar(fc, "btPuntuables");
			FCampeonatoPuntuable fcp = C<FCampeonatoPuntuable>(C<FColeccion>(fc, "formActual"), "formHijo");
			ComboBox cb = C<ComboBox>(fcp, "cbTipoCalculoPuntos");
			// "Tabla Fija" picked in the list, as the user commits it.
			cb.Select();
			cb.SelectedValue = TipoCalculoPuntos.TFija;
			// Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
			// protected raiser is called through reflection.
			typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cb, new object[] { EventArgs.Empty });
			C<NumericUpDown>(fcp, "nudPuntos").Value = 25;
			Pulsar(fcp, "btAgregar");
			// One 25-point row added to the fixed table.
			Assert.Equal(1, C<ListBox>(fcp, "lbTabla").Items.Count);
			Pulsar(fc, "btSalir");
			Assert.False(fc.Visible);
		}

		[Fact]
		public void Subida_CronometrarMangaYVerClasificacion()
		{
			FCompeticion fc = Abrir(Subida(Campeonato()));
			// Ana (bib 1) takes 2:40 and Bea 2:30, so Bea ranks first.
			Cronometrar(fc, MangaOficial, Llegada("2", "40"), Llegada("2", "30"));
			Assert.Equal(new[] { "Bea, Prueba", "Ana, Prueba" }, Clasificacion(fc, MangaOficial));
		}

		[Fact]
		public void Cronometrar_SinFilaElegidaOSinPoderGuardarNoCierra()
		{
			FCompeticion fc = Abrir(Subida(Campeonato()));
			// Both values are set inside queued actions and checked after FCompeticion regains
			// control.
			bool abierta = false;
			DialogResult sinFila = DialogResult.OK;
			Cuando<FElegir>(fe =>
			{
				// OK with no row chosen warns and does not close.
				Pulsar(fe, "btOK");
				// Read right after the first OK: the form stays open with DialogResult None.
				sinFila = fe.DialogResult;
				ListBox lb = C<ListBox>(fe, "lbLista");
				lb.SelectedItem = lb.Items.Cast<object>().First(MangaOficial);
				Pulsar(fe, "btOK");
			});
			Cuando<FCronometrar>(fcr =>
			{
				// Hour 25 cannot be saved: leaving keeps the form open with the times typed.
				Escribir(C<Form>(fcr, "f"), "txtHoraSalida", "25");
				Pulsar(fcr, "btSalir");
				abierta = fcr.Visible;
				// Valid times are then typed, and the second exit closes the form.
				Escribir(C<Form>(fcr, "f"), Llegada("2", "40"));
				Pulsar(fcr, "btSalir");
			});
			Pulsar(fc, "btCronometrar");
			Assert.True(abierta);
			Assert.Equal(DialogResult.None, sinFila);
			// The first recorded box is the no-row warning.
			Assert.Equal("Debe elegir una fila.", mMensajes[0]);
		}

		[Fact]
		public void Rally_CronometrarTramoYSectorYVerClasificacion()
		{
			ERally r = Rally(Campeonato());
			FCompeticion fc = Abrir(r);
			// On the stage Ana takes 5:10 and Bea 5:20.
			Cronometrar(fc, Tramo, Llegada("5", "10"), Llegada("5", "20"));
			// A sector is timed in FCronoSector; its time is kept per entry.
			Cronometrar(fc, o => o is ECronometrable && ((ECronometrable)o).Tipo == TipoCronometrable.Sector, Llegada("59", "0"));
			// Only one entry is timed on the sector, so only Ana (bib 1) gets the 59-minute sector
			// time.
			Assert.Equal(TimeSpan.FromMinutes(59), new EPilotoCarrera(r.PilotosCarrera[0].Id).TiemposPilotoSector[0].Tiempo);
			// A rally entry shows its co-driver under the pilot.
			Assert.Equal(new[] { "Ana, Prueba\nCopi Ana, Prueba", "Bea, Prueba\nCopi Bea, Prueba" }, Clasificacion(fc, Tramo));
		}

		[Fact]
		public void Rally_SancionEnUnTramoTrasCronometrarOtroDejaBienElTotal()
		{
			ERally r = Rally(Campeonato());
			AgregarTramo(r, 2);
			// FCompeticion is opened on a fresh instance read back by Id.
			FCompeticion fc = Abrir(new ERally(r.Id));
			Cronometrar(fc, o => o.ToString().Contains("Tramo: TC1"), Llegada("5", "10"), Llegada("5", "20"));
			// TC2 gives Ana 6:00 and Bea 5:50.
			Cronometrar(fc, o => o.ToString().Contains("Tramo: TC2"), Llegada("6", "0"), Llegada("5", "50"));
			// 15 s on Ana in TC1, given in FSancion of her entry.
			Cuando<FDialogo>(fd => Pulsar(fd, "btOK"));
			Pulsar(fc, "btSanciones");
			FColeccion lista = (FColeccion)C<Form>(fc, "formActual");
			Pulsar(lista, "btNuevo");
			FSancion fs = (FSancion)C<Form>(lista, "formHijo");
			ComboBox tipo = C<ComboBox>(fs, "cbTipoSancion"), crono = C<ComboBox>(fs, "cbCronometrable");
			tipo.SelectedValue = TipoSancion.Temporal;
			// The type set in code is pushed to the sanction now rather than on validation.
			tipo.DataBindings[0].WriteValue();
			crono.SelectedItem = crono.Items.Cast<object>().First(o => o.ToString().Contains("Tramo: TC1"));
			// Raises the committed event by hand, as a user's pick would.
			typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(crono, new object[] { EventArgs.Empty });
			Escribir(fs, "txtHora", "0", "txtMinutos", "0", "txtSegundos", "15", "txtMilesimas", "0", "txtMotivo", "Salida anticipada");
			Pulsar(fs, "btGuardar");
			// Ana 5:10 + 6:00 + 0:15, Bea 5:20 + 5:50.
			Assert.Equal(new[] { new TimeSpan(0, 11, 25), new TimeSpan(0, 11, 10) },
				new ERally(r.Id).ClasificacionesRally.Cast<EClasificacionTotalRally>().OrderBy(c => c.PilotoCarrera.Dorsal).Select(c => c.TiempoEfectivo));
		}

		[Fact]
		public void CerrarCarrera_PasaLosPuntosALaClasificacionDelCampeonato()
		{
			ECampeonato c = Campeonato();
			ESubida s = Subida(c);
			FCompeticion fc = Abrir(s);
			Cronometrar(fc, MangaOficial, Llegada("2", "40"), Llegada("2", "30"));
			Pulsar(fc, "btCerrar");
			Assert.True(new ECarrera(s.Id).EstaCerrada);
			// The class's general classification is ordered by position; Bea's 2:30 beats Ana's
			// 2:40.
			var general = new ECampeonato(clase.Id).ClasificacionesGenerales.Cast<EClasificacionGeneralPiloto>().OrderBy(g => g.Puesto).ToList();
			Assert.Equal(new[] { "Bea", "Ana" }, general.Select(g => g.Piloto.Nombre));
			// The winner holds more points than the runner-up.
			Assert.True(general[0].Puntos > general[1].Puntos);
		}
	}
}
