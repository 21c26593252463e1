/*
 * Records one driver's passage through a timed sector as a departure time and an arrival time.
 * Each time is kept as four zero-padded text parts (hours, minutes, seconds, milliseconds) mapped
 * to the TiemposPilotoSector table. Each part's setter pads and range-checks its text, adds or
 * clears a property error, and then rebuilds the matching TimeSpan from the new part plus the
 * current other parts. The TimeSpan getters parse all four parts once and cache the result. The
 * TimeSpan setters flag an error when departure is later than arrival. Tiempo is arrival minus
 * departure. TiempoEstimado loads the sector by the timed item's Id to get its default time, which
 * DiferenciaTiempo subtracts from Tiempo.
 */
using Aldatix.Dal;
using Aldatix.Negocio;
using System;
using System.ComponentModel;

namespace Negocio
{
    [Aldatix.Dal.TablaAttribute("TiemposPilotoSector")]
    public class ETiempoPilotoSector : Aldatix.Negocio.EIdBase
    {
        /// <summary>
        /// Property names passed to PrePropertyRead, PrePropertyChanged, OnPropertyChanged and used
        /// as the keys for AddError and RemoveError.
        /// </summary>
        public const string NPTiempoSalida = "TiempoSalida";
        public const string NPTiempoLLegada = "TiempoLLegada";
        public const string NPTiempo = "Tiempo";
        public const string NPHoraSalida = "HoraSalida";
        public const string NPMinutosSalida = "MinutosSalida";
        public const string NPSegundosSalida = "SegundosSalida";
        public const string NPMilesimasSalida = "MilesimasSalida";
        public const string NPHoraLLegada = "HoraLLegada";
        public const string NPMinutosLLegada = "MinutosLLegada";
        public const string NPSegundosLLegada = "SegundosLLegada";
        public const string NPMilesimasLLegada = "MilesimasLLegada";
        public const string NPPilotoCarrera = "PilotoCarrera";
        public const string NPCronometrable = "Cronometrable";

        /// <summary>
        /// Names for the derived properties, which carry no CampoAttribute.
        /// </summary>
        public const string NPTiempoEstimado = "TiempoEstimado";
        public const string NPDiferenciaTiempo = "DiferenciaTiempo";
        public const string NPDiferenciaToString = "DiferenciaToString";
        public const string NPTiempoEstimadoToString = "TiempoEstimadoToString";

        /// <summary>
        /// Tiempo que se tarda al pasar por la linea del sector
        /// </summary>
        private TimeSpan mTiempoSalida = new TimeSpan();

        /// <summary>
        /// Tiempo que se tarda al aparecer de nuevo después  del sector
        /// </summary>
        private TimeSpan mTiempoLLegada = new TimeSpan();

        /// <summary>
        /// Departure parts as stored. The setters pad them to two digits, or three for
        /// milliseconds, and the TiempoSalida getter parses them.
        /// </summary>
        private string mHoraSalida;
        private string mMinutosSalida;
        private string mSegundosSalida;
        private string mMilesimasSalida;

        /// <summary>
        /// Arrival parts, handled the same way as the departure parts but feeding TiempoLLegada.
        /// </summary>
        private string mHoraLLegada;
        private string mMinutosLLegada;
        private string mSegundosLLegada;
        private string mMilesimasLLegada;

        /// <summary>
        /// Piloto que ha hecho esté tiempo
        /// </summary>
        private EPilotoCarrera mPilotoCarrera;

        /// <summary>
        /// Puede ser: Carrera, Sector o Vuelta 
        /// </summary>
        private ECronometrable mCronometrable;
        /// <summary>
        /// Becomes true once all four departure parts have parsed. Until then the TiempoSalida
        /// getter reparses on each read, and its setter skips the order check.
        /// </summary>
        public bool mTiempoSalidaCargado = false;
        /// <summary>
        /// Same role for the arrival parts, TiempoLLegada and its order check.
        /// </summary>
        private bool mTiempoLLegadaCargado = false;
        #region Constructores

        public ETiempoPilotoSector() { }

        /// <summary>
        /// Lo Instancia el el Id especificado
        /// </summary>
        public ETiempoPilotoSector(int vId)
            : base(vId) { }
        #endregion

        #region Métodos Auxiliares


