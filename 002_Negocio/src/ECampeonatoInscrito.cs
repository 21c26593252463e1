/*
 * Records the registration of a race entry (EPilotoCarrera) in a championship, validates that
 * pairing, and keeps championship standings for the race in step with it. Setting either property
 * runs EstaOK, and any failure is stored as an error under the Campeonato property name. On the
 * first save, GuardarCore saves the row inside a transaction scope, then builds and saves
 * standings rows for this entry at the own, parent and grandparent championship levels. Eliminar
 * reverses this: it walks up the championship chain, removing this entry's standings rows and
 * refreshing what remains, and only then deletes the registration.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Aldatix.Dal;
using Aldatix.Negocio;

namespace Negocio
{
    /// <summary>
    /// Each row pairs one ECampeonato with one EPilotoCarrera.
    /// </summary>
    [TablaAttribute("CampeonatosInscritos")]
    public class ECampeonatoInscrito : EIdBase
    {
        /// <summary>
        /// Property names passed to the read, change and error notifications; both setters file
        /// their validation errors under NPCampeonato.
        /// </summary>
        public const string NPCampeonato = "Campeonato";
        public const string NPPilotoCarrera = "PilotoCarrera";

        private ECampeonato mCampeonato;
        private EPilotoCarrera mPilotoCarrera;
        /// <summary>
        /// Reason text left by EstaOK when a check fails. The Campeonato setter uses it as its
        /// error message and then resets it to null; the PilotoCarrera setter uses a fixed message
        /// and does not read it.
        /// </summary>
        private string mMotivoFallo = null;


        public ECampeonatoInscrito()
        {
        }

        public ECampeonatoInscrito(int vId)
            : base(vId)
        {
        }

        /// <summary>
        /// PilotoCarrera is set first. Its EstaOK check fails while Campeonato is still null, but
        /// the Campeonato setter then removes that error and stores the result of a check that sees
        /// both values.
        /// </summary>
        public ECampeonatoInscrito(ECampeonato clase, EPilotoCarrera inscrito)
        {
            PilotoCarrera = inscrito;
            Campeonato = clase;
        }

        protected override void InicializarObjetoNuevo()
        {
            mCampeonato = null;
            mPilotoCarrera = null;
        }
        
        /// <summary>
        /// The save runs inside an AmbitoTransa scope; the finally block disposes the scope whether
        /// or not Commit was reached.
        /// </summary>
        protected override void GuardarCore()
        {
            AmbitoTransa amb = CrearAmbitoTransa("Guardar Campeonato Inscrito");
            try
            {
                // Captured before the base save so that the choice to build standings reflects
                // whether the object was new when this save started.
                bool eraNuevo = EsNuevo;
                base.GuardarCore();

                // Must run after base.GuardarCore so the new standings rows refer to a saved
                // registration. They are made once, when the registration is first saved.
                Collection<IEColeccion> cols = eraNuevo ? CrearClasificacionesCampeonatos() : null;

                // ahora podemos guardar
                if (cols != null)
                {
                    // Each collection is saved before Commit, inside the same scope as the
                    // registration row.
                    foreach (IEColeccion col in cols)
                        col.Guardar();
                }
                amb.Commit();
            }
            finally
            {
                if (amb != null)
                    amb.Dispose();
            }
        }

        public override void Deshacer()
        {
            base.Deshacer();
        }


        public override bool EsMasculino
        {
            get { return true; }
        }

        public override string NombreDeLaEntidad
        {
            get { return "CampeonatoInscrito"; }
        }

        /// <summary>
        /// Both branches return true, so every property is editable whether or not the object is
        /// loaded.
        /// </summary>
        public override bool Modificable(string nombreProp)
        {
            if (!EstaCargado)
                return true;

            return true;
        }

        /// <summary>
        /// Returns an empty string while no championship is set, because ToString dereferences the
        /// whole championship chain.
        /// </summary>
        [Browsable(false)]
        public override string NPToString
        {
            get
            {
                if (Campeonato != null)
                {
                    return ToString();
                }

                return "";
            }
        }

        /// <summary>
        /// Stored in column ClaseId and required.
        /// </summary>
        [Campo("ClaseId")]
        [Requerido]
        public ECampeonato Campeonato
        {
            get
            {
                PrePropertyRead(NPCampeonato);
                return mCampeonato;
            }
            set
            {
                PrePropertyChanged(NPCampeonato);
                mCampeonato = value;
                // The previous error is removed in both branches, so this property name holds at
                // most one error. On failure, the reason left by EstaOK is used, or a generic
                // message when EstaOK left none.
                if (EstaOK())
                {
                    RemoveError(NPCampeonato);
                }
                else
                {
                    RemoveError(NPCampeonato);

                    if (String.IsNullOrEmpty(mMotivoFallo))
                    {
                        mMotivoFallo = "Error en el campeonato. " +
                                    "Propiedad: Campeonato.";
                    }

                    AddError(new PropertyException(NPCampeonato,
                      this, mMotivoFallo));
                    // Cleared so that the next check does not reuse a stale reason.
                    mMotivoFallo = null;
                }
                OnPropertyChanged(NPCampeonato);
            }
        }

        /// <summary>
        /// Stored in column PilotoCarreraId and required.
        /// </summary>
        [Requerido]
        [Campo("PilotoCarreraId")]
        public EPilotoCarrera PilotoCarrera
        {
            get
            {
                PrePropertyRead(NPPilotoCarrera);
                return mPilotoCarrera;
            }
            set
            {
                PrePropertyChanged(NPPilotoCarrera);
                mPilotoCarrera = value;
                // The result is recorded under NPCampeonato, the same name the Campeonato setter
                // uses, so whichever setter runs last decides the stored error.
                if (EstaOK())
                {
                    RemoveError(NPCampeonato);
                }
                else
                {
                    RemoveError(NPCampeonato);
                    AddError(new PropertyException(NPCampeonato,
                      this, "Error en el campeonato. " +
                            "Propiedad: Inscrito."));
                }
                OnPropertyChanged(NPPilotoCarrera);
            }
        }
        
        public static EColeccion<ECampeonatoInscrito> GetCollection()
        {
            return GetCollection(false, false);
        }

        /// <summary>
        /// With vacio true, the collection is returned without loading. Otherwise, asincronamente
        /// is passed on to Cargar.
        /// </summary>
        public static EColeccion<ECampeonatoInscrito> GetCollection(bool vacio, bool asincronamente)
        {
            EColeccion<ECampeonatoInscrito> col = new EColeccion<ECampeonatoInscrito>();
            col.ColumnaMostrarRango(new string[0]);
            if (!vacio)
                col.Cargar(asincronamente);

            return col;
        }

        /// <summary>
        /// Returns true only when the championship two levels above mCampeonato (nieto) is among
        /// the scored championships of the entry's race, and no other registration of the same
        /// entry reaches that same nieto. Example: an entry already registered under class B of
        /// championship X fails when registered under class A of X, even though A and B differ.
        /// </summary>
        private bool EstaOK()
        {
            // nieto stays null when mCampeonato or its parent is missing; the method then ends in
            // false without setting a reason.
            ECampeonato nieto = null;
            if (mCampeonato != null && mCampeonato.Campeonato != null)
            {
                nieto = mCampeonato.Campeonato.Campeonato;
            }

            if (PilotoCarrera != null)
            {
                EColeccion<ECampeonatoInscrito> col = PilotoCarrera.CampeonatosInscrito;

                ECampeonato claseIter;
                foreach (ECampeonatoInscrito campIn in col)
                {
                    claseIter = null;
                    if (campIn.Campeonato != null && campIn.Campeonato.Campeonato != null)
                    {
                        claseIter = campIn.Campeonato.Campeonato.Campeonato;
                    }

                    // Equals(this) skips this registration's own row in the entry's collection, so
                    // changing a property on a saved registration does not clash with itself.
                    if (!campIn.Equals(this) && claseIter != null && nieto != null &&
                        nieto.Equals(claseIter))
                    {
                        mMotivoFallo = "El participante ya tiene asignado " +
                                       "este campeonato.";
                        return false;
                    }
                }
            }

            // This check needs nieto, the entry and its race; if any is missing, the method falls
            // through to false.
            if (nieto != null && PilotoCarrera != null && PilotoCarrera.Carrera != null)
            {
                EColeccion<ECampeonatoPuntuable> col = PilotoCarrera.Carrera.CampeonatosPuntuables;
                foreach (ECampeonatoPuntuable campPunt in col)
                {
                    if (nieto.Equals(campPunt.Campeonato))
                    {
                        return true;
                    }
                }
                
                // Set only after the whole scored list was scanned without a match.
                mMotivoFallo = "El campeonato no se encuentra entre los campeonatos puntuables de la carrera.";
            }

            return false;
        }

        /// <summary>
        /// Inclusive range check: with minimum 125 and maximum 250, a 250 vehicle passes and a 251
        /// vehicle fails. Returns false when the championship, the entry or its vehicle is missing.
        /// </summary>
        public bool CilindradaOK()
        {
                if (mCampeonato != null && mPilotoCarrera != null)
                {
                    EVehiculo vehiculo = mPilotoCarrera.Vehiculo;
                    if (vehiculo != null)
                    {
                        return vehiculo.Cilindrada >= mCampeonato.CilindradaMinima &&
                           vehiculo.Cilindrada <= mCampeonato.CilindradaMaxima;
                    }
                }
                return false;
            
        }

        /// <summary>
        /// Joins the grandparent, parent and own championship, grandparent first. It needs all
        /// three levels to be set.
        /// </summary>
        public override string ToString()
        {
            return mCampeonato.Campeonato.Campeonato.ToString() + " - " +
            mCampeonato.Campeonato.ToString() + " - " +
            mCampeonato.ToString() ;
        }

        /// <summary>
        /// True when c is this registration's parent or grandparent championship. The
        /// registration's own championship does not count as a match.
        /// </summary>
        internal bool ClasePertenece(ECampeonato c)
        {
            return Campeonato != null && Campeonato.Campeonato != null &&
                    c != null &&
                    (c.Equals(Campeonato.Campeonato) ||
                    c.Equals(Campeonato.Campeonato.Campeonato));
        }

        /// <summary>
        /// For each of this entry's heat (Manga) and stage (Tramo) classifications in the race,
        /// creates standings at the own, parent and grandparent levels, plus the rally total when
        /// the race is a rally. Other segment types are ignored. Example: one official heat and one
        /// stage give six collections, or nine with a rally total.
        /// </summary>
        private Collection<IEColeccion> CrearClasificacionesCampeonatos()
        {
            Collection<IEColeccion> cols = new Collection<IEColeccion>();
            EColeccion<ECronometrable> cronos =  PilotoCarrera.Carrera.Cronometrables;
            foreach (ECronometrable cr in cronos)
            {
                if (cr.Tipo == TipoCronometrable.Manga)
                {
                    EColeccion<EClasificacionManga> clasifs = cr.ClasificacionesManga;
                    foreach (EClasificacionManga cM in clasifs)
                    {
                        if (cM.PilotoCarrera.Equals(PilotoCarrera))
                        {
                            // The heat is loaded by the segment id to read its TipoManga. Only
                            // official heats (MOfcial) get the points variant, and only at the own
                            // championship level.
                            EManga manga = new EManga(cM.Cronometrable.Id);
                            if (manga.TipoManga == TipoManga.MOfcial)
                            {
                                cols.Add(CrearClasificacionCarreraCampeonatoConPuntos(Campeonato, manga, cM));
                            }
                            else
                            {
                                cols.Add(CrearClasificacionCarreraCampeonato(Campeonato, cM));
                            }
                            cols.Add(CrearClasificacionCarreraCampeonato(Campeonato.Campeonato, cM));
                            cols.Add(CrearClasificacionCarreraCampeonato(Campeonato.Campeonato.Campeonato, cM));
                        }
                    }
                }
                else if (cr.Tipo == TipoCronometrable.Tramo)
                {
                    EColeccion<EClasificacionTramo> clasifs = cr.ClasificacionesTramo;
                    foreach (EClasificacionTramo cT in clasifs)
                    {
                        if (cT.PilotoCarrera.Equals(PilotoCarrera))
                        {
                            cols.Add(CrearClasificacionCarreraCampeonato(Campeonato, cT));
                            cols.Add(CrearClasificacionCarreraCampeonato(Campeonato.Campeonato, cT));
                            cols.Add(CrearClasificacionCarreraCampeonato(Campeonato.Campeonato.Campeonato, cT));
                        }
                    }
                }
            }

            // The rally is loaded by the race id. Nothing is added when it does not exist.
            if (PilotoCarrera.Carrera.Tipo == TipoCarrera.Rally)
            {
                ERally rally = new ERally(PilotoCarrera.Carrera.Id);
                if (rally.Existe)
                {
                    EColeccion<EClasificacionTotalRally> clasifcs = rally.ClasificacionesRally;
                    bool encontrado = false;
                    // Stops at the first total classification that belongs to this entry, so at
                    // most three collections come from the rally.
                    for (int i = 0; (!encontrado && i < clasifcs.Count); i++)
                    {
                        if (clasifcs[i].PilotoCarrera.Equals(PilotoCarrera))
                        {
                            cols.Add(CrearClasificacionCarreraCampeonatoConPuntos(Campeonato, clasifcs[i]));
                            cols.Add(CrearClasificacionCarreraCampeonato(Campeonato.Campeonato, clasifcs[i]));
                            cols.Add(CrearClasificacionCarreraCampeonato(Campeonato.Campeonato.Campeonato, clasifcs[i]));
                            encontrado = true;
                        }
                    }
                }
            }

            return cols;

        }

        /// <summary>
        /// Creates and saves one points row linking the championship to this heat classification.
        /// It then loads every points row for that championship and heat and passes them through
        /// ActualizarClasificacion, so the new row is handled together with the existing ones.
        /// </summary>
        private EColeccion<EClasificacionCarreraCampeonatoConPuntos> CrearClasificacionCarreraCampeonatoConPuntos(ECampeonato campeonato, EManga mangaOficial, EClasificacionManga clasificacion)
        {
            EClasificacionCarreraCampeonatoConPuntos clasifCC = new EClasificacionCarreraCampeonatoConPuntos();
            clasifCC.Campeonato = campeonato;
            clasificacion.ClasificacionesCarreraCampeonatos.Add(clasifCC);
            clasifCC.ClasificacionCarrera = clasificacion;
            clasifCC.Guardar();
            EColeccion<EClasificacionCarreraCampeonatoConPuntos> col = EClasificacionCarreraCampeonatoConPuntos.GetCollection(campeonato, mangaOficial);
            EClasificacionCarreraCampeonatoConPuntos.ActualizarClasificacion(col);            
            return col;
        }

        /// <summary>
        /// Same as the heat variant, but the points collection is keyed by the rally of the total
        /// classification.
        /// </summary>
        private EColeccion<EClasificacionCarreraCampeonatoConPuntos> CrearClasificacionCarreraCampeonatoConPuntos(ECampeonato campeonato, EClasificacionTotalRally clasificacion)
        {
            EClasificacionCarreraCampeonatoConPuntos clasifCC = new EClasificacionCarreraCampeonatoConPuntos();
            clasifCC.Campeonato = campeonato;
            clasificacion.ClasificacionesCarreraCampeonatos.Add(clasifCC);
            clasifCC.ClasificacionCarrera = clasificacion;
            clasifCC.Guardar();
            EColeccion<EClasificacionCarreraCampeonatoConPuntos> col = EClasificacionCarreraCampeonatoConPuntos.GetCollection(campeonato, clasificacion.Rally);
            EClasificacionCarreraCampeonatoConPuntos.ActualizarClasificacion(col);
            return col;
        }

        /// <summary>
        /// Plain standings row for a heat; the collection is keyed by the championship and the
        /// heat's segment.
        /// </summary>
        private EColeccion<EClasificacionCarreraCampeonato> CrearClasificacionCarreraCampeonato(ECampeonato campeonato, EClasificacionManga clasManga)
        {
            EClasificacionCarreraCampeonato clasifCC = new EClasificacionCarreraCampeonato();
            clasifCC.ClasificacionCarrera = clasManga;
            clasManga.ClasificacionesCarreraCampeonatos.Add(clasifCC);            
            clasifCC.Campeonato = campeonato;
            clasifCC.Guardar();            
            EColeccion<EClasificacionCarreraCampeonato> col = EClasificacionCarreraCampeonato.GetCollection(campeonato, clasManga.Cronometrable);
            EClasificacionCarreraCampeonato.ActualizarClasificacion(col);
            return col;            
        }

        /// <summary>
        /// Plain standings row for a stage, keyed by the championship and the stage's segment.
        /// </summary>
        private EColeccion<EClasificacionCarreraCampeonato> CrearClasificacionCarreraCampeonato(ECampeonato campeonato, EClasificacionTramo clasTramo)
        {
            EClasificacionCarreraCampeonato clasifCC = new EClasificacionCarreraCampeonato();
            clasifCC.ClasificacionCarrera = clasTramo;
            clasTramo.ClasificacionesCarreraCampeonatos.Add(clasifCC);
            clasifCC.Campeonato = campeonato;
            clasifCC.Guardar();
            EColeccion<EClasificacionCarreraCampeonato> col = EClasificacionCarreraCampeonato.GetCollection(campeonato, clasTramo.Cronometrable);
            EClasificacionCarreraCampeonato.ActualizarClasificacion(col);
            return col;
        }

        /// <summary>
        /// Plain standings row for a rally total; the collection is keyed by the championship and
        /// the rally.
        /// </summary>
        private EColeccion<EClasificacionCarreraCampeonato> CrearClasificacionCarreraCampeonato(ECampeonato campeonato, EClasificacionTotalRally clasRally)
        {
            EClasificacionCarreraCampeonato clasifCC = new EClasificacionCarreraCampeonato();
            clasifCC.ClasificacionCarrera = clasRally;
            clasRally.ClasificacionesCarreraCampeonatos.Add(clasifCC);
            clasifCC.Campeonato = campeonato;
            EColeccion<EClasificacionCarreraCampeonato> col = EClasificacionCarreraCampeonato.GetCollection(campeonato, clasRally.Rally);
            EClasificacionCarreraCampeonato.ActualizarClasificacion(col);
            return col;
        }

      

        /// <summary>
        /// Before deleting the registration, removes this entry's standings rows from its own
        /// championship up through every ancestor, refreshing and saving each remaining collection.
        /// Rally totals are handled first, then every segment except sectors. The points collection
        /// is used for Piloto-level championships on rally totals and on official heats; every
        /// other case uses the plain collection.
        /// </summary>
        public override void Eliminar()
        {
            if (PilotoCarrera.Carrera.Tipo == TipoCarrera.Rally)
            {
                ERally rally = new ERally(PilotoCarrera.Carrera.Id);
                if (rally.Existe && rally.Tipo==TipoCarrera.Rally)
                {
                    // Walks own, parent and further ancestors until a championship has no parent.
                    for(ECampeonato c = Campeonato; c !=null;c=c.Campeonato)
                    {
                        if (c.Nivel == NivelCampeonato.Piloto)
                        {
                            EColeccion<EClasificacionCarreraCampeonatoConPuntos> col = EClasificacionCarreraCampeonatoConPuntos.GetCollection(c, rally);
                            EClasificacionCarreraCampeonatoConPuntos clasif = GetClasificacionConPuntos(PilotoCarrera, col);
                            if (clasif != null)
                            {
                                col.Remove(clasif);
                                clasif.Eliminar();
                            }
                            // Refreshed and saved even when this entry had no row in the
                            // collection.
                            EClasificacionCarreraCampeonatoConPuntos.ActualizarClasificacion(col);
                            col.Guardar();
                        }
                        else
                        {
                            EColeccion<EClasificacionCarreraCampeonato> col = EClasificacionCarreraCampeonato.GetCollection(c, rally);
                            EClasificacionCarreraCampeonato clasif = GetClasificacion(PilotoCarrera, col);
                            if (clasif != null)
                            {
                                col.Remove(clasif);
                                clasif.Eliminar();
                            }
                            EClasificacionCarreraCampeonato.ActualizarClasificacion(col);
                            col.Guardar();
                        }
                    }
                }
            }

            EColeccion<ECronometrable> cronos = PilotoCarrera.Carrera.Cronometrables;
            foreach (ECronometrable c in cronos)
            {
                // Sectors are skipped; every other segment type is cleaned up at every level.
                if (c.Tipo != TipoCronometrable.Sector)
                {
                    for (ECampeonato campeon = Campeonato; campeon != null; campeon = campeon.Campeonato)
                    {
                        // Set when the points collection handled this level, so the plain
                        // collection is used only for the remaining cases.
                        bool guardado = false;
                        if (c.Tipo == TipoCronometrable.Manga && campeon.Nivel == NivelCampeonato.Piloto)
                        {
                            EManga manga = new EManga(c.Id);
                            if (manga.TipoManga == TipoManga.MOfcial)
                            {
                                EColeccion<EClasificacionCarreraCampeonatoConPuntos> col = EClasificacionCarreraCampeonatoConPuntos.GetCollection(campeon, manga);
                                EClasificacionCarreraCampeonatoConPuntos clasif = GetClasificacionConPuntos(PilotoCarrera, col);
                                if (clasif != null)
                                {
                                    col.Remove(clasif);
                                    clasif.Eliminar();
                                }
                                EClasificacionCarreraCampeonatoConPuntos.ActualizarClasificacion(col);
                                col.Guardar();
                                guardado = true;
                            }
                        }
                        if(!guardado)
                        {
                            EColeccion<EClasificacionCarreraCampeonato> col = EClasificacionCarreraCampeonato.GetCollection(campeon, c);
                            EClasificacionCarreraCampeonato clasif = GetClasificacion(PilotoCarrera, col);
                            if (clasif != null)
                            {
                                col.Remove(clasif);
                                clasif.Eliminar();
                            }
                            EClasificacionCarreraCampeonato.ActualizarClasificacion(col);
                            col.Guardar();
                        }
                    }
                }
            }
            
            // Runs last, after all standings have been cleaned up.
            base.Eliminar();
        }
        
        /// <summary>
        /// Linear search: returns the first row whose race classification belongs to inscrito, or
        /// null when there is none.
        /// </summary>
        private EClasificacionCarreraCampeonato GetClasificacion(EPilotoCarrera inscrito, EColeccion<EClasificacionCarreraCampeonato> col)
        {
            foreach (EClasificacionCarreraCampeonato clasif in col)
            {
                if (clasif.ClasificacionCarrera.PilotoCarrera.Equals(inscrito))
                {
                    return clasif;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search over points rows.
        /// </summary>
        private EClasificacionCarreraCampeonatoConPuntos GetClasificacionConPuntos(EPilotoCarrera inscrito, EColeccion<EClasificacionCarreraCampeonatoConPuntos> col)
        {
            foreach (EClasificacionCarreraCampeonatoConPuntos clasif in col)
            {
                if (clasif.ClasificacionCarrera.PilotoCarrera.Equals(inscrito))
                {
                    return clasif;
                }
            }
            return null;
        }
    }
}
