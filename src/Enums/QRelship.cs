/*
 * Possession, Requirement and Effect numbered 1 to 3, with no zero member.
 */
namespace PrideRel.Core.Enums
{
    public enum QRelship
    {
        Possession = 1,
        Requirement = 2,
        Effect = 3
    }
}
