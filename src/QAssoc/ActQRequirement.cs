/*
 * Requirement carrying an optional difficulty level and a relationship direction. The constructor
 * defaults Direction to AsSubject, so callers needing the other side must set it.
 */
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Enums;

namespace PrideRel.Core.QAssoc
{
	public class ActQRequirement : BaseQRequirement, IQRequirementWithDifficulty,
            IQRequirementWithRelationshipDirection
	{
		public ActQRequirement()
		{
            Direction = RelationshipDirection.AsSubject;
		}

		public virtual int? DifficultyLevel { get; set; }
		public virtual RelationshipDirection Direction { get; set; }
	}
}
