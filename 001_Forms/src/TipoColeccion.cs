namespace Forms
{
    /// <summary>
    /// Which child collection of its parent entity a FColeccion shows.
    /// </summary>
    public enum TipoColeccion
    {
        Ninguno, Participantes, Carreras, Vehiculos, Licencias, Sectores, Inscripciones, Clases, Grupos,
        Sanciones, Permisos, CampeonatosPuntuables, Documentos, CarrerasParticipadas
    }
}
