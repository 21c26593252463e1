/*
 * Holds a name together with a Windows Forms control, both set by its constructor.
 */
using Aldatix.Negocio;

namespace Forms
{
    public struct Pestanha
    {
        public string Nombre;
        public System.Windows.Forms.Control Control;

        public Pestanha(string nom, System.Windows.Forms.Control c)
        {
            this.Nombre = nom;
            this.Control = c;
        }
    }
    
}
