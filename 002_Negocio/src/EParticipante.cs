/*
 * Abstract base for people who take part as pilot or co-pilot, mapped to the Personas table. It
 * adds `EsPiloto` and `EsCopiloto` flags and an `Escuderia` reference, each read and written
 * through the inherited notification hooks. Static builders assemble participant lists from
 * `EPiloto.GetCollection` and `ECopiloto.GetCollection`. The pilot and co-pilot lists are merged
 * so that a person appearing in both is kept once, matched by `Id`. Another builder returns
 * everyone except a given set of participants, and `Quitar` implements `IQuitar` by detaching the
 * participant from its team.
 */
namespace Negocio
{
  using Aldatix.Dal;
  using Aldatix.Negocio;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;

  /// <summary>
  /// Genera las operaciones relativas a participantes
  /// </summary>
  [TablaAttribute("Personas")]
  public abstract class EParticipante : EPersona, IQuitar
  {
    #region - Propiedades -

    #region - Constantes -

    /// <summary>
    /// Indica si es un piloto
    /// </summary>
    public const string NPEsPiloto = "EsPiloto";
    /// <summary>
    /// Indica si es un copiloto
    /// </summary>
    public const string NPEsCopiloto = "EsCopiloto";

    /// <summary>
    /// Ecuderia a la que pertenece
    /// </summary>
    public const string NPEscuderia = "Escuderia";

    #endregion - Constantes -

    #region - Otros miembros -

    /// <summary>
    /// Backing fields for the flag and team properties; each setter wraps its assignment in
    /// `PrePropertyChanged` and `OnPropertyChanged`.
    /// </summary>
    private bool mEsPiloto;
    private bool mEsCopiloto;
    private EEscuderia mEscuderia;

    #endregion - Otros miembros -



    #endregion - Propiedades -

    #region - Constructores -

    /// <summary>
    /// Constructor
    /// </summary>
    public EParticipante()
      : base()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public EParticipante(int vId)
      : base(vId)
    {
    }


    /// <summary>
    /// Constructor
    /// </summary>
    public EParticipante(string nif)
      : base(nif)
    {
    }

    #endregion - Constructores -

    #region - Metodos publicos -

    protected override void InicializarObjetoNuevo()
    {
      base.InicializarObjetoNuevo();
    }


    #region - propiedades -

    /// <summary>
    /// Es del sexo masculino
    /// </summary>
    public override bool EsMasculino
    {
      get { return true; }
    }

    /// <summary>
    /// Nombre de la entidad
    /// </summary>
    public override string NombreDeLaEntidad
    {
      get { return "Participante"; }
    }


    /// <summary>
    /// Indica si la propiedad es modificable
    /// </summary>
    public override bool Modificable(string nombreProp)
    {
      // Both branches return true, so every property is modifiable.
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
        return NPNif;
      }
    }

    /// <summary>
    /// Es piloto?
    /// </summary>
    [CampoAttribute]
    public bool EsPiloto
    {
      get
      {
        PrePropertyRead(NPEsPiloto);
        return mEsPiloto;
      }
      set
      {
        PrePropertyChanged(NPEsPiloto);
        mEsPiloto = value;
        OnPropertyChanged(NPEsPiloto);
      }
    }

    /// <summary>
    /// Es copiloto?
    /// </summary>
    [CampoAttribute]
    public bool EsCopiloto
    {
      get
      {
        PrePropertyRead(NPEsCopiloto);
        return mEsCopiloto;
      }
      set
      {
        PrePropertyChanged(NPEsCopiloto);
        mEsCopiloto = value;
        OnPropertyChanged(NPEsCopiloto);
      }
    }

    /// <summary>
    /// Gets or sets la escuderia a la que pertenece el piloto
    /// </summary>
    [CampoAttribute("EscuderiaId")]
    public EEscuderia Escuderia
    {
      get
      {
        PrePropertyRead(NPEscuderia);
        return mEscuderia;
      }
      set
      {
        PrePropertyChanged(NPEscuderia);
        mEscuderia = value;
        OnPropertyChanged(NPEscuderia);
      }
    }

    #endregion - propiedades -

    #region - Metodos abstractos -

    /// <summary>
    /// Carreras participadas
    /// </summary>
    public abstract EColeccion<EPilotoCarrera> CarrerasParticipadas
    {
      // Each concrete participant type supplies its own list of races.
      get;
    }

    #endregion - Metodos abstractos -

    #region - Getcollection -
    /// <summary>
    /// Consigue la coleccion
    /// </summary>
    /// <returns></returns>
    public static EColeccion<EParticipante> GetCollection()
    {
      return GetCollection(false, false);
    }

