/*
 * Persistable record of one currency use: a quantity, a purpose and a time. It is tied to a Like,
 * a Branch and a character, and carries four integer values named Persuasive, Dangerous, Watchful
 * and Shadowy.
 */
using System;

namespace PrideRel.Core
{
    public class FateUse : Entity
    {
        public virtual Like Like { get; set; }
        public virtual Branch Branch { get; set; }
        public virtual Character ForCharacter { get; set; }

        public virtual int Quantity { get; set; }
        public virtual CurrencyUsePurpose ForPurpose { get; set; }
        public virtual DateTime AtDateTime { get; set; }

        public virtual int Persuasive { get; set; }
        public virtual int Dangerous { get; set; }
        public virtual int Watchful { get; set; }
        public virtual int Shadowy { get; set; }
    }
}
