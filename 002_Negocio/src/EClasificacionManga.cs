/*
 * Represents one classification row for a single timed item (`Cronometrable`), and new rows are
 * marked with the `Manga` classification type. Times and recalculation are passed on to that
 * `Cronometrable`. Points and championship times come from championship classification collections
 * filtered by championship. The effective time adds this item's temporal sanctions to the real
 * time. Abandonment combines the `Abandono` flag with disqualification sanctions for the same
 * item. The championship list is built lazily into the inherited
 * `mClasificacionesCarreraCampeonatos` cache, and point-bearing rows replace plain ones when the
 * manga is official.
 */
namespace Negocio
{
  using Aldatix.Dal;
  using Aldatix.Negocio;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;

  [TablaAttribute("ClasificacionesCarrera")]
  public class EClasificacionManga : EClasificacionCarrera
  {
    #region - Propiedades -

    #region - Constantes -

    /// <summary>
    /// Property name passed to `PrePropertyRead`, `PrePropertyChanged` and `OnPropertyChanged`, so
    /// reads and change notifications use one spelling.
    /// </summary>
    public const string NPCronometrable = "Cronometrable";

    #endregion - Constantes -

    #region - Otros miembros -

    /// <summary>
    /// Backing field for `Cronometrable`; most members below dereference it without a null check,
    /// so they need it set.
    /// </summary>
    private ECronometrable mCronometrable;

    #endregion - Otros miembros -

    #endregion - Propiedades -

    #region - Constructores -

    /// <summary>
    /// COnstructor
    /// </summary>
    public EClasificacionManga()
      : base()
    {
    }

    /// <summary>
    /// COnstructor
    /// </summary>
    public EClasificacionManga(int vId)
      : base(vId)
    {
    }

    #endregion - Constructores -

    protected override void InicializarObjetoNuevo()
    {
      base.InicializarObjetoNuevo();
      // Set after the base initialization so that base defaults cannot overwrite the
      // classification type.
      TipoClasificacion = TipoClasificacionCarrera.Manga;
    }

    protected override void GuardarCore()
    {
      // The base save runs inside a transaction scope; `Commit` is reached only if
      // `base.GuardarCore` returns without throwing.
      using (AmbitoTransa t = CrearAmbitoTransa("Guardar Clasificacion Manga"))
      {
        base.GuardarCore();

        t.Commit();
      }
    }

    /// <summary>
    /// Revierte los cambios
    /// </summary>
    public override void Deshacer()
    {
      base.Deshacer();
    }


    #region - Propiedades -

    /// <summary>
    /// Es del sexo masculino
    /// </summary>
    public override bool EsMasculino
    {
      get { return false; }
    }

    /// <summary>
    /// Nombre de la entidad
    /// </summary>
    public override string NombreDeLaEntidad
    {
      get { return "ClasificacionManga"; }
    }


    /// <summary>
    /// Indica si la propiedad es modificable
    /// </summary>
    public override bool Modificable(string nombreProp)
    {
      // Both branches return true, so every property is reported as modifiable whether or not the
      // object is loaded.
      if (EstaCargado)
        switch (nombreProp)
        {
          default:
            return true;
        }
      return true;
    }

    /// <summary>
    /// Cadena sin formato
    /// </summary>
    [Browsable(false)]
    public override string NPToString
    {
      get
      {
        return base.NPToString;
      }
    }

    /// <summary>
    /// Gets or sets el cronometrable de la clasificacion.
    /// </summary>
    [RequeridoAttribute]
    [CampoAttribute("CronometrableId")]
    public ECronometrable Cronometrable
    {
      get
      {
        PrePropertyRead(NPCronometrable);
        return mCronometrable;
      }
      set
      {
        PrePropertyChanged(NPCronometrable);
        mCronometrable = value;
        OnPropertyChanged(NPCronometrable);
      }
    }

    #endregion - Propiedades -

    #region - Metodos publicos -


    #region - Clasificacion -

    public override string NombreClasificacion
    {
      get
      {
        // Throws if `Cronometrable` is null, since `ToString` is called on it directly.
        return Cronometrable.ToString() + " - Clasificación General";
      }
    }


