/*
 * An entity that links to one SpecificSite.
 */
namespace PrideRel.Core
{
    public class World : Entity
    {
        public virtual SpecificSite SpecificSite { get; set; }
    }
}
