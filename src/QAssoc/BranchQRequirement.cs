/*
 * Extends a quality requirement with a difficulty, given plainly or as an advanced expression, and
 * with a flag that keeps the branch visible when the requirement fails.
 */
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.QAssocExtensions;

namespace PrideRel.Core.QAssoc
{
    public class BranchQRequirement : BaseQRequirement, IQRequirementWithAdvancedDifficulty, IQRequirementWithVisibleWhenFailed
    {
        public virtual int? DifficultyLevel { get; set; }
        public virtual string DifficultyAdvanced { get; set; }
        public virtual bool VisibleWhenRequirementFailed { get; set; }

        /// <summary>
        /// The DifficultyAdvanced expression worked out for ihq, else DifficultyLevel.
        /// </summary>
        public virtual int? GetDifficultyLevelForQualityPossessor(IPossessesQualities ihq)
        {
            // When the expression gives nothing and DifficultyLevel is unset, the result is null.
            return ihq.TryGetExpressionResultForQualityPossessor(DifficultyAdvanced) ?? DifficultyLevel;
        }
    }
}
