/*
 * Entity recording a user's like of an event or character within a world, with a donation size,
 * the stage it happened at, and a creation timestamp.
 */
using System;
using PrideRel.Core.Interfaces;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
    public class Like : Entity, IWorldContained
    {
        public Like()
        {
            AtDateTime = Clock.Instance.Now();
        }

        public virtual World World { get; set; }
        public virtual Event Event { get; set; }
        public virtual User User { get; set; }
        public virtual Character Character { get; set; }
        public virtual int DonationSize { get; set; }
        public virtual AtStage AtStage { get; set; }
        public virtual DateTime AtDateTime { get; set; }
    }

}
