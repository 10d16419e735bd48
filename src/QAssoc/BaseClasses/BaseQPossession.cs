/*
 * Adds XP and an equipment modifier to a levelled quality association; EffectiveLevel is Level
 * plus the modifier, so Level 4 with a modifier of -1 reads as 3.
 */
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc.BaseClasses
{
    /// <summary>
    /// A quality held at a level, with spare XP and a modifier from equipment.
    /// </summary>
    public class BaseQPossession : BaseQAssocWithLevel, IQPossession
    {
        public virtual int XP { get; set; }
        public virtual int EffectiveLevelModifier { get; set; }

        public virtual int EffectiveLevel
        {
            get { return Level + EffectiveLevelModifier; }
        }

        public virtual Quality TargetQuality { get; set; }
        public virtual int? TargetLevel { get; set; }
        public virtual string CompletionMessage { get; set; }

        public virtual bool MatchesQualityWithExactlySameLevel(IPossessesQualities ihq)
        {
            // Compares the other possessor's effective level of the same quality with this entry's
            // EffectiveLevel.
            return ihq.GetEffectiveQualityLevel(AssociatedQuality) == EffectiveLevel;
        }
    }
}
