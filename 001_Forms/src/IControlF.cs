using Aldatix.Negocio;

namespace Forms
{
    /// <summary>
    /// A control shown in a host's tab, loaded with the host's entity the first time the tab is entered.
    /// </summary>
    public interface IControlF
    {
        void Cargar(ESinClaveBase obj);
        bool EstaCargado();
    }
}
