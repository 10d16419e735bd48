/*
 * Quality effect contract: a level, optional bounds, an optional exact value, a target quality and
 * level, and parallel Advanced strings. PossessorSatisfiesQualityRanges takes CoreResultInfo by
 * ref, so an implementation may replace the caller's object rather than only change it.
 */
using PrideRel.Core.DataInterfaces;
using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;
using PrideRel.Core.Result;

namespace PrideRel.Core.QAssoc.Interfaces
{ 
    public interface IQEffect : IQAssocWithLevel
    {
        bool ForceEquip { get; set; }

        string SetToExactlyAdvanced { get; set; }
        string ChangeByAdvanced { get; set; }

        int? OnlyIfAtLeast { get; set; }
        int? OnlyIfNoMoreThan { get; set; }

        int? SetToExactly { get; set; }

        Quality TargetQuality { get; set; }
        int? TargetLevel { get; set; }

        string CompletionMessage { get; set; }

        bool PossessorSatisfiesQualityRanges(IPossessesQualities ihq, ref CoreResultInfo coreResultInfo);
    }
}
