/*
 * A standalone pair matching IQRequirement's members, so one property pair can satisfy both
 * interfaces.
 */
namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQRequirementWithAdvancedRangeLimits
    {
        string MaxAdvanced { get; set; }
        string MinAdvanced { get; set; }
    }
}
