/*
 * Declares a BaseQRequirement subtype that adds nothing beyond the base constructor.
 */
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
	public class ShopQRequirement : BaseQRequirement
	{
		public ShopQRequirement() : base()
		{
			
		}
	}
}
