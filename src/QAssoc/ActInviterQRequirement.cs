using System.Linq;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.Enums;
using System.Linq.Expressions;

namespace PrideRel.Core.QAssoc
{
    /// <summary>
    /// A requirement checked against the inviter, with a difficulty, a relationship direction and
    /// visibility when it fails.
    /// </summary>
    public class ActInviterQRequirement : BaseQRequirement, IQRequirementWithDifficulty, IQRequirementWithRelationshipDirection, IQRequirementWithVisibleWhenFailed
    {
        /// <summary>
        ///The Difficulty of the requirement. Must be within the range as stipulated by the AssociatedQuality.
        /// </summary>
         public virtual int? DifficultyLevel {get; set;}

        /// <summary>
        /// Whether the requirement should read right to left (such as Mink x Sway) or left to right (such as Mink q Scent).
        /// Acts as well to reverse the AssociatedQuality so a requirement such as "Scent > 33 into Mink" works as well as
        /// "Mink < 33 from Scent".
        /// </summary>
        public virtual RelationshipDirection Direction { get; set; }

        /// <summary>
        /// Whether the requirement should be visible or not, if the quality is less than the specified difficulty level
        /// </summary>
        public virtual bool VisibleWhenRequirementFailed { get; set; }

        public ActInviterQRequirement()
            : base()
        {
            // Requirements start with no direction until one is set.
            this.Direction = RelationshipDirection.NoDirection;
        }
    }
}
