/*
 * Adds a string form of difficulty and resolves a difficulty level per possessor, which may be
 * null.
 */
using PrideRel.Core.Interfaces;

namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQRequirementWithAdvancedDifficulty : IQRequirementWithDifficulty
    {
        string DifficultyAdvanced { get; set; }
        int? GetDifficultyLevelForQualityPossessor(IPossessesQualities ihq);
    }
}
