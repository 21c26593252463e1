using Aldatix.Negocio;

namespace Forms
{
    /// <summary>
    /// The form that holds a CBusqueda applies the search to its collection.
    /// </summary>
    public interface IFiltroBuscar
    {
        void Aplicar(IEColeccion col);
    }
}