        /// <summary>
        /// Inicializa un objeto nuevo
        /// </summary>
        protected override void InicializarObjetoNuevo()
        {
            // Every part starts at zero, so both times parse to zero on the first read and both
            // cached flags then become true.
            mMinutosLLegada = "00";
            mMilesimasLLegada = "000";
            mSegundosLLegada = "00";
            mHoraLLegada = "00";

            mMinutosSalida = "00";
            mMilesimasSalida = "000";
            mSegundosSalida = "00";
            mHoraSalida = "00";

            // Assigning through the properties runs their setters. Because the Cronometrable
            // setter rejects null, a new entity starts with a Cronometrable error until a sector
            // is assigned.
            this.Cronometrable = null;
            this.PilotoCarrera = null;
        }

        public override bool EsMasculino
        {
            get { return true; }
        }

        /// <summary>
        /// El nombre de la entidad
        /// </summary>
        public override string NombreDeLaEntidad
        {
            get { return "TiempoPilotoSector"; }
        }


        public override bool Modificable(string nombreProp)
        {
            if (!this.EstaCargado)
                return true;
            else
                return true;
        }


        /// <summary>
        /// La propiedad que convierte la entidad en una cadena
        /// </summary>
        [Browsable(false)]
        public override string NPToString
        {
            get
            {
                // The entity is shown as text through its Id property.
                return "Id";
            }
        }
        #endregion

        /// <summary>
        /// Tiempo transcurrido desde el inicio de la carrera hasta que el piloto sale del cronometrable
        /// </summary>
        public TimeSpan TiempoSalida
        {
            get
            {
                    int minutos, segundos, milesimas, horas;
                    // The parts are parsed only while the cache flag is false. If any part fails
                    // to parse, the result is zero and the flag stays false, so the next read
                    // tries again. Example: "01", "02", "03", "045" gives 1:02:03.045.
                    if (!mTiempoSalidaCargado)
                    {
                        if (int.TryParse(MinutosSalida, out minutos) && int.TryParse(SegundosSalida, out segundos) 
                            && int.TryParse(MilesimasSalida, out milesimas) && int.TryParse(HoraSalida, out horas))
                        {
                            mTiempoSalidaCargado = true;
                            mTiempoSalida = new TimeSpan(0, horas, minutos, segundos, milesimas);
                        }
                        else
                        {
                            mTiempoSalida = new TimeSpan();
                        }
                    }
                return mTiempoSalida;
            }
            internal set
            {
                TimeSpan valorAnterior = mTiempoSalida;
                mTiempoSalida = value;
                if (mTiempoSalidaCargado && (this.EstaCargado || this.EsNuevo))
                {
                    // Departure is checked against arrival once departure has been parsed, for a
                    // loaded entity and for a new one.
                    if (mTiempoSalida.CompareTo(TiempoLLegada) > 0)
                    {
                        // Reading TiempoLLegada here may parse the arrival parts for the first
                        // time.
                        this.AddError(new PropertyException(NPTiempoSalida, this,
                            "El tiempo de salida no puede ser mayor que el tiempo de llegada."));
                    }
                    else
                    {
                        // A valid order clears the error under both names, because the arrival
                        // setter records the same conflict under its own name.
                        RemoveError(NPTiempoSalida);
                        RemoveError(NPTiempoLLegada);
                    }
                }
            }
        }

        /// <summary>
        /// Tiempo transcurrido desde el inicio de la carrera hasta que el piloto entra en el cronometrable
        /// </summary>
        public TimeSpan TiempoLLegada
        {
            get
            {
                int minutos, segundos, milesimas, horas;
                // Parsing works like TiempoSalida: it is cached after success, and on failure the
                // value is zero and parsing is retried on the next read.
                if (!mTiempoLLegadaCargado)
                {
                    if (int.TryParse(MinutosLLegada, out minutos) && int.TryParse(SegundosLLegada, out segundos)
                         && int.TryParse(MilesimasLLegada, out milesimas) && int.TryParse(HoraLLegada, out horas))
                    {
                        mTiempoLLegadaCargado = true;
                        mTiempoLLegada = new TimeSpan(0, horas, minutos, segundos, milesimas);
                    }
                    else
                    {
                        mTiempoLLegada = new TimeSpan();
                    }
                }
                return mTiempoLLegada;
            }
            internal set
            {
                TimeSpan valorAnterior = mTiempoLLegada;
                mTiempoLLegada = value;
                // The check runs only after the arrival parts have parsed, for an entity that is
                // loaded or new.
                if (mTiempoLLegadaCargado && (this.EstaCargado || this.EsNuevo))
                {
                    if (mTiempoLLegada.CompareTo(TiempoSalida) < 0)
                    {
                        // The error is keyed by the arrival name but carries the same message as
                        // the departure check.
                        this.AddError(new PropertyException(NPTiempoLLegada, this,
                            "El tiempo de salida no puede ser mayor que el tiempo de llegada."));
                    }
                    else
                    {
                        // Clearing both names keeps a conflict raised earlier by the departure
                        // setter from lingering once the order is valid.
                        RemoveError(NPTiempoSalida);
                        RemoveError(NPTiempoLLegada);
                    }
                }
            }
        }

