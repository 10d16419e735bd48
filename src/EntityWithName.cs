/*
 * An entity that also carries a settable Name, which meets IHasName.
 */
using PrideRel.Core.DataInterfaces;

namespace PrideRel.Core
{
    public class EntityWithName : Entity, IHasName
    {
        public virtual string Name { get; set; }
    }
}