    /// <summary>
    /// Consigue la coleccion
    /// </summary>
    /// <returns></returns>
    public static EColeccion<EParticipante> GetCollection(bool vacio, bool asincronamente)
    {
      // Pilots come first. `size` is captured before any co-pilot is added, so each co-pilot is
      // compared only with pilot entries: pilot Ids {1,2} and co-pilot Ids {2,3} give {1,2,3},
      // with person 2 kept as the pilot object.
      EColeccion<EParticipante> mColeccion = GetCollectionPilotos();
      int size = mColeccion.Count;

      EColeccion<EParticipante> mColCopilotos = GetCollectionCopilotos();
      // Every item is cast to `ECopiloto`, which holds because `GetCollectionCopilotos` adds only
      // `ECopiloto` objects.
      foreach (ECopiloto mCopiloto in mColCopilotos)
      {
        int i = 0;
        bool esta = false;
        while (!esta && i < size)
        {
          esta = mCopiloto.Id == mColeccion[i].Id;
          i++;
        }
        if (!esta)
        {
          mColeccion.Add(mCopiloto);
        }
      }

      // Display columns and title are set after merging, on the combined list.
      mColeccion.ColumnaMostrarRango(NPNombre, NPApellidos);
      mColeccion.Titulo = "PARTICIPANTES";
      return mColeccion;
    }

    /// <summary>
    /// Consigue la coleccion
    /// </summary>
    /// <returns></returns>
    public static EColeccion<EParticipante> GetCollectionPilotos()
    {
      return GetCollectionPilotos(false, false);
    }

    /// <summary>
    /// Consigue la coleccion
    /// </summary>
    /// <returns></returns>
    public static EColeccion<EParticipante> GetCollectionPilotos(bool vacio, bool asincronamente)
    {
      EColeccion<EParticipante> mColeccion = new EColeccion<EParticipante>("PARTICIPANTES (PILOTOS)");
      // Declares `EPiloto` as the entity type with an `EsPiloto` = true filter, then fills the
      // collection by copying items from `EPiloto.GetCollection` rather than calling `Cargar`.
      mColeccion.UsarTipoEntidad(typeof(EPiloto), mColeccion.Filtros.Add(NPEsPiloto, true));
      EColeccion<EPiloto> mColPiloto = EPiloto.GetCollection();
      foreach (EPiloto mPil in mColPiloto)
      {
        mColeccion.Add(mPil);
      }
      mColeccion.ColumnaMostrarRango(NPNombre, NPApellidos);

      return mColeccion;
    }

    /// <summary>
    /// Consigue la coleccion
    /// </summary>
    /// <returns></returns>
    public static EColeccion<EParticipante> GetCollectionCopilotos()
    {
      return GetCollectionCopilotos(false, false);
    }

    /// <summary>
    /// Consigue la coleccion
    /// </summary>
    /// <returns></returns>
    public static EColeccion<EParticipante> GetCollectionCopilotos(bool vacio, bool asincronamente)
    {
      EColeccion<EParticipante> mColeccion = new EColeccion<EParticipante>("PARTICIPANTES (COPILOTOS)");
      // Same pattern as the pilot list, using `ECopiloto` and the `EsCopiloto` filter.
      mColeccion.UsarTipoEntidad(typeof(ECopiloto), mColeccion.Filtros.Add(NPEsCopiloto, true));
      EColeccion<ECopiloto> mColCopiloto = ECopiloto.GetCollection();
      foreach (ECopiloto mCopiloto in mColCopiloto)
      {
        mColeccion.Add(mCopiloto);
      }

      mColeccion.ColumnaMostrarRango(NPNombre, NPApellidos);

      return mColeccion;
    }

    public static EColeccion<EParticipante> GetCollection(EColeccion<EParticipante> mColeccion)
    {
      // Starts from the full merged list and removes each given participant matched by `Id`: full
      // {1,2,3} minus {2,4} gives {1,3}, and 4 is ignored. A null argument returns the full list.
      EColeccion<EParticipante> mColeccionT = GetCollection();
      if (mColeccion != null)
      {
        foreach (EParticipante mPart in mColeccion)
        {
          int i = 0;
          EParticipante mPartT = null;
          bool encontrado = false;
          // The search stops at the first match, and removal happens only after the loop, so the
          // list is not changed while it is being scanned.
          while (!encontrado && i < mColeccionT.Count)
          {
            mPartT = mColeccionT[i];
            encontrado = mPartT.Id == mPart.Id;
            i++;
          }
          if (encontrado)
            mColeccionT.Remove(mPartT);
        }
      }
      // This list also shows the role flags and `NIF`, unlike the plain participant list.
      mColeccionT.ColumnaMostrarRango(NPEsPiloto, NPEsCopiloto, NPNif, NPNombre, NPApellidos);

      return mColeccionT;
    }
    #endregion - Getcollection -

    #region - Metodos de IQuitar -

    /// <summary>
    /// QUita al participante de su escduderia
    /// </summary>
    public void Quitar()
    {
      // Goes through the `Escuderia` setter so the usual change notifications fire.
      Escuderia = null;
    }

    #endregion - Metodos de IQuitar -
    #endregion - Metodos publicos -
  }
}
