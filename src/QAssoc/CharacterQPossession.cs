/*
 * A character's quality possession that also keeps its relationships, in a list created empty so
 * callers can add at once.
 */
using System.Collections.Generic;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc
{
    public class CharacterQPossession : BaseQPossession, IQPossessionWithRelationship
    {
        public CharacterQPossession()
        {
            Relationships = new List<Relationship>();
        }

        public virtual IList<Relationship> Relationships { get; set; }
    }
}
