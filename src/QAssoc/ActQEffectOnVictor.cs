using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    /// <summary>
    /// The base implementation of a QEffect
    /// </summary>
    public class ActQEffectOnVictor : BaseQEffect, IQEffectWithMirroring, IQEffectWithRelationship
    {
        /// <summary>
        /// Whether to effect be applied to the victor (false) or the initiator (true)
        /// </summary>
        public virtual bool Mirroring { get; set;}

        public ActQEffectOnVictor()
            : base()
        {
            // Defaults to applying the effect to the victor, not the initiator.
            this.Mirroring = false;
        }
    }
}
