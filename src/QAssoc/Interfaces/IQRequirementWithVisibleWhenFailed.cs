/*
 * Adds a settable VisibleWhenRequirementFailed flag to a requirement.
 */
namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQRequirementWithVisibleWhenFailed : IQRequirement
    {
        bool VisibleWhenRequirementFailed { get; set; }
    }
}
