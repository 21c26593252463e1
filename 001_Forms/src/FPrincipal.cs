using System;
using System.Drawing;
using System.Windows.Forms;
using Negocio;
using Aldatix.Negocio;
using System.Diagnostics;

namespace Forms
{
	/// <summary>
	/// FPrincipal: formulario principal de la aplicación. Muestra información sobre la carrera que haya en la fecha actual.
	/// permite al usuario acceder a las diferentes opciones del programa en función del tipo de permiso del usuario.
	/// Permite acceder a la gestión de la competición seleccionada en el calendario.
	/// </summary>
	public partial class FPrincipal : Form
	{
		/// <summary>
		/// Set once in the constructor from the logged-in user and read when the form loads to
		/// decide which menu buttons are visible.
		/// </summary>
		private EPermiso permisoActual = null;

		/// <summary>
		/// Constructor
		/// Inicializa los objetos del formulario.
		/// </summary>
		public FPrincipal()
		{
			// InitializeComponent must run first, because it creates the controls the rest of the
			// form uses.
			InitializeComponent();

			// Obtenemos el permiso del usuario que ha iniciado la sesión.
			this.permisoActual = EUsuario.Actual.GetMayorPermiso();

		}// FPrincipal

		/// <summary>
		/// Carga de los datos en el formulario:
		/// Pone los campos en blanco y activa o desactiva algunos controles según el tipo de permiso del usuario
		/// </summary>
		/// <param name="sender">Objeto que produce el evento</param>
		/// <param name="e">Argumentos de evento</param>
		private void FPrincipal_Load(object sender, EventArgs e)
		{
			// Mostramos la temporada en la que estamos modificando los datos:
			lblTemporada.Text = "TEMPORADA:\n" + ETemporada.Actual.Anho.ToString();

			// Si no es admin.
			if( EUsuario.Actual.GetMayorPermiso( ).Tipo != TipoPermiso.Administrador )
			{
				// Marcamos las fechas en el calendario:
				EColeccion<ECarrera> colCarreras = ECarrera.GetCollection( true );

				// Only the start date of each race is bolded, so a race lasting several days is
				// marked on its first day only.
				foreach( ECarrera carrera in colCarreras )
					this.mcCalendario.AddBoldedDate( carrera.FechaComienzo );

				this.toolTip.SetToolTip( this.mcCalendario, "Pulse las fechas en negrita para acceder a la gestión de la carrera seleccionada." );
			}

			// Actualizamos los permisos del usuario:
			this.btMantenimiento.Visible = this.lblDatosBasicos.Visible = this.permisoActual.PermisoIgualOSuperior( TipoPermiso.Secretario );
			this.btUtilidades.Visible = this.lblUtilidades.Visible = this.permisoActual.PermisoIgualOSuperior( TipoPermiso.Publico );
			// Race management is shown to users with at least Cronometrador permission, and also
			// to users with at least Secretario permission.
			this.btCompeticion.Visible = this.lblGestionCarreras.Visible = this.permisoActual.PermisoIgualOSuperior( TipoPermiso.Cronometrador ) || this.permisoActual.PermisoIgualOSuperior( TipoPermiso.Secretario );

		}// FPrincipal_Load

		/// <summary>
		/// Temporizador: actualiza la fecha y hora en el label correspondiente del formulario.
		/// </summary>
		/// <param name="sender">Objeto que produce el evento</param>
		/// <param name="e">Argumentos de evento</param>
		private void temporizador_Tick(object sender, EventArgs e)
		{
			// Runs on every timer tick. The text uses the current culture's date and time format.
			lblFechaHora.Text = DateTime.Now.ToString( );

		}// temporizador_Tick

		#region Eventos de menú

		/// <summary>
		/// Permite salir de la aplicación
		/// </summary>
		/// <param name="sender">Objeto que produce el evento</param>
		/// <param name="e">Argumentos de evento</param>
		private void btSalir_Click(object sender, EventArgs e)
		{
			DialogResult respuesta = MessageBox.Show( "¿Está seguro de que quiere salir de la aplicación?:", "Salir", MessageBoxButtons.YesNo, MessageBoxIcon.Question );

			// Application.Exit closes every open form, not just this one.
			if( respuesta == DialogResult.Yes )
				Application.Exit();
		}// btSalir_Click

