/*
 * Requirement with optional integer bounds and Advanced string counterparts. The checks test a
 * possessor's min, max or both. The getters resolve each bound for a given possessor and may
 * return null.
 */
using PrideRel.Core.Interfaces;

namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQRequirement : IQAssoc
    {
        int? MinLevel { get; set; }
        int? MaxLevel { get; set; }

        string MinAdvanced { get; set; }
        string MaxAdvanced { get; set; }

        bool SatisfiesMinLevelRequirement(IPossessesQualities ihq);
        bool SatisfiesMaxLevelRequirement(IPossessesQualities ihq);
        bool SatifiesRequirements(IPossessesQualities ihq);

        int? GetMaxLevelForQualityPossessor(IPossessesQualities ihq);
        int? GetMinLevelForQualityPossessor(IPossessesQualities ihq);
    }
}