    /// <summary>
    /// Consigue la clasificacion de campeonatos
    /// </summary>
    /// <returns></returns>
    public override IEColeccion ClasificacionesCarreraCampeonatos
    {
      get
      {
        // Built once per instance; later reads return the cached collection without reloading.
        if (mClasificacionesCarreraCampeonatos == null)
        {
          EManga manga = new EManga(Cronometrable.Id);
          EColeccion<EClasificacionCarreraCampeonatoConPuntos> mColPuntos = new EColeccion<EClasificacionCarreraCampeonatoConPuntos>();
          // Point rows are loaded only for an official manga; otherwise `mColPuntos` stays empty
          // and the replacement loop below does nothing.
          if (manga.TipoManga == TipoManga.MOfcial)
          {
            mColPuntos.Filtros.Add("ClasificacionCarrera", this);
            mColPuntos.Cargar();
          }
          mClasificacionesCarreraCampeonatos = new EColeccion<EClasificacionCarreraCampeonato>();
          mClasificacionesCarreraCampeonatos.Filtros.Add("ClasificacionCarrera", this);
          mClasificacionesCarreraCampeonatos.Cargar();

          // Each point row replaces the plain row with the same `Id`, and the replacement lands at
          // the end: plain `[A,B,C]` with point row `B'` becomes `[A,C,B']`; point rows with no
          // matching `Id` are not added.
          foreach (EClasificacionCarreraCampeonatoConPuntos mClasPuntos in mColPuntos)
          {
            int i = 0;
            bool encontrado = false;
            while (!encontrado && i < mClasificacionesCarreraCampeonatos.Count)
            {
              EClasificacionCarreraCampeonato mClas = mClasificacionesCarreraCampeonatos[i] as EClasificacionCarreraCampeonato;
              if (mClas.Id == mClasPuntos.Id)
              {
                encontrado = true;
                mClasificacionesCarreraCampeonatos.Remove(mClas);
                mClasificacionesCarreraCampeonatos.Add(mClasPuntos);

              }
              i++;
            }
          }
        }
        return mClasificacionesCarreraCampeonatos;
      }
    }


    /// <summary>
    /// Consigue la coleccion
    /// </summary>
    public static EColeccion<EClasificacionManga> GetCollection()
    {
      // Shorthand for a loaded, synchronous collection.
      return GetCollection(false, false);
    }

    /// <summary>
    /// Consigue la coleccion
    /// </summary>
    /// <returns></returns>
    public static EColeccion<EClasificacionManga> GetCollection(bool vacio, bool asincronamente)
    {
      EColeccion<EClasificacionManga> mColeccion = new EColeccion<EClasificacionManga>();
      mColeccion.ColumnaMostrarRango();
      // With `vacio` true the caller gets an unloaded collection that already has its display
      // columns set.
      if (!vacio)
        mColeccion.Cargar(asincronamente);
      return mColeccion;
    }

    /// <summary>
    /// Actualiza la clasificacion
    /// </summary>
    protected override void ActualizarClasificacion()
    {
      // Does nothing when no `Cronometrable` is assigned.
      if (Cronometrable != null)
      {
        Cronometrable.ActualizarClasificacion();
      }
    }

    /// <summary>
    /// Hay que tener en cuenta si hubo alguna retirada, expulsion etc.
    /// </summary>
    /// <param name="puesto"></param>
    /// <returns></returns>
    public override TimeSpan? GetTiempo(int puesto)
    {
      if (Cronometrable != null)
      {
        return Cronometrable.GetTiempo(puesto);
      }
      return null;
    }

