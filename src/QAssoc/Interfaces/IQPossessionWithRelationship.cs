/*
 * Possessions that carry a settable list of Relationship objects.
 */
using System.Collections.Generic;

namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQPossessionWithRelationship : IQPossession
    {
        IList<Relationship> Relationships { get; set; }
    }
}
