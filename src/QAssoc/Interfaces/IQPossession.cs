/*
 * A possessed quality with a stored Level and XP, a settable modifier beside a read-only
 * EffectiveLevel, and an exact-level match against a possessor.
 */
using PrideRel.Core.Interfaces;

namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQPossession : IQAssocWithLevel
    {
        int XP { get; set; }
        int EffectiveLevel { get; }
        int EffectiveLevelModifier { get; set; }
        bool MatchesQualityWithExactlySameLevel(IPossessesQualities ihq);

        Quality TargetQuality { get; set; }

        int? TargetLevel { get; set; }

        string CompletionMessage { get; set; }
    }
}
