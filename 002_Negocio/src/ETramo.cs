/*
 * Represents a timed stage of a rally, stored in the Tramos table. Each stage belongs to a sector
 * and takes its Carrera from that sector's rally. Setting a non-empty Nombre or Localizacion while
 * a sector is attached copies the value into the sector's starting fields. Saving a new stage,
 * inside a transaction, first creates a stage standing for each driver in the race, linked to that
 * driver's rally standing, plus three championship standing rows for each championship enrolment;
 * these are then saved after the stage itself. Deleting a stage removes its penalties and stage
 * standings, then the stage, and finally recalculates and saves the rally standings.
 */
using System;
using Aldatix.Negocio;
using Aldatix.Dal;

namespace Negocio
{
    /// <summary>
    /// Representa un tramo de la carrera.
    /// </summary>
    [Tabla("Tramos")]
    public class ETramo : ECronometrable
    {
        #region PROPIEDADES
        /// <summary>
        /// Nombre de la propiedad Nombre.
        /// </summary>
        public const string NPNombre = "Nombre";
        /// <summary>
        /// Nombre de la propiedad Localizacion.
        /// </summary>
        public const string NPLocalizacion = "Localizacion";
        /// <summary>
        /// Nombre de la propiedad Descripcion.
        /// </summary>
        public const string NPDescripcion = "Descripcion";
        /// <summary>
        /// Nombre de la propiedad DescripcionSalida.
        /// </summary>
        public const string NPDescripcionSalida = "DescripcionSalida";
        /// <summary>
        /// Nombre de la propiedad DescripcionLlegada.
        /// </summary>
        public const string NPDescripcionLLegada = "DescripcionLLegada";
        /// <summary>
        /// Nombre de la propiedad Sector.
        /// </summary>
        public const string NPSector = "Sector";

        /// <summary>
        /// Backing fields for the mapped properties.
        /// </summary>
        private string mNombre;
        private string mLocalizacion;
        private string mDescripcion;
        private string mDescripcionSalida;
        private string mDescripcionLLegada;
        private ESector mSector = null;
        /// <summary>
        /// Filled only by CrearClasificaciones when a new stage is saved, and saved after the stage
        /// in GuardarCore; it stays null for a stage that was loaded.
        /// </summary>
        private EColeccion<EClasificacionCarreraCampeonato> colClasificacionesCreadas = null;


        #endregion PROPIEDADES

        #region CONSTRUCTORES
        /// <summary>
        /// Constructor en estado nuevo.
        /// </summary>
        public ETramo()
            : base() { }

        /// <summary>
        /// Constructor dado un id.
        /// </summary>
        /// <param name="vId">Id del objeto.</param>
        public ETramo(int vId)
            : base(vId) { }

        /// <summary>
        /// Takes both the sector and, through s.Rally, the race, so s must not be null.
        /// </summary>
        public ETramo(ESector s)
            : this()
        {
            this.Sector = s;
            this.Carrera = s.Rally;
        }
        #endregion


        #region Iniciar Nuevo

        /// <summary>
        /// Inicializa un objeto nuevo con valores por defecto.
        /// </summary>
        protected override void InicializarObjetoNuevo()
        {
            // The base initialization runs first, then this sets the inherited EsAcumulable flag
            // to true for every new stage.
            base.InicializarObjetoNuevo();
            base.EsAcumulable = true;           

            //Strings
            this.Nombre = null;             
            // These are cleared through the properties; the Nombre and Localizacion setters skip
            // the copy to the sector when the value is null.
            this.Descripcion = null;
            this.DescripcionLLegada = null; 
            this.DescripcionSalida = null;
            this.Localizacion = null;
            //Entidades
            this.Sector = null;

            // Marks the inherited Tipo as a stage.
            this.Tipo = TipoCronometrable.Tramo;
        }

        #endregion

        #region IManejoTransacciones