		/// <summary>
		/// Accede a la gestión de datos básicos
		/// </summary>
		/// <param name="sender">Objeto que produce el evento</param>
		/// <param name="e">Argumentos de evento</param>
		private void btMantenimiento_Click(object sender, EventArgs e)
		{
			// The child form gets the main window's size, position and state, so it opens in the
			// same place.
			FMantenimiento fMantenimiento = new FMantenimiento( this.Size, this.Location, this.WindowState );

			this.MostrarForm( fMantenimiento );
		}// btMantenimiento_Click

		/// <summary>
		/// Carga las carreras actuales en un FDialogo y muestra el form
		/// </summary>
		/// <param name="sender">Objeto que produce el evento</param>
		/// <param name="e">Argumentos de evento</param>
		private void btCompeticion_Click(object sender, EventArgs e)
		{
			EColeccion<ECarrera> listaCarreras = ECarrera.GetCollection( false );
			
			// Limits the columns shown in the selection dialog to Tipo, Nombre and Alias.
			listaCarreras.ColumnaMostrarRango( "Tipo", "Nombre", "Alias" );


			FDialogo fDialogo = new FDialogo( listaCarreras );

			// Capturamos el resultado del form
			DialogResult respuesta = fDialogo.ShowDialog();
			
			if( respuesta == DialogResult.OK )
			{
				// The cast gives null when nothing usable was chosen, and then no form is opened.
				ECarrera carrera = fDialogo.ExtraerEleccion( ) as ECarrera;

				// Si ha elegido alguna carrera:
				if( carrera != null )
				{
					FCompeticion fCompeticion = new FCompeticion( this.Size, this.Location, carrera, this.WindowState );

					this.MostrarForm( fCompeticion );
				}
			}
		}// btCompeticion_Click

		/// <summary>
		/// Muestra el formulario que recibimos como argumento.
		/// </summary>
		/// <param name="f">Formulario a mostrar</param>
		private void MostrarForm(Form f)
		{
			// The main window is only hidden, not closed, so that f_FormClosed can show it again
			// when the child form closes.
			this.Visible = false;
			f.Show();

			// The handler is attached to each new child form, so every form opened through here
			// brings the main window back when it closes.
			f.FormClosed += new FormClosedEventHandler( f_FormClosed );
		}// MostrarForm

		/// <summary>
		/// Método: Form cerrado.
		/// Muestra principal y fija la temporada y el tamanho.
		/// </summary>
		/// <param name="sender">El formulario cerrado.</param>
		/// <param name="e">Argumentos de evento.</param>
		private void f_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Si el evento es de un forms salvamos su tamanho y su posición
			Form innerForm = sender as Form;

			if( innerForm != null )
			{
				// The main window takes the child's size and position so the switch back looks
				// seamless. The window state is passed to the child but never read back from it.
				this.Size = innerForm.Size;
				this.Location = innerForm.Location;
			}// if

			// Mostramos la temporada en la que estamos modificando los datos:
			lblTemporada.Text = "TEMPORADA:\n" + ETemporada.Actual.Anho.ToString( );
			
			// Muestra el principal
			this.Visible = true;
		}// f_FormClosed

		/// <summary>
		/// Acceso a utilidades
		/// </summary>
		/// <param name="sender">Objeto que produce el evento</param>
		/// <param name="e">Argumentos de evento</param>
		private void btUtilidades_Click(object sender, EventArgs e)
		{
			FUtilidades fUtilidades = new FUtilidades( this.Size, this.Location, this.WindowState );

			this.MostrarForm( fUtilidades );
		}// btUtilidades_Click

		/// <summary>
		/// Muestra la pantalla de login
		/// </summary>
		/// <param name="sender">Objeto que produce el evento</param>
		/// <param name="e">Argumentos de evento</param>
		private void btCerrarSesion_Click(object sender, EventArgs e)
		{
			DialogResult respuesta = MessageBox.Show( "¿Está seguro que quiere cerrar la sesión actual?", "Cerrar Sesión", MessageBoxButtons.YesNo, MessageBoxIcon.Question );

			// Closing this form ends the current session. Answering No leaves the main window
			// open.
			if( respuesta == DialogResult.Yes )
				this.Close( );

		}// btCerrarSesion_Click

		#endregion

		#region Eventos de calendario

