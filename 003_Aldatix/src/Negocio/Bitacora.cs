/*
 * Static logging helpers that write to System.Diagnostics.Trace. AnotarPublico adds a "[PUBLICO]"
 * prefix, DarError and Avisar write trace errors and warnings, and AnotarDepurando and Asertar
 * have empty bodies. IniciarTrabajo creates a TrabajoEnProgreso, and the overload without steps
 * passes -1.
 */
using System;
using System.Diagnostics;

namespace Aldatix.Negocio
{
	public class Bitacora
	{
		public static VisualizadorDeProgresoBase VisualizadorDeProgreso;
		public static void AnotarPublico( string mensaje, params object[] args )
		{
			Trace.WriteLine( "[PUBLICO] " + String.Format( mensaje, args ) );
		}
		public static void Anotar( string mensaje, params object[] args )
		{
			Trace.WriteLine( String.Format( mensaje, args ) );
		}
		public static void AnotarDepurando( string mensaje, params object[] args )
		{
		}
		public static void Asertar( bool aserto, string mensaje )
		{
		}
		public static void DarError( Exception excepcion, string mensaje, params object[] args )
		{
			// Only the formatted message and arguments are traced; the excepcion argument is not
			// written.
			Trace.TraceError( mensaje, args );
		}
		public static void Avisar( string mensaje, params object[] args )
		{
			Trace.TraceWarning( mensaje, args );
		}
		public static TrabajoEnProgreso IniciarTrabajo( string titulo )
		{
			return( IniciarTrabajo( titulo, -1 ) );
		}
		public static TrabajoEnProgreso IniciarTrabajo( string titulo, int pasos )
		{
			return( new TrabajoEnProgreso( titulo, pasos ) );
		}
	}
	
}
