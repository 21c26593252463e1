using System;
using Aldatix.Negocio;

namespace Aldatix.Dal
{
	/// <summary>
	/// Error de la capa de acceso a datos.
	/// </summary>
	public class DalException : Exception
	{
		public DalException(string message) : base(message) { }
		public DalException(string message, Exception innerException) : base(message, innerException) { }
	}

	/// <summary>
	/// No se ha podido obtener o abrir la conexión.
	/// </summary>
	public class ConexionDalException : DalException
	{
		public readonly string CadenaConexion;
		public ConexionDalException(string cadenaConexion, Exception innerException)
			: base("Error de conexión con la base de datos: " + innerException.Message, innerException)
		{
			CadenaConexion = cadenaConexion;
		}
	}

	/// <summary>
	/// Ha fallado la ejecución de un comando SQL.
	/// </summary>
	public class ComandoDalException : DalException
	{
		public readonly string ComandoSql;
		public ComandoDalException(string comandoSql, string mensaje, Exception innerException)
			: base(mensaje + " " + innerException.Message, innerException)
		{
			ComandoSql = comandoSql;
		}
	}

	/// <summary>
	/// La actualización no ha encontrado la fila: otro la ha cambiado o eliminado.
	/// </summary>
	public class ConcurrenciaDalException : DalException
	{
		public readonly ESinClaveBase Entidad;
		public ConcurrenciaDalException(ESinClaveBase entidad)
			: base("No se ha podido guardar " + entidad.NombreDeLaEntidad + ": otro usuario lo ha modificado o eliminado.")
		{
			Entidad = entidad;
		}
	}

	/// <summary>
	/// El resultado de la consulta no tiene la columna esperada.
	/// </summary>
	public class CampoNoEncontradoDalException : DalException
	{
		public readonly string NombreCampo;
		public CampoNoEncontradoDalException(string nombreCampo, Exception innerException)
			: base(string.Format(Negocio.Properties.Cadenas.ErrDBdCampoNoEncontrado, nombreCampo), innerException)
		{
			NombreCampo = nombreCampo;
		}
	}
}
