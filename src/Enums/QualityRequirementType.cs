/*
 * Min, Max or Difficulty requirement types, numbered implicitly 0 to 2.
 */
namespace PrideRel.Core.Enums
{
    public enum QualityRequirementType
    {
        Min,
        Max,
        Difficulty
    }
}
