/*
 * xUnit tests that drive the race-management entities end to end. Each test starts by calling
 * BaseDatos.Nueva(), then builds its data through the static helpers below. Those helpers cover
 * pilots with a vehicle, licences, hill climbs, rallies with crews and sectors, timed runs,
 * sanctions, and a championship/group/class tree. Objects are persisted with Guardar, and most
 * assertions then read state back through a new instance built from the Id or key. That way they
 * check what was stored and recalculated, not the in-memory objects. Helpers that add child rows
 * leave saving to the caller unless their code calls Guardar themselves.
 */
using System;
using Aldatix.Negocio;
using Negocio;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The business jobs of 002_Negocio through its entities on a fresh database.
	/// </summary>
	public class NegocioTests
	{
		/// <summary>
		/// Counter behind the "P1", "P2"… Nifs handed out by NuevoPiloto. It is static and never
		/// reset, so the numbers keep rising across tests. Because each test works on a new
		/// database, this only matters for keeping Nifs distinct inside one test.
		/// </summary>
		static int mNif;

		/// <summary>
		/// Creates and saves a pilot together with one vehicle. The single Guardar at the end
		/// stores both. Inscribir later takes this vehicle as the registered one.
		/// </summary>
		static EPiloto NuevoPiloto(string nombre)
		{
			EPiloto p = new EPiloto();
			p.Nif = "P" + (++mNif);
			p.Nombre = nombre;
			p.Apellidos = "Prueba";
			p.Email = nombre + "@a.es";
			EVehiculo v = p.Vehiculos.AddNew();
			// The plate reuses the generated Nif, so each pilot's vehicle gets a distinct plate as
			// well.
			v.Matricula = p.Nif;
			v.Marca = "Seat";
			v.Modelo = "Ibiza";
			p.Guardar();
			return p;
		}

		/// <summary>
		/// Saves a licence whose name is derived from its code, e.g. "PIL" gives "Licencia PIL".
		/// </summary>
		static ELicencia NuevaLicencia(string codigo, TipoDirigido tipo)
		{
			ELicencia l = new ELicencia();
			l.Codigo = codigo;
			l.Nombre = "Licencia " + codigo;
			l.TipoDirigido = tipo;
			l.Guardar();
			return l;
		}

		/// <summary>
		/// One-day hill climb, with start and end on the same date. Its coefficient of 10 is the
		/// factor behind the expected points elsewhere, e.g. 10 × 3 vehicles / place.
		/// </summary>
		static ESubida NuevaSubida(string alias, DateTime fecha)
		{
			ESubida s = new ESubida();
			s.Nombre = "Subida " + alias;
			s.Alias = alias;
			s.FechaComienzo = s.FechaFin = fecha;
			s.Coeficiente = 10;
			s.Guardar();
			return s;
		}

		/// <summary>
		/// Adds an authorised registration to the race's collection but does not save it. Callers
		/// can therefore check ErrorDePropiedad first, or change the entry, before calling Guardar.
		/// </summary>
		static EPilotoCarrera Inscribir(ECarrera c, EPiloto p, int dorsal)
		{
			EPilotoCarrera i = c.PilotosCarrera.AddNew();
			i.Piloto = p;
			// Falls back to null when the pilot has no vehicles; InscritoSinVehiculoNoSeGuarda
			// relies on a null vehicle being refused on save.
			i.Vehiculo = p.Vehiculos.Count > 0 ? p.Vehiculos[0] : null;
			i.Dorsal = dorsal;
			i.Estado = TipoEstado.Autorizado;
			return i;
		}

		/// <summary>
		/// Linear search for the run of the given type in the named phase. Returns null when the
		/// race has none, which is the case until phases have been saved.
		/// </summary>
		static EManga Manga(ESubida s, TipoManga tipo, string fase)
		{
			foreach (EManga m in s.Mangas)
				if (m.TipoManga == tipo && m.NombreFase == fase)
					return m;
			return null;
		}

		// Times a run: start 10:00:00.000, finish after the given seconds.
		static void Cronometrar(EClasificacionCarrera c, int segundos)
		{
			c.HoraSalida = "10";
			c.MinutosSalida = "00";
			c.SegundosSalida = "00";
			c.MilesimasSalida = "000";
			// Integer arithmetic. For 3700 s: hour 10 + 1 = 11, minutes 61 % 60 = 1, seconds 40,
			// i.e. 11:01:40. For 90 s: 10, 1, 30. The parts are written without zero padding.
			c.HoraLLegada = (10 + segundos / 3600).ToString();
			c.MinutosLLegada = (segundos / 60 % 60).ToString();
			c.SegundosLLegada = (segundos % 60).ToString();
			c.MilesimasLLegada = "000";
		}

		/// <summary>
		/// Attaches a one-minute sanction (00:01:00.000) to a registration and saves it at once. A
		/// null ECronometrable is used in the rally tests for a sanction on the whole rally rather
		/// than on one stage.
		/// </summary>
		static ESancion Sancionar(EPilotoCarrera i, ECronometrable c, TipoSancion tipo)
		{
			ESancion s = i.Sanciones.AddNew();
			s.Cronometrable = c;
			s.TipoSancion = tipo;
			s.Motivo = "Prueba";
			s.Hora = "00";
			s.Minutos = "01";
			s.Segundos = "00";
			s.Milesimas = "000";
			s.Guardar();
			return s;
		}

		// A championship with one group and one class; the race scores for it.
		static ECampeonato NuevaClase(ECarrera carrera)
		{
			// The top championship must be saved before it can get a group. The group is then
			// stored through c.Guardar, and the class through g.Guardar, each parent being saved
			// after its child is added.
			ECampeonato c = new ECampeonato();
			c.Nombre = "Campeonato";
			c.Alias = "C";
			c.Guardar();
			ECampeonato g = c.GetGrupos().AddNew();
			g.Nombre = "Grupo";
			c.Guardar();
			ECampeonato clase = g.GetClases().AddNew();
			clase.Nombre = "Clase";
			clase.CilindradaMaxima = 5000;
			g.Guardar();
			// The race scores for the top championship, not the class. The class and group results
			// tested later are reached through that link.
			carrera.CampeonatosPuntuables.AddNew().Campeonato = c;
			carrera.Guardar();
			return clase;
		}

		// A hill climb with one phase whose official run is timed: Ana 90 s, Eva 100 s, Luz 110 s,
		// all entered in the class.
		static EManga SubidaCronometrada(out ECampeonato clase, out EPilotoCarrera[] inscritos)
		{
			// Registrations are entered in the class before any phase exists. Setting one desired
			// phase and saving then creates the runs, which already carry a row for each
			// registered pilot.
			ESubida s = NuevaSubida("S1", new DateTime(2030, 5, 1));
			clase = NuevaClase(s);
			inscritos = new EPilotoCarrera[3];
			string[] nombres = { "Ana", "Eva", "Luz" };
			for (int n = 0; n < 3; n++)
			{
				inscritos[n] = Inscribir(s, NuevoPiloto(nombres[n]), n + 1);
				inscritos[n].CampeonatosInscrito.AddNew().Campeonato = clase;
				inscritos[n].Guardar();
			}
			s.NumeroFasesDeseado = 1;
			s.Guardar();
			// Read through a fresh instance so that Mangas holds the runs created by the save
			// above.
			EManga m = Manga(new ESubida(s.Id), TipoManga.MOfcial, "A");
			for (int n = 0; n < 3; n++)
				Cronometrar(m.GetClasificacion(inscritos[n]), 90 + 10 * n);
			m.Guardar();
			return m;
		}

		/// <summary>
		/// Returns the class points ordered by place, using Puesto − 1 as the index. It expects the
		/// places 1 to Count to appear once each. For 90/100/110 s with coefficient 10 it returns
		/// {30, 15, 10}.
		/// </summary>
		static int[] Puntos(ECampeonato clase, EManga m)
		{
			// Reloading the run ensures the points read are the ones stored by the last Guardar.
			EColeccion<EClasificacionCarreraCampeonatoConPuntos> col = EClasificacionCarreraCampeonatoConPuntos.GetCollection(clase, new EManga(m.Id));
			int[] puntos = new int[col.Count];
			foreach (EClasificacionCarreraCampeonatoConPuntos c in col)
				puntos[c.Puesto - 1] = c.Puntos;
			return puntos;
		}

		// A rally with two crews (Ana and Eva, each with a copilot) and, when asked, three sectors.
		static ERally NuevoRally(out EPilotoCarrera[] inscritos)
		{
			// Coefficient 10, as in NuevaSubida, so rally points follow the same 10 × crews /
			// place rule.
			ERally r = new ERally();
			r.Nombre = "Rally";
			r.Alias = "R1";
			r.FechaComienzo = r.FechaFin = new DateTime(2030, 7, 1);
			r.Coeficiente = 10;
			r.Guardar();
			inscritos = new EPilotoCarrera[2];
			string[] nombres = { "Ana", "Eva" };
			for (int n = 0; n < 2; n++)
			{
				// Each crew needs a saved copilot before it is saved. InscripcionesYSusReglas
				// shows a rally registration without one being flagged.
				ECopiloto co = new ECopiloto();
				co.Nif = "C" + n;
				co.Nombre = "Copiloto" + n;
				co.Apellidos = "Prueba";
				co.Email = "c" + n + "@a.es";
				co.Guardar();
				inscritos[n] = Inscribir(r, NuevoPiloto(nombres[n]), n + 1);
				inscritos[n].Copiloto = co;
				inscritos[n].Guardar();
			}
			// Three sectors are added after the crews are saved, so each sector gets a time row
			// for both crews. All of them have section 1; Numero 1–3 is given on save.
			for (int n = 0; n < 3; n++)
			{
				ESector sec = r.Sectores.AddNew();
				sec.NumeroSeccion = 1;
				sec.CHIni = "CH" + n;
			}
			r.Guardar();
			return r;
		}

		static ETramo NuevoTramo(ERally r, ESector sector, string nombre)
		{
			// Both sector and race are set here. RallySectoresYTramos shows that the sector alone
			// is enough.
			ETramo t = new ETramo();
			t.Sector = sector;
			t.Carrera = r;
			t.Nombre = nombre;
			t.Guardar();
			return t;
		}

		static EClasificacionCarrera Total(ERally r, EPilotoCarrera i)
		{
			// Reloads the rally so the totals reflect every save made so far. Returns null if the
			// registration has no total row.
			foreach (EClasificacionCarrera c in new ERally(r.Id).ClasificacionesRally)
				if (c.PilotoCarrera.Equals(i))
					return c;
			return null;
		}

		/// <summary>
		/// Pilot saved first with its address only, then again with a vehicle and a pilot licence.
		/// The test then checks loading by Nif and by Id, undo, address removal and cascading
		/// delete.
		/// </summary>
		[Fact]
		public void PilotoConDireccionVehiculoYLicencia()
		{
			BaseDatos.Nueva();
			EPiloto p = new EPiloto();
			p.Nif = "12345678Z";
			p.Nombre = "Ana";
			p.Apellidos = "Sol";
			p.Direccion = new EDireccion();
			p.Direccion.Domicilio = "Mayor 1";
			p.Direccion.CodigoPostal = "48001";
			p.Guardar();
			EVehiculo v = p.Vehiculos.AddNew();
			v.Matricula = "1234-BCD";
			v.Marca = "Seat";
			v.Modelo = "Ibiza";
			ELicenciaPiloto lp = p.LicenciasPiloto.AddNew();
			lp.Numero = "N1";
			lp.Licencia = NuevaLicencia("PIL", TipoDirigido.Pilotos);
			p.Guardar();

			// The string constructor loads the pilot by its Nif.
			EPiloto c = new EPiloto("12345678Z");
			Assert.Equal("Ana", c.Nombre);
			Assert.Equal("Mayor 1", new EPiloto(p.Id).Direccion.Domicilio);
			Assert.Equal("1234-BCD", c.Vehiculos[0].Matricula);
			Assert.Equal("PIL", c.LicenciasPiloto[0].Licencia.Codigo);
			c.Nombre = "Eva";
			// Deshacer throws away the unsaved name change and restores the stored value.
			c.Deshacer();
			Assert.Equal("Ana", c.Nombre);

			// Emptying the address unlinks it and deletes it once nobody uses it.
			int idDir = c.Direccion.Id;
			// Clearing both address fields and saving empties the address.
			c.Direccion.Domicilio = null;
			c.Direccion.CodigoPostal = null;
			c.Guardar();
			Assert.Null(new EPiloto(p.Id).Direccion);
			Assert.False(new EDireccion(idDir).Existe);

			// Deleting the pilot also removes its vehicle and its licence link, as the three
			// checks below show.
			c.Eliminar();
			Assert.False(new EPiloto(p.Id).Existe);
			Assert.False(new EVehiculo(v.Id).Existe);
			Assert.False(new ELicenciaPiloto(lp.Id).Existe);
		}

		/// <summary>
		/// Licences filtered by who they are aimed at, blocked deletion while held, and withdrawal
		/// from the lists.
		/// </summary>
		[Fact]
		public void Licencias()
		{
			BaseDatos.Nueva();
			ELicencia pil = NuevaLicencia("PIL", TipoDirigido.Pilotos);
			NuevaLicencia("OTR", TipoDirigido.Otros);
			// Only the Pilotos licence is returned; the Otros one is filtered out.
			Assert.Single(ELicencia.GetCollection(TipoDirigido.Pilotos));
			// The combo item for a licence carries its code as Value.
			Assert.Equal("OTR", ELicencia.GetCollectionCombo(TipoDirigido.Otros)[0].Value);

			// A licence held by someone cannot be deleted; one given low drops out of the lists.
			EPiloto p = NuevoPiloto("Ana");
			ELicenciaPiloto lp = p.LicenciasPiloto.AddNew();
			lp.Numero = "N1";
			lp.Licencia = pil;
			p.Guardar();
			// Fails because Ana holds this licence through her saved ELicenciaPiloto.
			Assert.Throws<Exception>(() => new ELicencia("PIL").Eliminar());
			// The change takes effect only after Guardar; afterwards GetCollection no longer
			// returns the licence.
			pil.DarAltaBaja(false);
			pil.Guardar();
			Assert.Empty(ELicencia.GetCollection(TipoDirigido.Pilotos));
		}

		/// <summary>
		/// Two users saved in order on a new database, then checked for default permissions, an
		/// added permission, and how the password is stored across saves.
		/// </summary>
		[Fact]
		public void UsuariosContrasenhaYPermisos()
		{
			BaseDatos.Nueva();
			EUsuario admin = new EUsuario();
			admin.Nif = "U1";
			admin.Nombre = "Ana";
			admin.Apellidos = "Sol";
			admin.Email = "a@a.es";
			admin.Nick = "anasol";
			// Set in clear text; the checks below compare the stored value with ObtenerPass of the
			// clear text.
			admin.Contrasenha = "clave1";
			admin.Guardar();
			EUsuario otro = new EUsuario();
			otro.Nif = "U2";
			otro.Nombre = "Eva";
			otro.Apellidos = "Luna";
			otro.Email = "e@a.es";
			otro.Nick = "evaluna";
			otro.Contrasenha = "clave2";
			otro.Guardar();

			// The first user becomes Administrador, the others Publico.
			EPermiso pa = new EUsuario(admin.Id).GetMayorPermiso();
			Assert.Equal(TipoPermiso.Administrador, pa.Tipo);
			Assert.Equal(TipoPermiso.Publico, new EUsuario(otro.Id).GetMayorPermiso().Tipo);
			// Administrador ranks at or above Secretario.
			Assert.True(pa.PermisoIgualOSuperior(TipoPermiso.Secretario));

			// A Secretario added to the second user outranks Publico, but does not count as Cronometrador.
			otro.Permisos.AddNew().Tipo = TipoPermiso.Secretario;
			// The added Secretario permission is stored by saving the user.
			otro.Guardar();
			EPermiso ps = new EUsuario(otro.Id).GetMayorPermiso();
			Assert.Equal(TipoPermiso.Secretario, ps.Tipo);
			// Secretario does not reach Cronometrador, so that level sits above it.
			Assert.False(ps.PermisoIgualOSuperior(TipoPermiso.Cronometrador));

			// The password is stored hashed and still matches after the user is saved again.
			EUsuario c = new EUsuario(admin.Id);
			Assert.Equal(c.ObtenerPass("clave1"), c.Contrasenha);
			c.Nombre = "Ana María";
			// Saving an unrelated change must not hash the already-stored value a second time; the
			// stored value still equals ObtenerPass("clave1").
			c.Guardar();
			Assert.Equal(c.ObtenerPass("clave1"), new EUsuario(admin.Id).Contrasenha);
			// A new clear-text password is hashed on the next save.
			c.Contrasenha = "nueva1";
			c.Guardar();
			Assert.Equal(c.ObtenerPass("nueva1"), new EUsuario(admin.Id).Contrasenha);
		}

		/// <summary>
		/// Registration rules: no duplicates in a race, no overlapping dates, a rally copilot, and
		/// unique bib numbers.
		/// </summary>
		[Fact]
		public void InscripcionesYSusReglas()
		{
			BaseDatos.Nueva();
			DateTime dia = new DateTime(2030, 5, 1);
			ESubida s1 = NuevaSubida("S1", dia);
			ESubida s2 = NuevaSubida("S2", dia);
			EPiloto ana = NuevoPiloto("Ana");
			// Ana's first registration is saved, so the checks below see it as existing.
			Inscribir(s1, ana, 1).Guardar();

			// Twice in the same race, or in another race on the same dates, is refused.
			Assert.NotNull(Inscribir(s1, ana, 2).ErrorDePropiedad(EPilotoCarrera.NPPiloto));
			// S2 is read back fresh. A different race on the same day is refused for Ana, while
			// Eva, with no other registration, passes.
			Assert.NotNull(Inscribir(new ESubida(s2.Id), ana, 1).ErrorDePropiedad(EPilotoCarrera.NPPiloto));
			Assert.Null(Inscribir(s2, NuevoPiloto("Eva"), 1).ErrorDePropiedad(EPilotoCarrera.NPPiloto));
			// So is a longer race whose dates hold the other one's.
			ESubida larga = NuevaSubida("S3", dia.AddDays(-1));
			// S3 runs from the day before to the day after, so it contains S1's date.
			larga.FechaFin = dia.AddDays(1);
			larga.Guardar();
			Assert.NotNull(Inscribir(new ESubida(larga.Id), ana, 1).ErrorDePropiedad(EPilotoCarrera.NPPiloto));
			Assert.True(new ESubida(s1.Id).EstaInscrito(ana));

			// A rally needs a copilot, who cannot be the pilot, and its bib numbers are unique.
			ERally r = new ERally();
			// Set ten days later, so Ana's hill-climb registration does not clash with the rally
			// dates.
			r.Nombre = "Rally";
			r.Alias = "R1";
			r.FechaComienzo = r.FechaFin = dia.AddDays(10);
			r.Guardar();
			EPilotoCarrera ir = Inscribir(r, ana, 7);
			Assert.NotNull(ir.ErrorDePropiedad(EPilotoCarrera.NPCopiloto));
			ECopiloto co = new ECopiloto();
			co.Nif = "C1";
			co.Nombre = "Luis";
			co.Apellidos = "Mar";
			co.Email = "l@a.es";
			co.Guardar();
			ir.Copiloto = co;
			// With a copilot who is not Ana, the copilot error clears.
			Assert.Null(ir.ErrorDePropiedad(EPilotoCarrera.NPCopiloto));
			ir.Guardar();
			// Bib 7 is already taken by Ana's saved rally entry, so Eva's entry is flagged on the
			// bib.
			Assert.NotNull(Inscribir(r, NuevoPiloto("Eva"), 7).ErrorDePropiedad(EPilotoCarrera.NPDorsal));
		}

		/// <summary>
		/// A registration without a vehicle is refused on save, and nothing is stored.
		/// </summary>
		[Fact]
		public void InscritoSinVehiculoNoSeGuarda()
		{
			BaseDatos.Nueva();
			ESubida s = NuevaSubida("S1", new DateTime(2030, 5, 1));
			EPilotoCarrera i = Inscribir(s, NuevoPiloto("Ana"), 1);
			i.Vehiculo = null;
			// The failed save must leave the race with no registrations.
			Assert.Throws<RequeridoPropertyException>(() => i.Guardar());
			Assert.Empty(new ESubida(s.Id).PilotosCarrera);
		}

		/// <summary>
		/// Briefing documents: each race lists only its own, and absent pilots are worked out from
		/// the attendance list.
		/// </summary>
		[Fact]
		public void DocumentosDeLaCarrera()
		{
			BaseDatos.Nueva();
			ESubida s = NuevaSubida("S1", new DateTime(2030, 5, 1));
			EPilotoCarrera ana = Inscribir(s, NuevoPiloto("Ana"), 1);
			ana.Guardar();
			EPilotoCarrera eva = Inscribir(s, NuevoPiloto("Eva"), 2);
			eva.Guardar();
			// The document is tied to race s; only Ana is recorded as attending.
			EDocListaBriefing b = new EDocListaBriefing(s);
			b.Codigo = "B1";
			b.Emisor = TipoCargoOficial.DCarrera;
			b.Receptores.AddNew().Receptor = TipoCargoOficial.CDeportivo;
			b.AsistenciasBriefing.AddNew().PilotoCarrera = ana;
			b.Guardar();
			// A second document on another race, which must not appear in s's list.
			EDocListaBriefing otro = new EDocListaBriefing(NuevaSubida("S2", new DateTime(2030, 6, 1)));
			otro.Codigo = "B2";
			otro.Guardar();

			// Each race lists only its own documents.
			EDocListaBriefing c = (EDocListaBriefing)Assert.Single(new ECarrera(s.Id).Documentos);
			// The sender's display text comes from the DCarrera value.
			Assert.Equal("Director de Carrera", c.EmisorToString);
			Assert.True(c.TieneReceptor(TipoCargoOficial.CDeportivo));
			// Eva is the only registered pilot without an attendance row.
			Assert.Equal(eva, Assert.Single(c.GetNoPresentadosAlBriefing()));
		}

		/// <summary>
		/// Runs are generated from the desired number of phases and regenerated when phases are
		/// removed or added.
		/// </summary>
		[Fact]
		public void SubidaFasesYMangas()
		{
			BaseDatos.Nueva();
			ESubida s = NuevaSubida("S1", new DateTime(2030, 5, 1));
			Inscribir(s, NuevoPiloto("Ana"), 1).Guardar();
			s.HayEntrenosLibres = true;
			s.NumeroFasesDeseado = 2;
			s.Guardar();

			// Each phase has official practice and an official run, plus free practice.
			ESubida c = new ESubida(s.Id);
			// 2 phases × 3 runs (official practice, official run and free practice) = 6.
			Assert.Equal(6, c.Mangas.Count);
			Assert.Equal(2, c.NumeroFasesActual);
			// A freshly loaded race has no pending changes.
			Assert.False(c.EstaSucio);
			EManga m = Manga(c, TipoManga.MOfcial, "B");
			// Runs created on save already hold a row for the pilot registered beforehand.
			Assert.NotNull(m.GetClasificacion(c.PilotosCarrera[0]));
			// Removing phase B deletes its three runs, leaving 3.
			c.EliminarFase("B");
			c.Guardar();
			Assert.Equal(3, new ESubida(s.Id).Mangas.Count);
			Assert.False(new EManga(m.Id).Existe);
			// Phases added later get their free practice too.
			c = new ESubida(s.Id);
			// Going to 3 phases gives 3 × 3 = 9 runs, free practice included.
			c.NumeroFasesDeseado = 3;
			c.Guardar();
			Assert.Equal(9, new ESubida(s.Id).Mangas.Count);
		}

		/// <summary>
		/// Run standings from recorded times, then recalculated when sanctions are saved.
		/// </summary>
		[Fact]
		public void CronometrajeClasificacionDeMangaConSanciones()
		{
			BaseDatos.Nueva();
			ESubida s = NuevaSubida("S1", new DateTime(2030, 5, 1));
			EPilotoCarrera ana = Inscribir(s, NuevoPiloto("Ana"), 1);
			ana.Guardar();
			EPilotoCarrera eva = Inscribir(s, NuevoPiloto("Eva"), 2);
			eva.Guardar();
			EPilotoCarrera luz = Inscribir(s, NuevoPiloto("Luz"), 3);
			luz.Guardar();
			s.NumeroFasesDeseado = 1;
			s.Guardar();

			// The single phase is "A"; its official run is timed for the three pilots.
			EManga m = Manga(new ESubida(s.Id), TipoManga.MOfcial, "A");
			Cronometrar(m.GetClasificacion(ana), 90);
			Cronometrar(m.GetClasificacion(eva), 100);
			Cronometrar(m.GetClasificacion(luz), 110);
			m.Guardar();
			EClasificacionCarrera c = new EManga(m.Id).GetClasificacion(eva);
			Assert.Equal(2, c.Puesto);
			// 100 s recorded, so the real time is exactly 100 s, second behind Ana's 90 s.
			Assert.Equal(TimeSpan.FromSeconds(100), c.TiempoReal);

			// A minute's sanction drops Ana to last; a disqualification takes Eva out.
			Sancionar(ana, m, TipoSancion.Temporal);
			// Sancionar saves each sanction, and the reloaded run shows standings recalculated
			// from them.
			Sancionar(eva, m, TipoSancion.Descalificacion);
			EManga r = new EManga(m.Id);
			// 90 s + 60 s sanction = 150 s, slower than Luz's 110 s, so Luz moves to first and Ana
			// to second.
			Assert.Equal(TimeSpan.FromSeconds(150), r.GetClasificacion(ana).TiempoEfectivo);
			Assert.Equal(2, r.GetClasificacion(ana).Puesto);
			Assert.Equal(1, r.GetClasificacion(luz).Puesto);
			Assert.True(r.GetClasificacion(eva).HaAbandonado());
			// A disqualified pilot counts as withdrawn and has no place.
			Assert.Equal(0, r.GetClasificacion(eva).Puesto);
		}

		/// <summary>
		/// Class points with the coefficient rule, then with a fixed table; also checks that moving
		/// a registration inside a group does not duplicate group rows.
		/// </summary>
		[Fact]
		public void PuntosPorCoeficienteYPorTablaFija()
		{
			BaseDatos.Nueva();
			ECampeonato clase;
			EPilotoCarrera[] inscritos;
			EManga m = SubidaCronometrada(out clase, out inscritos);
			// Coefficient 10 x 3 vehicles / place.
			Assert.Equal(new[] { 30, 15, 10 }, Puntos(clase, m));

			// Switching the calculation type makes CalculadorPuntos return a fixed-table
			// calculator.
			ECampeonatoPuntuable cp = new ESubida(m.Subida.Id).CampeonatosPuntuables[0];
			cp.TipoCalculoPuntos = TipoCalculoPuntos.TFija;
			CalculadorTablaFija tabla = (CalculadorTablaFija)cp.CalculadorPuntos;
			int[] fija = { 20, 10, 5, 1 };
			for (int n = 0; n < 4; n++)
			{
				ETablaFija f = tabla.Tabla.AddNew();
				// n = 0…3 gives places 1, 2, 3, 3. The fourth row repeats place 3.
				f.Puesto = n == 3 ? 3 : n + 1;
				f.Puntos = fija[n];
			}
			Assert.True(tabla.TablaConPuestosDuplicados());
			// A table with a repeated place cannot be saved.
			Assert.Throws<Exception>(() => cp.Guardar());
			tabla.Tabla.RemoveAt(3);
			// After the duplicate row is removed, the table with three places saves.
			cp.Guardar();
			EManga r = new EManga(m.Id);
			Assert.Equal(3, r.ClasificacionesManga.Count);
			// Saving the run again makes the class points follow the new table: 20, 10, 5.
			r.Guardar();
			Assert.Equal(new[] { 20, 10, 5 }, Puntos(clase, m));

			// A registration saved again, now in another class of the group, adds no second row to the group.
			ECampeonato otra = clase.Campeonato.GetClases().AddNew();
			// A second class in the same group.
			otra.Nombre = "Clase 2";
			otra.CilindradaMaxima = 5000;
			clase.Campeonato.Guardar();
			ECampeonatoInscrito ci = new EPilotoCarrera(inscritos[0].Id).CampeonatosInscrito[0];
			ci.Campeonato = otra;
			// Ana's registration now belongs to the other class; the loop checks she still has one
			// row for the group.
			ci.Guardar();
			int filas = 0;
			foreach (EClasificacionCarreraCampeonato f in new EManga(m.Id).GetClasificacion(inscritos[0]).ClasificacionesCarreraCampeonatos)
				if (f.Campeonato.Equals(clase.Campeonato))
					filas++;
			Assert.Equal(1, filas);
		}

		/// <summary>
		/// A withdrawn pilot gets place 0 and 0 points in the class, and the others move up.
		/// </summary>
		[Fact]
		public void QuienAbandonaNoTienePuestoNiPuntosEnLaClase()
		{
			BaseDatos.Nueva();
			ECampeonato clase;
			EPilotoCarrera[] inscritos;
			EManga m = SubidaCronometrada(out clase, out inscritos);
			EManga r = new EManga(m.Id);
			// Withdrawal is set on Ana's run row and saved with the run.
			r.GetClasificacion(inscritos[0]).Abandono = true;
			r.Guardar();
			// Ana withdrew: Eva and Luz take places 1 and 2, coefficient 10 x 3 vehicles / place.
			int[] puestos = new int[3], puntos = new int[3];
			// Results are indexed by registration position (Ana, Eva, Luz), not by place, because
			// Ana's place is 0.
			foreach (EClasificacionCarreraCampeonatoConPuntos c in EClasificacionCarreraCampeonatoConPuntos.GetCollection(clase, new EManga(m.Id)))
			{
				int n = Array.IndexOf(inscritos, c.ClasificacionCarrera.PilotoCarrera);
				puestos[n] = c.Puesto;
				puntos[n] = c.Puntos;
			}
			Assert.Equal(new[] { 0, 1, 2 }, puestos);
			Assert.Equal(new[] { 0, 30, 15 }, puntos);
		}

		/// <summary>
		/// Closing a race feeds the general standings. A new season then advances the year,
		/// finishes the old season and closes races still open.
		/// </summary>
		[Fact]
		public void ClasificacionDelCampeonatoCierreYNuevaTemporada()
		{
			BaseDatos.Nueva();
			ECampeonato clase;
			EPilotoCarrera[] inscritos;
			EManga m = SubidaCronometrada(out clase, out inscritos);
			ECarrera carrera = new ECarrera(m.Subida.Id);
			carrera.Cerrar();
			Assert.True(new ECarrera(carrera.Id).EstaCerrada);
			// A race that is already closed cannot be closed again.
			Assert.Throws<Exception>(() => carrera.Cerrar());

			// The points reach the general standings of the class, its group and the championship.
			foreach (ECampeonato c in new[] { clase, clase.Campeonato, clase.Campeonato.Campeonato })
			{
				// Each level has one row per pilot, 3 in all. Ana, fastest at 90 s, is first at
				// every level.
				EColeccion<EClasificacionGeneralBase> gen = new ECampeonato(c.Id).ClasificacionesGenerales;
				Assert.Equal(3, gen.Count);
				foreach (EClasificacionGeneralPiloto g in gen)
					if (g.Participante.Equals(inscritos[0].Piloto))
						Assert.Equal(1, g.Puesto);
			}

			int anho = ETemporada.Actual.Anho;
			NuevaSubida("S2", new DateTime(2030, 6, 1));
			// S2 is still open when the new season starts; the assertions show the year goes up by
			// one, the old season is finished and S2 is closed.
			ETemporada.NuevaTemporada();
			Assert.Equal(anho + 1, ETemporada.GetTemporadaActual().Anho);
			// Index 0 is taken as the earlier season.
			ETemporada vieja = ETemporada.GetCollection()[0];
			Assert.Equal(TipoEstadoTemporada.Finalizada, vieja.EstadoTemporada);
			Assert.True(new ESubida("S2").EstaCerrada);
		}

		/// <summary>
		/// Sector numbering, renumbering on removal, stage lookup by sector, and a stage taking its
		/// race from its sector.
		/// </summary>
		[Fact]
		public void RallySectoresYTramos()
		{
			BaseDatos.Nueva();
			EPilotoCarrera[] inscritos;
			ERally r = NuevoRally(out inscritos);
			ERally c = new ERally(r.Id);
			// All three were added with section 1, yet get Numero 1, 2 and 3 on save.
			Assert.Equal(new[] { 1, 2, 3 }, new[] { c.Sectores[0].Numero, c.Sectores[1].Numero, c.Sectores[2].Numero });
			// Each sector has a time for every crew; removing a sector renumbers the rest.
			Assert.Equal(2, c.Sectores[0].TiemposPilotoSector.Count);
			c.Sectores.RemoveAt(0);
			c.Guardar();
			c = new ERally(r.Id);
			// After the first sector is removed and saved, the remaining two become 1 and 2.
			Assert.Equal(new[] { 1, 2 }, new[] { c.Sectores[0].Numero, c.Sectores[1].Numero });

			ETramo t = NuevoTramo(r, c.Sectores[1], "Tramo 1");
			// DevolverTramo finds the stage placed on a sector, and returns null for a sector
			// without one.
			Assert.Equal(t.Id, ETramo.DevolverTramo(c.Sectores[1]).Id);
			Assert.Null(ETramo.DevolverTramo(c.Sectores[0]));
			// A new stage already has a row for each crew.
			Assert.NotNull(new ETramo(t.Id).GetClasificacion(inscritos[1]));

			// A stage given only its sector takes the race from it.
			ETramo t0 = new ETramo();
			// No race is set; the next check shows the stage still has rows for the rally's crews.
			t0.Sector = c.Sectores[0];
			t0.Nombre = "Tramo 0";
			t0.Guardar();
			Assert.NotNull(new ETramo(t0.Id).GetClasificacion(inscritos[0]));

			// With every sector removed, a new one is numbered as the first of an empty list.
			c = new ERally(r.Id);
			// Only the in-memory list is emptied; nothing is saved.
			while (c.Sectores.Count > 0)
				c.Sectores.RemoveAt(0);
			Assert.Equal(0, c.Sectores.AddNew().NumeroSeccion);
		}

		/// <summary>
		/// Stage times across the hour, the rally total, and rally-wide sanctions; sector times are
		/// asked for on the wrong object.
		/// </summary>
		[Fact]
		public void RallyCronometrajeTramoYTotalConSanciones()
		{
			BaseDatos.Nueva();
			EPilotoCarrera[] ins;
			ERally r = NuevoRally(out ins);
			ETramo t = NuevoTramo(r, r.Sectores[0], "Tramo 1");
			// Ana 1:01:40, Eva 1:02:10: the rally total keeps the hours.
			Cronometrar(t.GetClasificacion(ins[0]), 3700);
			// 3700 s is 11:01:40 and 3730 s is 11:02:10. Ana wins the stage by 30 s.
			Cronometrar(t.GetClasificacion(ins[1]), 3730);
			t.Guardar();
			Assert.Equal(1, new ETramo(t.Id).GetClasificacion(ins[0]).Puesto);
			EClasificacionCarrera total = new ERally(r.Id).ClasificacionesRally[0];
			// Whichever crew is listed first, its total equals its stage time, hours included.
			Assert.Equal(TimeSpan.FromSeconds(total.PilotoCarrera.Equals(ins[0]) ? 3700 : 3730), total.TiempoReal);

			// A rally-wide minute drops Ana behind Eva; disqualifying Eva leaves Ana first.
			Sancionar(ins[0], null, TipoSancion.Temporal);
			// The sanction covers the whole rally, giving Ana 3700 + 60 = 3760 s, behind Eva's
			// 3730 s.
			Assert.Equal(1, Total(r, ins[1]).Puesto);
			Assert.Equal(TimeSpan.FromSeconds(3760), Total(r, ins[0]).TiempoEfectivo);
			Sancionar(ins[1], null, TipoSancion.Descalificacion);
			// Eva's disqualification marks her as withdrawn with place 0, and Ana returns to
			// first.
			Assert.True(Total(r, ins[1]).HaAbandonado());
			Assert.Equal(0, Total(r, ins[1]).Puesto);
			Assert.Equal(1, Total(r, ins[0]).Puesto);

			// Sector times belong to sectors only.
			Assert.NotNull(r.Sectores[1].GetTiempoSector(ins[0]));
			// A stage does not provide sector times, so asking it throws.
			Assert.Throws<Exception>(() => t.GetTiempoSector(ins[0]));
			// A sector time not stored yet flags an arrival before the departure.
			ETiempoPilotoSector tps = new ETiempoPilotoSector();
			// An unsaved time with arrival at 09 and departure at 10 is flagged on the arrival
			// time.
			tps.HoraSalida = "10";
			tps.HoraLLegada = "09";
			Assert.NotNull(tps.ErrorDePropiedad(ETiempoPilotoSector.NPTiempoLLegada));
		}

		/// <summary>
		/// Officials licensed as stewards, then a race with two stewards, one of them president,
		/// looked up by post.
		/// </summary>
		[Fact]
		public void OficialesDeLaCarreraYPresidente()
		{
			BaseDatos.Nueva();
			ELicencia lic = NuevaLicencia("OFI", TipoDirigido.Oficial);
			EOficial[] of = new EOficial[2];
			for (int n = 0; n < 2; n++)
			{
				of[n] = new EOficial();
				of[n].Nif = "O" + n;
				of[n].Nombre = "Oficial" + n;
				of[n].Apellidos = "Prueba";
				ELicenciaOficial lo = of[n].LicenciasOficial.AddNew();
				lo.Numero = "L" + n;
				lo.Licencia = lic;
				lo.Cargo = TipoCargoOficial.CDeportivo;
				of[n].Guardar();
				// The licence link is saved again after the official is saved.
				lo.Guardar();
			}
			Assert.True(new EOficial(of[0].Id).PuedeEjercer(TipoCargoOficial.CDeportivo));
			// A steward licence does not allow acting as race director.
			Assert.False(new EOficial(of[0].Id).PuedeEjercer(TipoCargoOficial.DCarrera));

			// A steward and the president of the stewards, who is a steward too.
			ESubida s = NuevaSubida("S1", new DateTime(2030, 5, 1));
			for (int n = 0; n < 2; n++)
			{
				ECargo c = s.OficialesCarrera.AddNew();
				c.Cargo = TipoCargoOficial.CDeportivo;
				c.Oficial = of[n];
				// The licence is the one the official holds for the steward post.
				c.Licencia = of[n].Licencia(TipoCargoOficial.CDeportivo);
				c.EsPresidenteCD = n == 1;
			}
			s.Guardar();
			EColeccion<ECargo> cargos = new ECarrera(s.Id).OficialesCarrera;
			// Asking for the president returns of[1]; with false, of[0] comes back, the steward
			// who is not president.
			Assert.Equal(of[1], ECargo.GetCargo(TipoCargoOficial.CDeportivo, cargos, true).Oficial);
			Assert.Equal(of[0], ECargo.GetCargo(TipoCargoOficial.CDeportivo, cargos, false).Oficial);
			Assert.Null(ECargo.GetCargo(TipoCargoOficial.DCarrera, cargos, false));
			// Both stewards are listed for the post.
			Assert.Equal(2, ECargo.GetCollectionCargo(TipoCargoOficial.CDeportivo, cargos).Count);
		}

		/// <summary>
		/// A championship made in one season drops out of the season-only list once a new season
		/// starts, but stays in the list over all seasons.
		/// </summary>
		[Fact]
		public void CampeonatosDeLaTemporadaYDeTodas()
		{
			BaseDatos.Nueva();
			NuevaClase(NuevaSubida("S1", new DateTime(2030, 5, 1)));
			ETemporada.NuevaTemporada();
			Assert.Empty(ECampeonato.GetCollection(true, 0, false));
			Assert.Single(ECampeonato.GetCollection(true, 0, true));
		}

		/// <summary>
		/// Rally results reach the group and championship levels, and class points use the number
		/// of crews.
		/// </summary>
		[Fact]
		public void RallyPuntuaEnCadaNivelDelCampeonato()
		{
			BaseDatos.Nueva();
			EPilotoCarrera[] ins;
			ERally r = NuevoRally(out ins);
			// The class is created after the crews were saved, so each registration is entered in
			// it and saved again.
			ECampeonato clase = NuevaClase(r);
			foreach (EPilotoCarrera i in ins)
			{
				i.CampeonatosInscrito.AddNew().Campeonato = clase;
				i.Guardar();
			}
			ETramo t = NuevoTramo(r, r.Sectores[0], "Tramo 1");
			Cronometrar(t.GetClasificacion(ins[0]), 100);
			// Eva, at 90 s, is faster than Ana at 100 s.
			Cronometrar(t.GetClasificacion(ins[1]), 90);
			t.Guardar();

			ERally c = new ERally(r.Id);
			// Both crews have a row at group level and at championship level.
			Assert.Equal(2, EClasificacionCarreraCampeonato.GetCollection(clase.Campeonato, c).Count);
			Assert.Equal(2, EClasificacionCarreraCampeonato.GetCollection(clase.Campeonato.Campeonato, c).Count);
			// Coefficient 10 x 2 crews / place, Eva first.
			EColeccion<EClasificacionCarreraCampeonatoConPuntos> puntos = EClasificacionCarreraCampeonatoConPuntos.GetCollection(clase, c);
			Assert.Equal(2, puntos.Count);
			foreach (EClasificacionCarreraCampeonatoConPuntos p in puntos)
				Assert.Equal(p.ClasificacionCarrera.PilotoCarrera.Equals(ins[1]) ? 20 : 10, p.Puntos);
		}

		/// <summary>
		/// The rally total is the sum of stage times and is recalculated when a stage is deleted.
		/// </summary>
		[Fact]
		public void EliminarUnTramoRecalculaElTotalDelRally()
		{
			BaseDatos.Nueva();
			EPilotoCarrera[] ins;
			ERally r = NuevoRally(out ins);
			ETramo t1 = NuevoTramo(r, r.Sectores[0], "Tramo 1");
			ETramo t2 = NuevoTramo(r, r.Sectores[1], "Tramo 2");
			Cronometrar(t1.GetClasificacion(ins[0]), 100);
			t1.Guardar();
			Cronometrar(t2.GetClasificacion(ins[0]), 3600);
			t2.Guardar();
			// 100 s + 3600 s = 3700 s.
			Assert.Equal(TimeSpan.FromSeconds(3700), Total(r, ins[0]).TiempoReal);
			new ETramo(t1.Id).Eliminar();
			// With the first stage gone, only the second stage's 3600 s remains in the total.
			Assert.Equal(TimeSpan.FromSeconds(3600), Total(r, ins[0]).TiempoReal);
		}

		/// <summary>
		/// Undo on the race also discards unsaved edits to its registrations.
		/// </summary>
		[Fact]
		public void DeshacerLaCarreraDescartaLosInscritosEditados()
		{
			BaseDatos.Nueva();
			ESubida s = NuevaSubida("S1", new DateTime(2030, 5, 1));
			Inscribir(s, NuevoPiloto("Ana"), 1).Guardar();
			ECarrera c = new ECarrera(s.Id);
			c.PilotosCarrera[0].Dorsal = 9;
			// After Deshacer, saving must not write the edited bib 9; the stored bib stays 1.
			c.Deshacer();
			c.Guardar();
			Assert.Equal(1, new ECarrera(s.Id).PilotosCarrera[0].Dorsal);
		}

		/// <summary>
		/// The time gap to the previous pilot skips a withdrawn pilot, both in the run and at group
		/// level.
		/// </summary>
		[Fact]
		public void DiferenciaConElAnteriorSaltaAQuienAbandona()
		{
			BaseDatos.Nueva();
			ECampeonato clase;
			EPilotoCarrera[] inscritos;
			EManga m = SubidaCronometrada(out clase, out inscritos);
			EManga r = new EManga(m.Id);
			// Eva, second at 100 s, withdraws; Luz's gap is then measured against Ana's 90 s.
			r.GetClasificacion(inscritos[1]).Abandono = true;
			r.Guardar();
			// Eva (100 s) withdrew: Luz (110 s) is second, behind Ana (90 s), in the run and in the class.
			Assert.Equal(TimeSpan.FromSeconds(90), r.GetClasificacion(inscritos[2]).TiempoAnterior);
			// Group-level rows for the run give Luz the same previous time.
			foreach (EClasificacionCarreraCampeonato c in EClasificacionCarreraCampeonato.GetCollection(clase.Campeonato, r))
				if (c.ClasificacionCarrera.PilotoCarrera.Equals(inscritos[2]))
					Assert.Equal(TimeSpan.FromSeconds(90), c.TiempoAnterior);
		}

		/// <summary>
		/// Deleting a crew reranks the stages, and adding a stage keeps an existing withdrawal
		/// reason.
		/// </summary>
		[Fact]
		public void RallyAbandonoYEliminarUnInscrito()
		{
			BaseDatos.Nueva();
			EPilotoCarrera[] ins;
			ERally r = NuevoRally(out ins);
			ETramo t = NuevoTramo(r, r.Sectores[0], "Tramo 1");
			Cronometrar(t.GetClasificacion(ins[0]), 100);
			Cronometrar(t.GetClasificacion(ins[1]), 110);
			t.Guardar();
			// Deleting a crew ranks the stages again.
			new EPilotoCarrera(ins[0].Id).Eliminar();
			t = new ETramo(t.Id);
			// With Ana's registration deleted, Eva moves from second to first on the stage.
			Assert.Equal(1, t.GetClasificacion(ins[1]).Puesto);

			// A stage added later leaves the withdrawal reason as it was.
			t.GetClasificacion(ins[1]).Abandono = true;
			// Marking Eva as withdrawn on the stage and saving sets a withdrawal reason on her
			// rally total.
			t.Guardar();
			string motivo = Total(r, ins[1]).MotivoAbandono;
			r = new ERally(r.Id);
			NuevoTramo(r, r.Sectores[1], "Tramo 2");
			// The reason read before the second stage was added must be unchanged after it.
			Assert.Equal(motivo, Total(r, ins[1]).MotivoAbandono);
		}
	}
}
