/*
 * Tests run the entity layer end to end. Each test starts with BaseDatos.Nueva and builds a
 * vehicle through NuevoVehiculo. It then checks the entity's flags (EsNuevo, EstaSucio,
 * EstaCargado, Existe) after saving, loading, undoing, filtering and deleting, including a save
 * rolled back inside a transaction scope.
 */
using System.Globalization;
using System.Threading;
using Aldatix.Dal;
using Aldatix.Negocio;
using Negocio;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The entity framework (ESinClaveBase, EColeccion, DBd) through 002's vehicles on a fresh database.
	/// </summary>
	public class AldatixTests
	{
		/// <summary>
		/// The pilot is saved here but the vehicle is not, so the returned vehicle's reference
		/// already points at a stored row while each test decides when the vehicle itself reaches
		/// the database.
		/// </summary>
		static EVehiculo NuevoVehiculo()
		{
			EPiloto p = new EPiloto();
			p.Nif = "11111111H";
			p.Nombre = "Ana";
			p.Apellidos = "Sol";
			p.Guardar();
			EVehiculo v = new EVehiculo();
			v.Matricula = "1234-BCD";
			v.Marca = "Seat";
			v.Modelo = "Ibiza";
			v.Cilindrada = 1600;
			v.Piloto = p;
			return v;
		}

		[Fact]
		public void GuardarCargarEditarDeshacerEliminar()
		{
			BaseDatos.Nueva();
			EVehiculo v = NuevoVehiculo();
			Assert.True(v.EsNuevo && v.EstaSucio);
			v.Guardar();
			Assert.False(v.EsNuevo || v.EstaSucio);

			// Loaded by key: read on first access, with its reference.
			EVehiculo c = new EVehiculo(v.Id);
			Assert.False(c.EstaCargado);
			Assert.Equal("Seat", c.Marca);
			Assert.Equal("Ana", c.Piloto.Nombre);
			// Loading by the plate text reaches the same stored row as loading by Id.
			Assert.Equal(v.Id, new EVehiculo("1234-BCD").Id);

			c.Marca = "Fiat";
			Assert.True(c.EstaSucio);
			c.Deshacer();
			Assert.Equal("Seat", c.Marca);
			Assert.False(c.EstaSucio);

			c.Marca = "Fiat";
			c.Guardar();
			Assert.Equal("Fiat", new EVehiculo(v.Id).Marca);

			c.Eliminar();
			Assert.False(c.Existe);
			Assert.False(new EVehiculo(v.Id).Existe);
		}

		[Fact]
		public void ErrorDeValidacionFilaQueFaltaYTransaccionDeshecha()
		{
			BaseDatos.Nueva();
			EVehiculo v = NuevoVehiculo();
			v.Cilindrada = -1;
			Assert.NotNull(v.ErrorDePropiedad(EVehiculo.NPCilindrada));
			// A failed validation stores nothing, so the vehicle still reports EsNuevo afterwards.
			Assert.Throws<EntidadNoValidaException>(() => v.Guardar());
			Assert.True(v.EsNuevo);

			Assert.False(new EVehiculo(999).Existe);

			v.Cilindrada = 0;
			// The scope is disposed without being completed, so the insert made inside it is
			// undone. No row remains, the scope is no longer current, and the vehicle goes back to
			// new and dirty.
			using (AmbitoTransa t = FabrDBase.Actual.CrearAmbitoTransa("Prueba"))
				v.Guardar();
			Assert.Null(AmbitoTransa.Actual);
			Assert.False(new EVehiculo(v.Id).Existe);
			Assert.True(v.EsNuevo && v.EstaSucio);
		}

		[Fact]
		public void ClearYGuardarEliminaLosGuardados()
		{
			BaseDatos.Nueva();
			NuevoVehiculo().Guardar();
			EColeccion<EVehiculo> col = new EColeccion<EVehiculo>();
			col.Cargar();
			Assert.Single(col);
			col.Clear();
			// Clear only empties the loaded collection; Guardar then deletes the rows it had held,
			// which the second Cargar confirms.
			col.Guardar();
			col.Cargar();
			Assert.Empty(col);
		}

		[Fact]
		public void FiltroSobreDecimalesEnCulturaEspanhola()
		{
			BaseDatos.Nueva();
			EVehiculo v = NuevoVehiculo();
			v.Cilindrada = 1600.5;
			v.Guardar();
			CultureInfo antes = Thread.CurrentThread.CurrentCulture;
			// es-ES writes 1600.5 as "1600,5", and the filter must still match the stored value.
			// The old culture is restored in finally so later code on this thread keeps it.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
			try
			{
				// As CBusqueda searches a double column.
				EColeccion<EVehiculo> col = new EColeccion<EVehiculo>();
				col.Filtros.Add(EVehiculo.NPCilindrada, FiltroSimple.TipoOperador.MayorIgual, 1600.5);
				col.Cargar();
				Assert.Single(col);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = antes;
			}
		}
	}
}
