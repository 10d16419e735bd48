/*
 * Entity recording a quantity bought by a character, its partner and the purchase time.
 */
using System;

namespace PrideRel.Core
{
	public class FatePurchase:Entity
	{
		public virtual DateTime AtDateTime { get; set; }
		public virtual Character Character { get; set; }
		public virtual int Quantity { get; set; }
		public virtual Partner Partner { get; set; }
	}
}