        /// <summary>
        /// Guarda un objeto ETramo en la Base de Datos.
        /// </summary>
        protected override void GuardarCore()
        {

            // Everything below runs in one scope that is committed only at the end. If a step
            // throws, the scope is disposed without Commit.
            using (AmbitoTransa ambT = CrearAmbitoTransa("Guardar Tramo"))
            {
                // Re-syncs the race with the sector's rally in case Sector was changed after
                // construction, before the standings are built from it. Sector must be set at
                // this point.
                this.Carrera = this.Sector.Rally;
                // Must run after Carrera is set, since it reads Carrera.PilotosCarrera, and before
                // base.GuardarCore, because the new stage standings are added to
                // ClasificacionesTramo.
                this.CrearClasificaciones();
                base.GuardarCore();

                // The sector is saved only when it is dirty, for example after the Nombre or
                // Localizacion setters copied values into CHIni or LocalizacionIni.
                if (this.mSector != null && this.mSector.EstaSucio)
                {
                    this.mSector.Guardar();
                }
                // The championship rows refer to the stage standings created above, so they are
                // saved after the stage.
                if (colClasificacionesCreadas != null)
                {
                    colClasificacionesCreadas.Guardar();
                }

                

                ambT.Commit();
            }

        }

        /// <summary>
        /// Este metodo deshace los cambios realizados.
        /// </summary>
        public override void Deshacer()
        {
            // Only the base undo runs; this class adds nothing of its own.
            base.Deshacer();

        }
        #endregion

        #region IRelacionable

        /// <summary>
        /// Returns true, read through the IRelacionable members.
        /// </summary>
        public override bool EsMasculino
        {
            get { return true; }
        }
        #endregion

        #region IConceptoEntidad

        override public string NombreDeLaEntidad
        {
            get { return "Tramo"; }
        }

        #endregion

        #region Modificable
        /// <summary>
        /// Both branches return true, so every property stays editable.
        /// </summary>
        public override bool Modificable(string nombreProp)
        {
            if (!this.EstaCargado)
                return true;
            else
                return true;
        }
        #endregion


        #region ESinClaveBase
        [System.ComponentModel.Browsable(false)]
        public override string NPToString
        {
            get{
                // Unlike the other entities, which return a property name, this returns the
                // display text built by ToString().
                return ToString();
            }
        }
        #endregion

        #region Propiedades de la Clase

        /// <summary>
        /// Obtiene o establece el Nombre.
        /// </summary>
        [Campo(Tamanyo = 50)]
        [Requerido]
        public string Nombre
        {
            get
            {
                this.PrePropertyRead(NPNombre);
                return this.mNombre;
            }
            set
            {
                this.PrePropertyChanged(NPNombre);
                this.mNombre = value;
                // The copy needs a sector to be attached already. Setting Nombre before Sector, or
                // setting it to null or "", leaves the sector's CHIni unchanged.
                if (!(string.IsNullOrEmpty(this.mNombre)) && this.Sector != null)
                {
                    this.Sector.CHIni = this.mNombre; 
                }
                OnPropertyChanged(NPNombre);
            }
        }

        /// <summary>
        /// Obtiene o establece la Localizacion.
        /// </summary>
        [Campo(Tamanyo = 100)]
        public string Localizacion
        {
            get
            {
                this.PrePropertyRead(NPLocalizacion);
                return this.mLocalizacion;
            }
            set
            {
                this.PrePropertyChanged(NPLocalizacion);
                this.mLocalizacion = value;
                // Same rule as Nombre: a non-empty value is written to the sector's
                // LocalizacionIni only when a sector is present.
                if (!(string.IsNullOrEmpty(this.mLocalizacion)) && this.Sector != null)
                {
                    this.mSector.LocalizacionIni = this.mLocalizacion;
                }
                OnPropertyChanged(NPLocalizacion);
            }
        }

        /// <summary>
        /// Obtiene o establece la Descripcion.
        /// </summary>
        [Campo(Tamanyo = 100)]
        public string Descripcion
        {
            get
            {
                this.PrePropertyRead(NPDescripcion);
                return this.mDescripcion;
            }
            set
            {
                this.PrePropertyChanged(NPDescripcion);
                this.mDescripcion = value;
                OnPropertyChanged(NPDescripcion);
            }
        }

