/*
 * Card linking a character to a root Event. Its urgency, name, description and teaser are read
 * from that event rather than stored on the card. The public constructor requires a non-null root
 * event and a non-null character, and marks the card as recently acquired.
 */
using System;

using PrideRel.Core.Enums;
using PrideRel.Core.Result;

namespace PrideRel.Core
{
    public class StoryletCard : Entity
    {       
        public virtual int RootEventId { get; set; } 
        public virtual Event RootEvent { get; set; }
        public virtual bool RecentlyAcquired { get; set; }

        public virtual Character Character { get; set; }

        /// <summary>
        /// These properties read through RootEvent on every access, so they throw
        /// NullReferenceException while RootEvent is unset, as after the protected constructor.
        /// </summary>
        public virtual Urgency Urgency { get { return RootEvent.Urgency; }}
        public virtual string Name { get { return RootEvent.Name; } }
        public virtual string Description { get { return RootEvent.Description; }}
        public virtual string Teaser { get { return RootEvent.Teaser; } }

        protected StoryletCard()
        {
        }

        /// <summary>
        /// A null argument raises a plain Exception before the root check, and a non-root event
        /// raises ArgumentException. In either case no property is set.
        /// </summary>
        public StoryletCard(Event e, Character c)
        {
            if (e == null)
                throw new Exception("StoryletCard: event is null");
            if (c == null)
                throw new Exception("StoryletCard: character is null");

            if (e.IsRootEvent)
                RootEvent = e;
            else
                throw new ArgumentException("StoryletCard must be based on a root event");

            Character = c;
            RecentlyAcquired = true;
        }
    }
}
