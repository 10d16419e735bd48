using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.QAssocExtensions;

namespace PrideRel.Core.QAssoc.BaseClasses
{
    /// <summary>
    /// Bounds on a possessor's level of a quality. An advanced bound that works out for the
    /// possessor is used in place of the plain one; a null bound always passes.
    /// </summary>
    public class BaseQRequirement : BaseQAssoc, IQRequirement
    {
        public virtual int? MinLevel { get; set; }
        public virtual int? MaxLevel { get; set; }
        public virtual string MinAdvanced { get; set; }
        public virtual string MaxAdvanced { get; set; }

        public virtual int? GetMinLevelForQualityPossessor(IPossessesQualities ihq)
        {
            return ihq.TryGetExpressionResultForQualityPossessor(MinAdvanced) ?? MinLevel;
        }

        public virtual int? GetMaxLevelForQualityPossessor(IPossessesQualities ihq)
        {
            return ihq.TryGetExpressionResultForQualityPossessor(MaxAdvanced) ?? MaxLevel;
        }

        public virtual bool SatisfiesMinLevelRequirement(IPossessesQualities ihq)
        {
            int? minLevel = GetMinLevelForQualityPossessor(ihq);
            return minLevel == null || ihq.GetEffectiveQualityLevel(AssociatedQuality) >= minLevel;
        }

        public virtual bool SatisfiesMaxLevelRequirement(IPossessesQualities ihq)
        {
            int? maxLevel = GetMaxLevelForQualityPossessor(ihq);
            return maxLevel == null || ihq.GetEffectiveQualityLevel(AssociatedQuality) <= maxLevel;
        }

        public virtual bool SatifiesRequirements(IPossessesQualities ihq)
        {
            return SatisfiesMinLevelRequirement(ihq) && SatisfiesMaxLevelRequirement(ihq);
        }
    }
}
