/*
 * Adds a settable RelationshipDirection to a quality requirement.
 */
using PrideRel.Core.Enums;

namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQRequirementWithRelationshipDirection : IQRequirement
    {
        RelationshipDirection Direction { get; set; }
    }
}
