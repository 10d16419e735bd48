/*
 * A stored record of a Quantity used at AtDateTime for a purpose. It links the world, user, branch
 * and character involved, plus any fate use or like.
 */
using System;
using PrideRel.Core.Enums;

namespace PrideRel.Core
{
	public class NexUse: Entity
	{
		public virtual DateTime AtDateTime { get; set; }
		public virtual int Quantity { get; set; }
		public virtual World World { get; set; }
		public virtual User ForUser { get; set; }
		public virtual Branch Branch { get; set; }
		public virtual CurrencyUsePurpose ForPurpose { get; set; }
		public virtual Character ForCharacter { get; set; }
        public virtual FateUse FateUse { get; set; }
		public virtual Like Like { get; set; }
	}
}
