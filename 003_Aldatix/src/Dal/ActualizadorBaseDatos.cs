using System;
using System.Data.Common;
using System.Resources;

namespace Aldatix.Dal
{
	/// <summary>
	/// Actualizador de base de datos
	/// </summary>
	public class ActualizadorBaseDatos
	{
		/// <summary>
		/// The connection is reused for every step; each step opens it and closes it again in its
		/// finally block.
		/// </summary>
		DbConnection mConexion;
		GestorParametros mGestorParametros;

		/// <summary>
		/// Constructor
		/// </summary>
		public ActualizadorBaseDatos(string connectionString)
		{
			if (String.IsNullOrEmpty(connectionString))
			{
				throw new ArgumentNullException("connectionString");
			}
			
			// A SQL Server connection string has its provider part stripped before SqlConnection
			// gets it. Any other string is handed to OleDb unchanged.
			if (FabrDBase.EsSqlServer(connectionString))
			{
				mConexion = new System.Data.SqlClient.SqlConnection(FabrDSql.QuitarProvider(connectionString));
			}
			else
			{
				mConexion = new System.Data.OleDb.OleDbConnection(connectionString);
			}

			// The parameter manager shares this connection, so the version write takes part in
			// each step's transaction.
			mGestorParametros = new GestorParametros(mConexion);
		}
		
		/// <summary>
		/// Actualiza la base de datos con los cambios necesarios si la versión de
		/// la base de datos es menor que la requerida.
		/// </summary>
		/// <param name="versionRequerida">Versión de la base de datos requerida</param>
		/// <param name="resourceManager">Recurso que contiene los scripts de actualización</param>
		/// <returns>True si la actualización se realizó satisfactoriamente, False en caso contrario</returns>
		public bool Actualizar(int versionRequerida, ResourceManager resourceManager)
		{
			return Actualizar(versionRequerida, resourceManager, "VersionBaseDatos");
		}

		/// <summary>
		/// Actualiza la base de datos con los cambios necesarios si la versión de
		/// la base de datos es menor que la requerida.
		/// </summary>
		/// <param name="versionRequerida">Versión de la base de datos requerida</param>
		/// <param name="resourceManager">Recurso que contiene los scripts de actualización</param>
		/// <param name="nombreParametro">Nombre del parámetro que contiene la versión de la base de datos</param>
		/// <returns>True si la actualización se realizó satisfactoriamente, False en caso contrario</returns>
		public bool Actualizar(int versionRequerida, ResourceManager resourceManager, string nombreParametro)
		{
			int numVersionActual;
			string versionActual = mGestorParametros.Leer(nombreParametro);
			// A missing or empty version parameter counts as version 0, so every script from step
			// 1 runs. A non-numeric value makes int.Parse throw.
			if (String.IsNullOrEmpty(versionActual))
			{
				numVersionActual = 0;
			}
			else
			{
				numVersionActual = int.Parse(versionActual);
			}

			// Steps run in ascending order, one transaction per step. Example: stored 3, required
			// 5 runs Act00004 and then Act00005. A failure stops the loop, and steps already
			// committed stay applied.
			if (numVersionActual < versionRequerida)
			{
				for (int i = numVersionActual + 1; i <= versionRequerida; i++)
				{
					EjecutarScript(resourceManager, nombreParametro, i);
				}
			}

			// This never returns false; a failure shows up as ActualizandoBaseDatosException
			// thrown from the step.
			return true;
		}

		/// <summary>
		/// Ejecuta el SQL requerido para un paso de la actualización
		/// </summary>
		/// <param name="resourceManager">Recurso que contiene los scripts de actualización</param>
		/// <param name="nombreParametro">Nombre del parámetro que contiene la versión de la base de datos</param>
		/// <param name="paso">Número de paso de la actualización</param>
		private void EjecutarScript(ResourceManager resourceManager, string nombreParametro, int paso)
		{
			/* Obtener la cadena de recurso que contiene la consulta SQL. */
			string nombreRecurso = paso.ToString("00000");
			// Resource names are "Act" plus the step padded to five digits, so step 12 is
			// "Act00012".
			string strConsulta = resourceManager.GetString("Act" + nombreRecurso);

			if (strConsulta == null)
			{
				throw new NullReferenceException("No se encontró el paso " + nombreRecurso + " de la actualización.");
			}

			/* Ejecutar los comandos recibidos. */
			string[] consultas = System.Text.RegularExpressions.Regex.Split(strConsulta, @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline);
			DbTransaction trans = null;
			try
			{
				mConexion.Open();

				// The version parameter is written inside the same transaction as the script, so a
				// rolled-back step leaves the stored version where it was.
				trans = mConexion.BeginTransaction();

				/* Ejecutar la consulta por cada comando y establecer el resultado */
				foreach (string consulta in consultas)
				{
					if (!String.IsNullOrEmpty(consulta))
					{
						DbCommand cmd = mConexion.CreateCommand();
						cmd.Transaction = trans;
						cmd.CommandType = System.Data.CommandType.Text;
						cmd.CommandText = consulta;
						cmd.ExecuteNonQuery();
					}
				}

				/* Establecer la nueva versión de la base de datos. */
				mGestorParametros.Escribir(nombreParametro, paso.ToString(), null, trans);

				trans.Commit();
			}
			catch (Exception ex)
			{
				if (trans != null)
				{
					trans.Rollback();
				}
				// The step number travels in the exception, which tells the caller which script
				// failed.
				throw new ActualizandoBaseDatosException(paso, ex);
			}
			finally
			{
				mConexion.Close();
			}
		}
	}
}
