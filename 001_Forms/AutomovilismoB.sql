-- Schema of AutomovilismoB.mdb, the program's database (SQLite, read through the Jet stand-in in stubs/).
-- One table per [Tabla] of 002_Negocio, one column per [Campo]; references hold the Id of the row they point to.
-- Subclasses with the table of their parent share its rows (Personas, Carreras, LicenciasNumeradas,
-- ClasificacionesCarrera, ClasificacionesGenerales, Documentos); subclasses with a table of their own
-- (Mangas, Sectores, Tramos, DocumentosInformesFinales, ClasificacionesCarreraCampeonatosConPuntos)
-- take the Id of the parent's row, so their Id is not autonumbered.

CREATE TABLE Temporadas (Id INTEGER PRIMARY KEY AUTOINCREMENT, Anho INT, Estado INT);

CREATE TABLE Direcciones (Id INTEGER PRIMARY KEY AUTOINCREMENT, Domicilio TEXT(200), CodigoPostal TEXT,
	Localidad TEXT(70), Provincia TEXT(50), Pais TEXT(50), Telefono TEXT(50), Movil TEXT(50), Fax TEXT(50),
	Web TEXT(50));

CREATE TABLE Escuderias (Id INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT(80), Tipo INT, NombreContacto TEXT(80),
	Email TEXT(100), DireccionId INT, Activo BIT DEFAULT 0);

CREATE TABLE Personas (Id INTEGER PRIMARY KEY AUTOINCREMENT, Nif TEXT(50), Nombre TEXT(50), Apellidos TEXT(80),
	FechaNacimiento DATETIME, Email TEXT(100), DireccionId INT, EsPiloto BIT DEFAULT 0, EsCopiloto BIT DEFAULT 0,
	EscuderiaId INT, ActivoPiloto BIT DEFAULT 0, ActivoCopiloto BIT DEFAULT 0, EsOficial BIT DEFAULT 0,
	ActivoOficial BIT DEFAULT 0, Nick TEXT(50), Contrasenha TEXT(50), EsUsuario BIT DEFAULT 0,
	ActivoUsuario BIT DEFAULT 0);

CREATE TABLE Permisos (Id INTEGER PRIMARY KEY AUTOINCREMENT, Tipo INT, UsuarioId INT);

CREATE TABLE Vehiculos (Id INTEGER PRIMARY KEY AUTOINCREMENT, Matricula TEXT(50), Marca TEXT(50), Modelo TEXT(50),
	Cilindrada DOUBLE, PersonaId INT);

CREATE TABLE Licencias (Id INTEGER PRIMARY KEY AUTOINCREMENT, Codigo TEXT(5), Nombre TEXT(60), Tipo INT,
	Documentacion TEXT(255), Importe DOUBLE, Activo BIT DEFAULT 0);

CREATE TABLE LicenciasNumeradas (Id INTEGER PRIMARY KEY AUTOINCREMENT, Numero TEXT(50), LicenciaId INT,
	FechaCaducidad DATETIME, EscuderiaId INT, PersonaId INT, Cargo INT);

CREATE TABLE Carreras (Id INTEGER PRIMARY KEY AUTOINCREMENT, Tipo INT, Nombre TEXT(70), Alias TEXT(10),
	Organizador TEXT(70), EscuderiaId INT, Localidad TEXT(50), Provincia TEXT(50), FechaComienzo DATETIME,
	FechaFin DATETIME, Coeficiente INT, EstaCerrada BIT DEFAULT 0, Activo BIT DEFAULT 0, TemporadaId INT,
	HayEntrenosLibres BIT DEFAULT 0, Longitud DOUBLE);

CREATE TABLE Cronometrables (Id INTEGER PRIMARY KEY AUTOINCREMENT, Longitud DOUBLE, EstaCerrado BIT DEFAULT 0,
	EsAcumulable BIT DEFAULT 0, CarreraId INT, Tipo INT);

CREATE TABLE Mangas (Id INT PRIMARY KEY, TipoManga INT, Estado INT, HoraComienzo DATETIME, NombreFase TEXT(50),
	CarreraId INT);

CREATE TABLE Sectores (Id INT PRIMARY KEY, Numero INT, NumeroSeccion INT, CHIni TEXT(30), HoraIni DATETIME,
	LocalizacionIni TEXT(100), CHFin TEXT(30), HoraFin DATETIME, LocalizacionFin TEXT(100), CarreraId INT);

CREATE TABLE Tramos (Id INT PRIMARY KEY, Nombre TEXT(50), Localizacion TEXT(100), Descripcion TEXT(100),
	DescripcionSalida TEXT(100), DescripcionLLegada TEXT(100), SectorId INT);

CREATE TABLE PilotosCarreras (Id INTEGER PRIMARY KEY AUTOINCREMENT, Dorsal INT, Estado INT, Motivo TEXT(100),
	HoraVerificacion DATETIME, PilotoId INT, CarreraId INT, VehiculoId INT, CopilotoId INT);