        /// <summary>
        /// Tiempo que el picloto ha tardado en pasar por el cronometrable
        /// </summary>
        public TimeSpan Tiempo
        {
            get
            {
                // Negative when arrival is earlier than departure. Example: departure 0:01:00.000
                // and arrival 0:03:30.500 give 0:02:30.500.
                return TiempoLLegada.Subtract(TiempoSalida);
            }
        }

        



        [CampoAttribute(Tamanyo = 2)]
        public string HoraSalida
        {
            get
            {
                this.PrePropertyRead(NPHoraSalida);
                return mHoraSalida;
            }
            set
            {
                this.PrePropertyChanged(NPHoraSalida);

                mHoraSalida = value;
                int hora;
                // A single character is padded, so "7" is stored as "07". Null, empty or longer
                // text is stored as given.
                if (!string.IsNullOrEmpty(mHoraSalida) && mHoraSalida.Length < 2)
                {
                    mHoraSalida = "0" + mHoraSalida;
                }

                // Non-numeric or out-of-range text is still stored, but TiempoSalida keeps its
                // previous value and an error is added under this property's name.
                if (int.TryParse(mHoraSalida, out hora) && hora >= 0 && hora <= 23)
                {
                    RemoveError(NPHoraSalida);
                    // Keeps the other components from the current TiempoSalida. That getter may
                    // parse the four string parts first, and this assignment runs the
                    // departure-after-arrival check.
                    this.TiempoSalida = new TimeSpan(0, hora, this.TiempoSalida.Minutes, this.TiempoSalida.Seconds, this.TiempoSalida.Milliseconds);
                }
                else
                {
                    AddError(new PropertyException(NPHoraSalida, this, "El formato no es correcto./nTiene que ser un número entre 0 y 23."));
                }
                this.OnPropertyChanged(NPHoraSalida);
            }
        }



        [CampoAttribute(Tamanyo = 2)]
        public string MinutosSalida
        {
            get
            {
                this.PrePropertyRead(NPMinutosSalida);
                return mMinutosSalida;
            }
            set
            {
                this.PrePropertyChanged(NPMinutosSalida);

                mMinutosSalida = value;
                int minutos;
                // Same padding as the hour: "5" becomes "05".
                if (!string.IsNullOrEmpty(mMinutosSalida) && mMinutosSalida.Length < 2)
                {
                    mMinutosSalida = "0" + mMinutosSalida;
                }

                // Accepts 0 through 59. Failing text leaves TiempoSalida unchanged and records the
                // error.
                if (int.TryParse(mMinutosSalida, out minutos) && minutos >= 0 && minutos <= 59)
                {
                    RemoveError(NPMinutosSalida);
                    // Only the minutes of the departure time change; hours, seconds and
                    // milliseconds come from the current TiempoSalida.
                    this.TiempoSalida = new TimeSpan(0, this.TiempoSalida.Hours, minutos, this.TiempoSalida.Seconds, this.TiempoSalida.Milliseconds);
                }
                else
                {
                    AddError(new PropertyException(NPMinutosSalida, this, "El formato no es correcto./nTiene que ser un número entre 0 y 59."));
                }
                this.OnPropertyChanged(NPMinutosSalida);
            }
        }

