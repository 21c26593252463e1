using System.Collections.ObjectModel;
using Aldatix.Negocio;

namespace Forms
{
    /// <summary>
    /// A form whose entity has child collections hands them to its host as tabs.
    /// </summary>
    public interface IPestanha
    {
        Collection<Pestanha> ExtraerPestanhas();
        ESinClaveBase ObjFicha();
    }
}