CREATE TABLE ClasificacionesCarrera (Id INTEGER PRIMARY KEY AUTOINCREMENT, TipoClasificacion INT, Puesto INT,
	Abandono BIT DEFAULT 0, MotivoAbandono TEXT(100), HoraSalida TEXT(2), MinutosSalida TEXT(2),
	SegundosSalida TEXT(2), MilesimasSalida TEXT(3), HoraLLegada TEXT(2), MinutosLLegada TEXT(2),
	SegundosLLegada TEXT(2), MilesimasLLegada TEXT(3), PilotoCarreraId INT, CronometrableId INT,
	ClasificacionRallyId INT, RallyId INT);

CREATE TABLE Campeonatos (Id INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT(100), Alias TEXT(10),
	CarreraPuntuable INT, ParticipanteAceptado INT, CilindradaMinima DOUBLE, CilindradaMaxima DOUBLE, Nivel INT,
	CampeonatoId INT, Activo BIT DEFAULT 0, TemporadaId INT);

CREATE TABLE ClasificacionesCarreraCampeonato (Id INTEGER PRIMARY KEY AUTOINCREMENT, Puesto INT, CampeonatoId INT,
	ClasificacionCarreraId INT);

CREATE TABLE ClasificacionesCarreraCampeonatosConPuntos (Id INT PRIMARY KEY, Puntos INT);

CREATE TABLE CampeonatosPuntuables (Id INTEGER PRIMARY KEY AUTOINCREMENT, TipoCalculoPuntos INT, CarreraId INT,
	CampeonatoId INT);

CREATE TABLE TablasFijas (Id INTEGER PRIMARY KEY AUTOINCREMENT, Puesto INT, Puntos INT, CampeonatoPuntuableId INT);

CREATE TABLE CampeonatosInscritos (Id INTEGER PRIMARY KEY AUTOINCREMENT, ClaseId INT, PilotoCarreraId INT);

-- ParticipacionId is a person's Id for pilots and copilots, a pair's Id for pairs.
CREATE TABLE ClasificacionesGenerales (Id INTEGER PRIMARY KEY AUTOINCREMENT, TipoClasificacionGeneral INT,
	Puesto INT, Puntos INT, CampeonatoId INT, ParticipacionId INT);

CREATE TABLE Parejas (Id INTEGER PRIMARY KEY AUTOINCREMENT, PilotoId INT, CopilotoId INT);

CREATE TABLE Sanciones (Id INTEGER PRIMARY KEY AUTOINCREMENT, TipoSancion INT, Hora TEXT(2), Minutos TEXT(2),
	Segundos TEXT(2), Milesimas TEXT(3), Importe DOUBLE, Motivo TEXT(255), PilotoCarreraId INT,
	CronometrableId INT);

CREATE TABLE TiemposPilotoSector (Id INTEGER PRIMARY KEY AUTOINCREMENT, HoraSalida TEXT(2), MinutosSalida TEXT(2),
	SegundosSalida TEXT(2), MilesimasSalida TEXT(3), HoraLLegada TEXT(2), MinutosLLegada TEXT(2),
	SegundosLLegada TEXT(2), MilesimasLLegada TEXT(3), PilotoCarreraId INT, CronometrableId INT);

CREATE TABLE CargosOficialCarrera (Id INTEGER PRIMARY KEY AUTOINCREMENT, Cargo INT, PersonaId INT, CarreraId INT,
	EsPresidenteCD BIT DEFAULT 0, LicenciaNumeradaId INT);

CREATE TABLE Documentos (Id INTEGER PRIMARY KEY AUTOINCREMENT, TipoDocumento INT, Codigo TEXT(50), Fecha DATETIME,
	CarreraId INT, Emisor INT);

CREATE TABLE DocumentosInformesFinales (Id INT PRIMARY KEY, NumeroEquiposAutorizados INT,
	NumeroEquiposSalidos INT, HoraSalidaVehiculo1 DATETIME, HoraEntradaParqueParticipante1 DATETIME,
	NumParticipante1EntraParque INT, HoraEntradaParticipanteUltimo DATETIME, NumParticipanteUltimoEntraParque INT,
	NumEquiposParqueCerrado INT, NumEquiposClasificados INT, HoraPublicacionClasificacion DATETIME,
	Observaciones MEMO);

CREATE TABLE ReceptoresDocumentos (Id INTEGER PRIMARY KEY AUTOINCREMENT, Receptor INT, DocumentoId INT);

CREATE TABLE AsistenciasBriefing (Id INTEGER PRIMARY KEY AUTOINCREMENT, PilotoCarreraId INT, DocumentoId INT);

CREATE TABLE Imagenes (Id INTEGER PRIMARY KEY AUTOINCREMENT, Nombre TEXT(80), Descripcion MEMO, CarreraId INT);

-- The season in course (Estado 1 = TipoEstadoTemporada.EnCurso), which the program loads at start.
INSERT INTO Temporadas (Anho, Estado) VALUES (CAST(strftime('%Y', 'now') AS INT), 1);