		/// <summary>
		/// Muestra y entra en la gestión de la carrera seleccionada. Si hay mas de una carrera en la fecha
		/// seleccionada, muestra un diálogo con las carreras para que el usuario elija la que desea.
		/// </summary>
		/// <param name="sender">Objeto que produce el evento</param>
		/// <param name="e">Argumentos de evento</param>
		private void mcCalendario_DateSelected(object sender, DateRangeEventArgs e)
		{
			// Administrators cannot open races from the calendar; the Load handler also skips
			// bolding race dates for them.
			if( EUsuario.Actual.GetMayorPermiso( ).Tipo != TipoPermiso.Administrador )
			{
				// Buscamos la carrera del día seleccionado
				EColeccion<ECarrera> coleccionCarreras = ECarrera.GetCarreras( e.Start, e.End );

				// Si sólo hay una carrera preguntamos si la quiere seleccionar:
				if( coleccionCarreras.Count == 1 )
				{
					// Pregunta:
					DialogResult respuesta = MessageBox.Show( "La carrera seleccionada es: " + coleccionCarreras[ 0 ].Nombre + ".\n" +
															  "¿Desea entrar?:", "Gestión Carreras", MessageBoxButtons.YesNo, MessageBoxIcon.Question );

					// Si desea entrar:
					if( respuesta == DialogResult.Yes )
					{
						// Mostramos el formulario de la carrera concreta:
						FCompeticion fCompeticion = new FCompeticion( this.Size, this.Location, coleccionCarreras[ 0 ], this.WindowState );

						// Opening the race hides the main window until the race form closes.
						this.MostrarForm( fCompeticion );
					}// if
				}
				// Si en la fecha de la carrera se realizan varias, mostramos un cuadro de selección de las mismas.
				else if( coleccionCarreras.Count > 1 )
				{
					// Several races fall on the chosen date, so the user picks one. A date with no
					// races does nothing.
					FDialogo fDialogo = new FDialogo( coleccionCarreras );

					DialogResult respuesta = fDialogo.ShowDialog();

					// Si pulsa aceptar, recuperamos la carrera elegida.
					if( respuesta == DialogResult.OK )
					{
						// The cast gives null when nothing usable was chosen, and then no form is
						// opened.
						ECarrera carrera = fDialogo.ExtraerEleccion( ) as ECarrera;

						if( carrera != null )
						{
							// Mostramos el formulario de la carrera concreta
							FCompeticion fCompeticion = new FCompeticion( this.Size, this.Location, carrera, this.WindowState );

							this.MostrarForm( fCompeticion );
						}
					}// if
				}// else if
			}// if
		}// mcCalendario_DateSelected

		/// <summary>
		/// Evento: Ratón encima del calendario
		/// </summary>
		/// <param name="sender">Objeto que produce el evento</param>
		/// <param name="e">Argumentos de evento</param>
		private void mcCalendario_MouseHover(object sender, EventArgs e)
		{
		}// mcCalendario_MouseHover

		#endregion

		#region Eventos de menú - 2

		/// <summary>
		/// Muestra las consultas
		/// </summary>
		/// <param name="sender">Objeto que produce el evento</param>
		/// <param name="e">Argumentos de evento</param>
		private void btInfo_Click(object sender, EventArgs e)
		{
			FConsultas fConsultas = new FConsultas( this.Size, this.Location, this.WindowState );
			this.MostrarForm( fConsultas );
		}//btInfo_Click

		private void btAcercaDe_Click( object sender, EventArgs e )
		{
			FAcercaDe facerca_de = new FAcercaDe( );
			// Shown modally, so the main window stays visible but blocked until the dialog closes.
			facerca_de.ShowDialog( );
		}
				
		private void btManual_Click( object sender, EventArgs e )
		{
			Process manual = new Process( );
			manual.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
			// The setting is appended to StartupPath with no separator, so it must begin with one.
			// For example, "C:\App" plus "\manual.pdf" gives "C:\App\manual.pdf".
			manual.StartInfo.FileName = Application.StartupPath + Properties.Settings.Default.RutaManual;
			// With the default StartInfo, the file opens in the program associated with its type.
			// Mono does not look that program up for a document, so there xdg-open is asked to.
			if( Environment.OSVersion.Platform == PlatformID.Unix )
			{
				manual.StartInfo.Arguments = "\"" + manual.StartInfo.FileName.Replace( '\\', '/' ) + "\"";
				manual.StartInfo.FileName = "xdg-open";
			}
			manual.Start( );
		}

		private void btUsuario_Click( object sender, EventArgs e )
		{
			FUsuario formUsuario = new FUsuario( );
			// The current user's data is loaded into the form before it is shown modally.
			formUsuario.Cargar( EUsuario.Actual );
			formUsuario.ShowDialog( );
		} 

		#endregion

	}// FPrincipal
}