        [CampoAttribute(Tamanyo = 2)]
        public string SegundosSalida
        {
            get
            {
                this.PrePropertyRead(NPSegundosSalida);
                return mSegundosSalida;
            }
            set
            {
                this.PrePropertyChanged(NPSegundosSalida);

                mSegundosSalida = value;
                int segundos;
                if (!string.IsNullOrEmpty(mSegundosSalida) && mSegundosSalida.Length < 2)
                {
                    mSegundosSalida = "0" + mSegundosSalida;
                }

                // Accepts 0 through 59. A valid value replaces only the seconds of TiempoSalida.
                if (int.TryParse(mSegundosSalida, out segundos) && segundos >= 0 && segundos <= 59)
                {
                    RemoveError(NPSegundosSalida);
                    this.TiempoSalida = new TimeSpan(0, this.TiempoSalida.Hours, this.TiempoSalida.Minutes, segundos, this.TiempoSalida.Milliseconds);
                }
                else
                {
                    AddError(new PropertyException(NPSegundosSalida, this, "El formato no es correcto./nTiene que ser un número entre 0 y 59."));
                }
                this.OnPropertyChanged(NPSegundosSalida);
            }
        }

        [CampoAttribute(Tamanyo = 3)]
        public string MilesimasSalida
        {
            get
            {
                this.PrePropertyRead(NPMilesimasSalida);
                return mMilesimasSalida;
            }
            set
            {
                this.PrePropertyChanged(NPMilesimasSalida);

                mMilesimasSalida = value;
                int milesimas;
                // One character gets two zeros and two characters get one, so "5" becomes "005"
                // and "45" becomes "045". These parse to 5 and 45 milliseconds.
                if (!string.IsNullOrEmpty(mMilesimasSalida) && mMilesimasSalida.Length < 3)
                {
                    if (mMilesimasSalida.Length < 2)
                    {
                        mMilesimasSalida = "00" + mMilesimasSalida;
                    }
                    else
                    {
                        mMilesimasSalida = "0" + mMilesimasSalida;
                    }
                }

                // Accepts 0 through 999. Text of four or more characters is not padded and must
                // still parse within range.
                if (int.TryParse(mMilesimasSalida, out milesimas) && milesimas >= 0 && milesimas <= 999)
                {
                    RemoveError(NPMilesimasSalida);
                    // Only the milliseconds of TiempoSalida change, and the assignment reruns the
                    // order check against arrival.
                    this.TiempoSalida = new TimeSpan(0, this.TiempoSalida.Hours, this.TiempoSalida.Minutes, this.TiempoSalida.Seconds, milesimas);
                }
                else
                {
                    AddError(new PropertyException(NPMilesimasSalida, this, "El formato no es correcto./nTiene que ser un número entre 0 y 999."));
                }
                this.OnPropertyChanged(NPMilesimasSalida);
            }
        }



        [CampoAttribute(Tamanyo = 2)]
        public string HoraLLegada
        {
            get
            {
                this.PrePropertyRead(NPHoraLLegada);
                return mHoraLLegada;
            }
            set
            {
                this.PrePropertyChanged(NPHoraLLegada);

                mHoraLLegada = value;
                int hora;
                // Arrival hour, padded and validated like HoraSalida, but rebuilding
                // TiempoLLegada.
                if (!string.IsNullOrEmpty(mHoraLLegada) && mHoraLLegada.Length < 2)
                {
                    mHoraLLegada = "0" + mHoraLLegada;
                }

                if (int.TryParse(mHoraLLegada, out hora) && hora >= 0 && hora <= 23)
                {
                    RemoveError(NPHoraLLegada);
                    // This assignment runs the TiempoLLegada setter, which compares the result
                    // with TiempoSalida.
                    this.TiempoLLegada = new TimeSpan(0, hora, this.TiempoLLegada.Minutes, this.TiempoLLegada.Seconds, this.TiempoLLegada.Milliseconds);
                }
                else
                {
                    AddError(new PropertyException(NPHoraLLegada, this, "El formato no es correcto./nTiene que ser un número entre 0 y 23."));
                }
                this.OnPropertyChanged(NPHoraLLegada);
            }
        }



