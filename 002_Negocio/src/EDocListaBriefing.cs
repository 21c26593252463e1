/*
 * Represents a briefing-attendance document stored in the Documentos table. It holds a lazily
 * built collection of attendance records and can list the race's registered drivers who have no
 * matching record. The collection is created on the first read of AsistenciasBriefing and is
 * loaded through a filter on this document only when the document is not new. It is wired so that
 * items added through the list already point back to this document. Saving runs the base save and
 * the collection save in one transaction scope. Deshacer drops the collection so it is rebuilt on
 * the next read, and dirtiness counts the collection only once it exists.
 */
using System;
using System.ComponentModel;
using Aldatix.Dal;

namespace Negocio
{
    [TablaAttribute("Documentos")]
    public class EDocListaBriefing : EDocumento
    {
        public const string NPAsistenciasBriefing = "AsistenciasBriefing";

        public EDocListaBriefing() { }
        public EDocListaBriefing(int vId) : base (vId) { }
        public EDocListaBriefing(ECarrera carrera) : base(carrera) { }
        protected override void InicializarObjetoNuevo()
        {
            base.InicializarObjetoNuevo();
            // Each new document is tagged as a briefing-attendance document before any caller sets
            // its other data.
            this.TipoDocumento = TipoDocumento.AsistenciaBriefing;
        }

        /// <summary>
        /// Stays null until AsistenciasBriefing is first read. While null, GuardarCore saves
        /// nothing for it and EstaSucio ignores it.
        /// </summary>
        Aldatix.Negocio.EColeccion<EAsistenciaBriefing> mAsistenciasBriefing = null;
        protected override void GuardarCore()
        {
            // Both saves run inside the same scope, and Commit is reached only after the base save
            // and the collection save have both returned.
            using (Aldatix.Negocio.AmbitoTransa t = this.CrearAmbitoTransa("Guardar Documento lista briefing"))
            {
                base.GuardarCore();
                if (mAsistenciasBriefing != null)
                {
                    mAsistenciasBriefing.Guardar();
                }

                t.Commit();
            }
        }

        public override void Deshacer()
        {
            // The field is cleared before the base undo, so the next read of AsistenciasBriefing
            // builds a fresh collection and reloads it from storage.
            this.mAsistenciasBriefing = null;
            base.Deshacer();
        }

        public override bool EsMasculino
        {
            get { return true; }
        }

        public override string NombreDeLaEntidad
        {
            get { return "DocListaBriefing"; }
        }

        public override bool Modificable(string nombreProp)
        {
            if (!this.EstaCargado)
                return true;
            else
                return true;
        }

        [Browsable(false)]
        public override string NPToString
        {
            get
            {
                return "";
            }
        }

        public Aldatix.Negocio.EColeccion<EAsistenciaBriefing> AsistenciasBriefing
        {
            get
            {
                if (mAsistenciasBriefing == null)
                {
                    mAsistenciasBriefing = new Aldatix.Negocio.EColeccion<EAsistenciaBriefing>();
                    // A new document has nothing stored under it yet, so loading is skipped and
                    // the collection starts empty.
                    if (!this.EsNuevo)
                    {
                        mAsistenciasBriefing.Filtros.Add("DocumentoAsistenciaBriefing", this);
                        mAsistenciasBriefing.Cargar();
                    }
                    // The handler is attached once, when the collection is created, so every item
                    // added through AddingNew comes from mAsistenciasBriefing_AddingNew.
                    mAsistenciasBriefing.AddingNew += new AddingNewEventHandler(mAsistenciasBriefing_AddingNew);
                }
                return mAsistenciasBriefing;
            }
        }

        /// <summary>
        /// Supplies the object for AddingNew: a new attendance record already linked to this
        /// document, so a bound list creates correctly owned rows.
        /// </summary>
        void mAsistenciasBriefing_AddingNew(object sender, AddingNewEventArgs e)
        {
            EAsistenciaBriefing nuevo = new EAsistenciaBriefing();
            nuevo.DocumentoAsistenciaBriefing = this;
            e.NewObject = nuevo;
        }

        public override bool EstaSucio
        {
            get
            {
                // Unsaved attendance changes mark the whole document dirty, but only if the
                // collection has been read at least once.
                return base.EstaSucio || (mAsistenciasBriefing != null && mAsistenciasBriefing.EstaSucio);
            }
        }

        #region Helpers

        /// <summary>
        /// Returns the race's registered drivers that have no attendance record in this document.
        /// With no race the list is empty. Example: 5 registered drivers and 3 matching records
        /// give a list of 2. Calling this loads the attendance collection if it was not read yet.
        /// </summary>
        public Aldatix.Negocio.EColeccion<EPilotoCarrera> GetNoPresentadosAlBriefing()
        {
            Aldatix.Negocio.EColeccion<EPilotoCarrera> lista = new Aldatix.Negocio.EColeccion<EPilotoCarrera>();
            if ( this.Carrera!=null)
            {
                Aldatix.Negocio.EColeccion<EPilotoCarrera> inscritos = this.Carrera.PilotosCarrera;
                foreach (EPilotoCarrera inscrito in inscritos)
                {
                    if(!Presentado(inscrito))
                    {
                        lista.Add(inscrito);
                    }
                }
            }


            return lista;
        }

        /// <summary>
        /// Linear search using Equals on the record's driver, so the caller does registered ×
        /// attendees comparisons in the worst case.
        /// </summary>
        private bool Presentado(EPilotoCarrera inscrito)
        {
            Aldatix.Negocio.EColeccion<EAsistenciaBriefing> asistentes = this.AsistenciasBriefing;
            foreach (EAsistenciaBriefing asiste in asistentes)
            {
                if (inscrito.Equals(asiste.PilotoCarrera))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
