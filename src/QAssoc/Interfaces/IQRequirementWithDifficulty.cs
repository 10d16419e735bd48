/*
 * Adds an optional integer difficulty level to a requirement.
 */
namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQRequirementWithDifficulty : IQRequirement
    {
        int? DifficultyLevel { get; set; }
    }
}