        [CampoAttribute(Tamanyo = 2)]
        public string MinutosLLegada
        {
            get
            {
                this.PrePropertyRead(NPMinutosLLegada);
                return mMinutosLLegada;
            }
            set
            {
                this.PrePropertyChanged(NPMinutosLLegada);

                mMinutosLLegada = value;
                int minutos;
                if (!string.IsNullOrEmpty(mMinutosLLegada) && mMinutosLLegada.Length < 2)
                {
                    mMinutosLLegada = "0" + mMinutosLLegada;
                }
                // Accepts 0 through 59. Failing text leaves TiempoLLegada unchanged and adds an
                // error under MinutosLLegada.
                if (int.TryParse(mMinutosLLegada, out minutos) && minutos >= 0 && minutos <= 59)
                {
                    RemoveError(NPMinutosLLegada);
                    this.TiempoLLegada = new TimeSpan(0, this.TiempoLLegada.Hours, minutos, this.TiempoLLegada.Seconds, this.TiempoLLegada.Milliseconds);
                }
                else
                {
                    AddError(new PropertyException(NPMinutosLLegada, this, "El formato no es correcto./nTiene que ser un número entre 0 y 59."));
                }
                this.OnPropertyChanged(NPMinutosLLegada);
            }
        }

        [CampoAttribute(Tamanyo = 2)]
        public string SegundosLLegada
        {
            get
            {
                this.PrePropertyRead(NPSegundosLLegada);
                return mSegundosLLegada;
            }
            set
            {
                this.PrePropertyChanged(NPSegundosLLegada);

                mSegundosLLegada = value;
                int segundos;
                if (!string.IsNullOrEmpty(mSegundosLLegada) && mSegundosLLegada.Length < 2)
                {
                    mSegundosLLegada = "0" + mSegundosLLegada;
                }

                // Accepts 0 through 59. A valid value replaces only the seconds of TiempoLLegada.
                if (int.TryParse(mSegundosLLegada, out segundos) && segundos >= 0 && segundos <= 59)
                {
                    RemoveError(NPSegundosLLegada);
                    this.TiempoLLegada = new TimeSpan(0, this.TiempoLLegada.Hours, this.TiempoLLegada.Minutes, segundos, this.TiempoLLegada.Milliseconds);
                }
                else
                {
                    AddError(new PropertyException(NPSegundosLLegada, this, "El formato no es correcto./nTiene que ser un número entre 0 y 59."));

                }
                this.OnPropertyChanged(NPSegundosLLegada);
            }
        }

        [CampoAttribute(Tamanyo = 3)]
        public string MilesimasLLegada
        {
            get
            {
                this.PrePropertyRead(NPMilesimasLLegada);
                return mMilesimasLLegada;
            }
            set
            {
                this.PrePropertyChanged(NPMilesimasLLegada);

                mMilesimasLLegada = value;
                int milesimas;
                // Uses the same padding as MilesimasSalida: "7" becomes "007" and "70" becomes
                // "070".
                if (!string.IsNullOrEmpty(mMilesimasLLegada) && mMilesimasLLegada.Length < 3)
                {
                    if (mMilesimasLLegada.Length < 2)
                    {
                        mMilesimasLLegada = "00" + mMilesimasLLegada;
                    }
                    else
                    {
                        mMilesimasLLegada = "0" + mMilesimasLLegada;
                    }
                }

                // Accepts 0 through 999. A valid value replaces only the milliseconds of
                // TiempoLLegada, which triggers the order check.
                if (int.TryParse(mMilesimasLLegada, out milesimas) && milesimas >= 0 && milesimas <= 999)
                {
                    RemoveError(NPMilesimasLLegada);
                    this.TiempoLLegada = new TimeSpan(0, this.TiempoLLegada.Hours, this.TiempoLLegada.Minutes, this.TiempoLLegada.Seconds, milesimas);
                }
                else
                {
                    AddError(new PropertyException(NPMilesimasLLegada, this, "El formato no es correcto./nTiene que ser un número entre 0 y 999."));
                }
                this.OnPropertyChanged(NPMilesimasLLegada);
            }
        }


        /// <summary>
        /// Piloto que ha hecho esté tiempo
        /// </summary>
        [Aldatix.Negocio.Requerido]
        [CampoAttribute("PilotoCarreraId")]
        public EPilotoCarrera PilotoCarrera
        {
            get
            {
                this.PrePropertyRead(NPPilotoCarrera);
                return mPilotoCarrera;
            }
            set
            {
                // This setter does no validation of its own; it only raises the change
                // notifications around the assignment.
                this.PrePropertyChanged(NPPilotoCarrera);

                mPilotoCarrera = value;
                this.OnPropertyChanged(NPPilotoCarrera);
            }
        }


