using System;
using System.ComponentModel;
using Aldatix.Dal;

namespace Aldatix.Negocio
{
    /// <summary>
    /// Base for entities keyed by an int Id. -1 marks an instance with no key yet, 0 a new one, and
    /// positive values loaded rows.
    /// </summary>
    public abstract class EIdBase : ESinClaveBase
    {
        #region Base
        public const string NPId = "Id";
        private int mId = -1;
        #endregion
        
        #region Constructores
        protected EIdBase() { }
        /// <summary>
        /// Este constructor siempre produce instancias no nuevas, que se leen de la BD en el primer acceso.
        /// </summary>
        protected EIdBase(int vId) : this() { Cargar(vId); }
        protected EIdBase(string nombreProp, object valor) : base(nombreProp, valor) { }
        #endregion
        
        #region Properties
        [CampoClave]
        [Browsable(false)]
        public int Id
        {
            get { PrePropertyRead(NPId); return mId; }
            internal set { PrePropertyChanged(NPId); mId = value; OnPropertyChanged(NPId); }
        }
        #endregion

        #region Metodos
        /// <summary>
        /// The key value is returned boxed, so the base class can treat every key the same way
        /// whatever its type.
        /// </summary>
        protected internal override object ValorClave() { return Id; }
        public void Cargar(int vId) { Cargar(NPId, vId); }
        /// <summary>
        /// El Id nunca puede cambiar, una vez cargado.
        /// Los Ids deben comenzar en 1. El 0 es invalido (indica instancia nueva).
        /// Los Ids negativos indican objetos que no son reales (p.e. IdNulo).
        /// </summary>
        protected internal override sealed void InicializarClaveNueva() { Id = 0; }
        #endregion

        #region Metodos sobreescritos de Object
        /// <summary>
        /// The type name is mixed in so that entities of different types with the same Id tend to
        /// land in different hash buckets. The hash depends on Id, so changing Id while the object
        /// is in a hash set or dictionary leaves it unreachable there.
        /// </summary>
        public override int GetHashCode()
        {
            return GetType().Name.GetHashCode() ^ Id;
        }
        public override bool Equals(object obj)
        {
            EIdBase eobj = obj as EIdBase;
            if (eobj == null) return false;
            
            //¡OJO! Puede pasar que los dos tipos tengan el mismo nombre pero no sean comparables.
            //P.e. uno fue extraido de un documento XML. Asi que hay que exigir que el tipo sea el mismo.
            if (eobj.GetType() != this.GetType()) return false;

            // New instances all share Id 0, so only reference identity can tell them apart.
            if (this.EsNuevo)
                //Si 'this' es una instancia recien creada, entonces debe compararse referencia.
                //Solo será justo si el otro objeto tiene Id=0 y además es la misma referencia.
                return eobj.EsNuevo && object.ReferenceEquals(eobj, this);
            else
            {
                //Si 'this' fue cargado desde la BD, entonces no deberia comparar contra un objeto que solo
                //esta en memoria.
                if (eobj.EsNuevo)
                    return false;

                //En este punto son dos objetos que provienen de la BD.
                //Como no es posible crear un objeto con el mismo Id que otro existente (por la Autonumerica
                //con PK de Jet), entonces basta comparar por Id.
                return eobj.Id == this.Id;
            }
        }
        #endregion

        #region Modificabilidad
        public override bool Modificable(string nombreProp)
        {
            // The Id can be edited only while the entity is new or not yet loaded. A loaded entity
            // keeps its Id.
            if (nombreProp == NPId) return EsNuevo || !EstaCargado;

            return true;
        }
        #endregion


    }

}