    public override TimeSpan? GetTiempo(int puesto, ECampeonato campeonato)
    {
      // Positions of zero or less return null without loading anything; otherwise the first row
      // whose `Puesto` equals `puesto` supplies the time.
      if (puesto > 0)
      {
        EColeccion<EClasificacionCarreraCampeonato> mClasificaciones = EClasificacionCarreraCampeonato.GetCollection(campeonato, Cronometrable);
        if (mClasificaciones != null)
        {
          foreach (EClasificacionCarreraCampeonato mClasif in mClasificaciones)
          {
            if (mClasif.Puesto == puesto)
            {
              return mClasif.Tiempo;
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// hay que tener en cuenta si hay vuelta rapida etc.
    /// </summary>
    /// <param name="puesto"></param>
    /// <returns></returns>
    public override int GetPuntos(int puesto, ECampeonato campeonato)
    {
      EManga mManga = new EManga(Cronometrable.Id);
      // Only an existing official manga yields points; -1 means no matching row, which keeps it
      // apart from a real score of 0.
      if (mManga.Existe && mManga.TipoManga == TipoManga.MOfcial) // si es manga normal
      {
        EColeccion<EClasificacionCarreraCampeonatoConPuntos> mColeccion = EClasificacionCarreraCampeonatoConPuntos.GetCollection(campeonato, mManga);
        // The row holding that position is looked up, as withdrawn rows have position 0.
        foreach (EClasificacionCarreraCampeonatoConPuntos mClasif in mColeccion)
        {
          if (puesto > 0 && mClasif.Puesto == puesto)
          {
            return mClasif.Puntos;
          }
        }
      }

      return -1;
    }




    protected override void ActualizarClasificacionesCampeonato()
    {
      // Reading the property builds the cached championship collection if it has not been built
      // yet.
      IEColeccion mColeccion = ClasificacionesCarreraCampeonatos;
      // Obtenemos la lista de pilotos
      EManga mManga = new EManga(Cronometrable.Id);
      foreach (ESinClaveBase mPiloto in mColeccion)
      {
      }
    }

    /// <summary>
    /// Consigue el tiempo efectivo
    /// </summary>
    protected override TimeSpan GetTiempoEfectivo()
    {
      TimeSpan mTiempoSancion = new TimeSpan();

      // Loaded explicitly here before summing. Only temporal sanctions tied to this same
      // `Cronometrable` `Id` count: real time 10:00 with sanctions of 0:10 and 0:05 gives 10:15.
      EColeccion<ESancion> mSanciones = PilotoCarrera.Sanciones;
      mSanciones.Cargar();

      foreach (ESancion mSancion in mSanciones)
      {
        if (mSancion.TipoSancion == TipoSancion.Temporal)
          if (mSancion.Cronometrable != null && mSancion.Cronometrable.Id == Cronometrable.Id)
            mTiempoSancion = mTiempoSancion.Add(mSancion.Tiempo.Value);
      }

      return TiempoReal.Add(mTiempoSancion);
    }

    /// <summary>
    /// Indica si esta vacio el tiempo
    /// </summary>
    public override bool EstaVacio
    {
      get
      {
        // Compares only the minutes, seconds and milliseconds components of `TiempoEfectivo`;
        // hours and days are not part of the check.
        return (TiempoEfectivo.Minutes == 0 && TiempoEfectivo.Seconds == 0 && TiempoEfectivo.Milliseconds == 0);
      }
    }

    /// <summary>
    /// Le indica si el piloto ha abandonado
    /// </summary>
    /// <returns></returns>
    public override bool HaAbandonado()
    {
      // Uses the sanctions collection as returned, without calling `Cargar`.
      EColeccion<ESancion> mSanciones = PilotoCarrera.Sanciones;
      bool abandonado = false;

      int i = 0;
      // Stops at the first disqualification tied to this `Cronometrable`; disqualifications for
      // other items are ignored.
      while (!abandonado && i < mSanciones.Count)
      {
        ESancion mSancion = mSanciones[i];
        abandonado = mSancion.TipoSancion == TipoSancion.Descalificacion && mSancion.Cronometrable != null && mSancion.Cronometrable.Id == Cronometrable.Id;
        i++;
      }

      // The `Abandono` flag alone is enough; otherwise the result of the sanction search decides.
      if (Abandono) return true; else return abandonado;
    }

    #endregion - Clasificacion -

    #endregion - Metodos publicos -
  }
}