        /// <summary>
        /// Puede ser: Carrera, Sector o Vuelta 
        /// </summary>
        [Aldatix.Negocio.Requerido]
        [CampoAttribute("CronometrableId", Tamanyo = 50)]
        public ECronometrable Cronometrable
        {
            get
            {
                this.PrePropertyRead(NPCronometrable);
                return mCronometrable;
            }
            set
            {
                this.PrePropertyChanged(NPCronometrable);

                mCronometrable = value;
                // Only sector-type timed items are accepted. A valid value removes the error.
                if (mCronometrable == null || mCronometrable.Tipo!=TipoCronometrable.Sector)
                {
                    AddError(new PropertyException(NPCronometrable, this, "Hay que asignarle un sector."));
                }
                else
                    RemoveError(NPCronometrable);
                this.OnPropertyChanged(NPCronometrable);
            }
        }

        /// <summary>
        /// Set by GetTiempoEstimado from the timed item's Id.
        /// </summary>
        private ESector mSector=null;
        /// <summary>
        /// The estimate is computed once per instance, so later changes to Cronometrable do not
        /// change TiempoEstimado.
        /// </summary>
        private bool mTiempoEstimadoCargado = false;
        private TimeSpan mTiempoEstimado;
        /// <summary>
        /// Se utiliza únicamente en los documentos de pase de control y pase de control diferido.
        /// Tiempo estimado para recorrer el sector.
        /// Se calcula a partir de:
        /// Sector.TiempoTeorico utilizando un porcentaje que se fija por reglamento. Lo tiene la categoria.
        /// Dato EPilotoCarrera.TrabajoEnEquipo -> Se suma 2 minutos.
        /// </summary>
        public TimeSpan TiempoEstimado
        {
            get
            {
                // The first read calls GetTiempoEstimado, which can throw
                // InvalidOperationException. In that case the flag stays false and the next read
                // tries again.
                if (!mTiempoEstimadoCargado)
                {
                    mTiempoEstimado = GetTiempoEstimado();
                    mTiempoEstimadoCargado = true;
                }
                return mTiempoEstimado;
            }
        }



        public TimeSpan DiferenciaTiempo
        {
            get
            {
                // Positive when the driver took longer than the estimate. Example: 0:02:30 taken
                // against 0:02:00 estimated gives 0:00:30. Reading it can throw through
                // TiempoEstimado.
                return Tiempo.Subtract(TiempoEstimado);
            }
        }
        public string DiferenciaToString
        {
            get
            {
                return CToString.ToString(DiferenciaTiempo);
            }
        }
        public string TiempoEstimadoToString
        {
            get
            {
                return CToString.ToString(this.TiempoEstimado);
            }
        }
        public string TiempoToString
        {
            get
            {
                return CToString.ToString(this.Tiempo);
            }
        }
        /// <summary>
        /// Builds an ESector from the timed item's Id. It throws InvalidOperationException when the
        /// item is not a sector or when the resulting sector is still new, meaning none was found
        /// for that Id.
        /// </summary>
        private TimeSpan GetTiempoEstimado()
        {
            if (Cronometrable != null &&  Cronometrable.Tipo != TipoCronometrable.Sector)
            {
                throw new InvalidOperationException("Error en la captura de datos para el tiempo estimado.");
            }
            mSector = new ESector(this.Cronometrable.Id);
            if (mSector == null || mSector.EsNuevo)
            {
                throw new InvalidOperationException("Error en la captura de datos para el tiempo estimado.");
            }
            if (this.Cronometrable.Tipo != TipoCronometrable.Sector)
            {
                throw new InvalidOperationException("Error en la captura de datos para el tiempo estimado.");
            }
            // The estimate is the sector's default time as computed by
            // ESector.GetTiempoPredeterminado.
            return mSector.GetTiempoPredeterminado();
        }

        public bool EstaVacio
        {
            get {
                // Checks only the minutes, seconds and milliseconds of Tiempo. Example: departure
                // and arrival both 0:05:00.000 give zero, which counts as empty.
                return (Tiempo.Minutes == 0 && Tiempo.Seconds == 0 && Tiempo.Milliseconds == 0);
            }
        }
    }
}
