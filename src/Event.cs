using PrideRel.Core.Enums;

namespace PrideRel.Core
{
    public class Event : Entity
    {
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual string Teaser { get; set; }
        public virtual Urgency Urgency { get; set; }

        /// <summary>
        /// The branch that this event is the outcome of; null for a root event.
        /// </summary>
        public virtual Branch ParentBranch { get; set; }

        public virtual bool IsRootEvent
        {
            get { return ParentBranch == null; }
        }
    }
}
