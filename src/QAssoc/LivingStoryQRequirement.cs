/*
 * Requirement with advanced range limits that declares no members beyond BaseQRequirement.
 */
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc
{
	public class LivingStoryQRequirement : BaseQRequirement,
            IQRequirementWithAdvancedRangeLimits
	{
		public LivingStoryQRequirement()
		{
		}
	}
}
