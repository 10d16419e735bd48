/*
 * Entity recording whether a user liked a named item of a given content class.
 */
using System;
using PrideRel.Core.Interfaces;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
    public class ExpressedPreference : Entity
    {
        public ExpressedPreference()
        {
            // Takes the creation time from the shared clock; the public setter can replace it
            // later.
            At = Clock.Instance.Now();
        }
        public virtual string ItemName { get; set; }
        public virtual string Description { get; set; }
        public virtual ContentClass ContentClass { get; set; }
        public virtual bool Liked { get; set; }
        public virtual User User { get; set; }
        public virtual DateTime At { get; set; }
    }
}
