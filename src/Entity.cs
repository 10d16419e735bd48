using PrideRel.Core.DataInterfaces;

namespace PrideRel.Core
{
    /// <summary>
    /// The base of every persisted class. Entities compare by reference.
    /// </summary>
    public abstract class Entity : IHasId
    {
        public virtual int Id { get; set; }
    }
}