        /// <summary>
        /// Obtiene o establece la DescripcionSalida.
        /// </summary>
        [Campo(Tamanyo = 100)]
        public string DescripcionSalida
        {
            get
            {
                this.PrePropertyRead(NPDescripcionSalida);
                return this.mDescripcionSalida;
            }
            set
            {
                this.PrePropertyChanged(NPDescripcionSalida);
                this.mDescripcionSalida = value;
                OnPropertyChanged(NPDescripcionSalida);
            }
        }

        /// <summary>
        /// Obtiene o establece la DescripcionLLegada.
        /// </summary>
        [Campo(Tamanyo = 100)]
        public string DescripcionLLegada
        {
            get
            {
                this.PrePropertyRead(NPDescripcionLLegada);
                return this.mDescripcionLLegada;
            }
            set
            {
                this.PrePropertyChanged(NPDescripcionLLegada);
                this.mDescripcionLLegada = value;
                OnPropertyChanged(NPDescripcionLLegada);
            }
        }
        /// <summary>
        /// Obtiene o establece el Sector donde se encuentra.
        /// </summary>
        [Campo("SectorId")]
        [Requerido]
        public ESector Sector
        {
            get
            {
                this.PrePropertyRead(NPSector);
                return this.mSector;
            }
            set
            {
                this.PrePropertyChanged(NPSector);
                // Assigning a sector does not copy Nombre or Localizacion into it and does not
                // update Carrera; GuardarCore sets Carrera again before saving.
                this.mSector = value;
                OnPropertyChanged(NPSector);
            }
        }


        #endregion

        #region Colleciones de entidades
        /// <summary>
        /// Obtiene una colección de objetos ETramo.
        /// </summary>
        /// <returns>Devuelve una colección de objetos ETramo.</returns>
        public static EColeccion<ETramo> GetCollection()
        {
            return GetCollection(false, false);
        }
        /// <summary>
        /// Obtiene una colección de objetos ETramo.
        /// </summary>
        /// <param name="vacio">Indica si la colección tiene que estar cargada.</param>
        /// <param name="asincronamente">Indica si tiene que cargar los datos asincronamente</param>
        /// <returns>Devuelve una colección de objetos ETramo.</returns>
        public static EColeccion<ETramo> GetCollection(bool vacio, bool asincronamente)
        {
            EColeccion<ETramo> col = new EColeccion<ETramo>();
            // Called with no column names, unlike the standings collections, which pass property
            // names.
            col.ColumnaMostrarRango();
            if (!vacio)
                col.Cargar(asincronamente);
            return col;
        }
        #endregion

        #region Propiedades internas

        /// <summary>
        /// Loads the stage whose Sector matches the one given. It returns null when Existe reports
        /// that no such stage was found.
        /// </summary>
        public static ETramo DevolverTramo(ESector sector)
        {
            ETramo tramo = new ETramo();
            tramo.Cargar(NPSector, sector);
            if (tramo.Existe)
            {
                return tramo;
            }
            return null;
        }


        public override string ToString()
        {
            // A null Nombre or Localizacion concatenates as empty text. For example, Nombre "A"
            // and Localizacion "B" give "Tramo: A. B", and both null give "Tramo: . ".
            return "Tramo: " + this.Nombre + ". " + this.Localizacion;
        }

