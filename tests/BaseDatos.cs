using System;
using System.IO;
using Aldatix.Dal;
using Mono.Data.Sqlite;
using Negocio;
using Xunit;

// The tests share FabrDBase.Actual and ETemporada.Actual, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// A fresh database made from the schema script (001_Forms/AutomovilismoB.sql), taken as the
	/// program's own at start (Program.cs): the data factory, the images folder and the season in course.
	/// </summary>
	public static class BaseDatos
	{
		public static string Nueva()
		{
			string ruta = Path.GetTempFileName();
			using (SqliteConnection cn = new SqliteConnection("Data Source=" + ruta))
			{
				cn.Open();
				SqliteCommand cmd = cn.CreateCommand();
				cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutomovilismoB.sql"));
				cmd.ExecuteNonQuery();
			}
			FabrDBase.Actual = FabrDBase.CrearFabrD("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ruta);
			CentroImagenesE.Actual = new CentroImagenesE(Directory.CreateDirectory(ruta + ".imgs").FullName);
			ETemporada.Actual = ETemporada.GetTemporadaActual();
			return ruta;
		}
	}
}
