using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;

namespace PrideRel.Core.QAssoc.BaseClasses
{
    /// <summary>
    /// A change to a quality: by Level, or to SetToExactly, or by or to the advanced expressions.
    /// </summary>
    public class BaseQEffect : BaseQAssocWithLevel, IQEffect
    {
        public virtual bool ForceEquip { get; set; }
        public virtual string SetToExactlyAdvanced { get; set; }
        public virtual string ChangeByAdvanced { get; set; }
        public virtual int? OnlyIfAtLeast { get; set; }
        public virtual int? OnlyIfNoMoreThan { get; set; }
        public virtual int? SetToExactly { get; set; }
        public virtual Quality TargetQuality { get; set; }
        public virtual int? TargetLevel { get; set; }
        public virtual string CompletionMessage { get; set; }

        /// <summary>
        /// False when the possessor's level is under OnlyIfAtLeast or over OnlyIfNoMoreThan; the
        /// reason is then added to coreResultInfo.
        /// </summary>
        public virtual bool PossessorSatisfiesQualityRanges(IPossessesQualities ihq, ref CoreResultInfo coreResultInfo)
        {
            int level = ihq.GetEffectiveQualityLevel(AssociatedQuality);

            if (OnlyIfAtLeast.HasValue && level < OnlyIfAtLeast.Value)
            {
                coreResultInfo.AddMessage(new InfoMessage(AssociatedQuality.Name + " did not change: it changes only at " + OnlyIfAtLeast + " or more, and is " + level + "."));
                return false;
            }
            if (OnlyIfNoMoreThan.HasValue && level > OnlyIfNoMoreThan.Value)
            {
                coreResultInfo.AddMessage(new InfoMessage(AssociatedQuality.Name + " did not change: it changes only at " + OnlyIfNoMoreThan + " or less, and is " + level + "."));
                return false;
            }
            return true;
        }
    }
}
