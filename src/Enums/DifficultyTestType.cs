/*
 * Two difficulty test kinds, with Broad as the zero default value.
 */
namespace PrideRel.Core.Enums
{
    public enum DifficultyTestType
    {
        Broad = 0,
        Narrow = 1
    }
}