        private void CrearClasificaciones()
        {
            // Runs only for a stage not yet saved; saving an existing stage creates no new
            // standings.
            if (this.EsNuevo)
            {
                this.colClasificacionesCreadas = new EColeccion<EClasificacionCarreraCampeonato>();
                EColeccion<EPilotoCarrera> pilotos = this.Carrera.PilotosCarrera;

                // Example: four drivers, each enrolled in two championships, produce four stage
                // standings and 4 × 2 × 3 = 24 championship rows.
                foreach (EPilotoCarrera pilotoC in pilotos)
                {
                    EClasificacionTramo clasifTramo = this.ClasificacionesTramo.AddNew();
                    clasifTramo.PilotoCarrera = pilotoC;

                    // The rally standings are read again for each driver, then scanned in order
                    // for the entry whose PilotoCarrera equals this driver.
                    EColeccion<EClasificacionTotalRally> clasifRallys = this.Sector.Rally.ClasificacionesRally;
                    bool encontrado = false;
                    int i = 0;
                    while (!encontrado && i <clasifRallys.Count)
                    {
                        if (clasifRallys[i].PilotoCarrera.Equals(pilotoC))
                        {
                            // The first match wins and ends the scan. If no rally standing
                            // matches, ClasificacionRally is left unset on this stage standing.
                            clasifTramo.ClasificacionRally = clasifRallys[i];
                            encontrado = true;
                        }
                        else
                        {
                            i++;
                        }
                    }

                    foreach (ECampeonatoInscrito campInscrito in pilotoC.CampeonatosInscrito)
                    {
                        
                        // Three rows are added per enrolment, one for each depth of the
                        // enrolment's Campeonato chain: three steps, two steps and the direct
                        // Campeonato. All three point to the same stage standing.
                        EClasificacionCarreraCampeonato campC = new EClasificacionCarreraCampeonato();
                        campC.ClasificacionCarrera = clasifTramo;
                        campC.Campeonato = campInscrito.Campeonato.Campeonato.Campeonato;
                        this.colClasificacionesCreadas.Add(campC);

                        EClasificacionCarreraCampeonato clasifC = new EClasificacionCarreraCampeonato();
                        clasifC.ClasificacionCarrera = clasifTramo;
                        clasifC.Campeonato = campInscrito.Campeonato.Campeonato;
                        this.colClasificacionesCreadas.Add(clasifC);

                        EClasificacionCarreraCampeonato campPil = new EClasificacionCarreraCampeonato();
                        campPil.Campeonato = campInscrito.Campeonato;
                        campPil.ClasificacionCarrera = clasifTramo;
                        this.colClasificacionesCreadas.Add(campPil);
                    }
                }
            }
        }

        public override void Eliminar()
        {
            // The penalties are removed in the innermost scope and the stage standings and the
            // stage itself in the middle one. The rally recalculation runs only after these, under
            // the outer scope, which commits last.
            using(AmbitoTransa a = CrearAmbitoTransa("Eliminar Tramo"))
            {
                using (AmbitoTransa ambTT = CrearAmbitoTransa("Eliminar Tramo"))
                {
                    using (AmbitoTransa ambIntm = CrearAmbitoTransa("Eliminar cronometrable."))
                    {
                        for (int i = 0; this.Sanciones.Count > i; i++)
                        {
                            this.Sanciones[i].Eliminar();
                        }
                        ambIntm.Commit();
                    }

                    for (int i = 0; this.ClasificacionesTramo.Count > i; i++)
                    {
                        EClasificacionTramo clasifTramo = this.ClasificacionesTramo[i];

                        clasifTramo.Eliminar();
                    }


                    base.Eliminar();
                    ambTT.Commit();
                }
                // Runs once the stage and its standings are gone, so the recalculated rally
                // standings no longer include this stage before the rally is saved.
                this.Sector.Rally.ActualizarClasificacion();
                this.Sector.Rally.Guardar();

                a.Commit();
            }
        }

        /// <summary>
        /// Returns true when every stage standing reports EstaVacio and there are no penalties.
        /// With no stage standings at all, only the penalty count decides.
        /// </summary>
        public bool EstaVacio
        {
            get
            {
                foreach (EClasificacionTramo ct in this.ClasificacionesTramo)
                {
                    if (!ct.EstaVacio)
                    {
                        return false;
                    }
                }
                return this.Sanciones.Count == 0;
            }
        }
        #endregion
    }
}
