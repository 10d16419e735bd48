using System.Collections.Generic;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;

namespace PrideRel.Core.QAssocExtensions
{
    public static class QAssocBilateralExtensions
    {
        /// <summary>
        /// Consumes a list of Bilateral Qualities, checks them against the primary character, and performs the action 
        /// for them, dealing with Mirroring and Relationships if necessary.
        /// </summary>
        public static CoreResultInfo EnactBilateralQEffects<T>(this IList<T> list, Character primary, Character secondary) where T : IQEffectBilateral
        {
            // Starts as failure and becomes success only once some effect is enacted.
            CoreResultInfo result = new CoreResultInfo(false);

            foreach (T bilateralQuality in list)
            {
                // Range failures add their messages to the shared result, so a mix of passing and
                // failing effects reports both.
                if (bilateralQuality.PossessorSatisfiesQualityRanges(primary, ref result))
                {
                    // first let's see if we deal with Relationships
                    var relationshipQuality = bilateralQuality as IQEffectWithRelationship;
                    // Relationship handling takes priority; an effect that is both relationship
                    // and mirroring only goes through the relationship path.
                    if (relationshipQuality != null && relationshipQuality.AssociatedQuality.RelationshipCapable)
                    {
                        relationshipQuality.EnactRelationshipQualityEffect(primary, secondary, ref result);
                    }
                    else
                    {
                        // now we check if we deal with mirroring
                        var mirroringQuality = bilateralQuality as IQEffectWithMirroring;

                        if (mirroringQuality != null && mirroringQuality.Mirroring)
                        {
                            // Mirroring sets Success itself only if it actually enacts something,
                            // so skipped mirrors leave the result unchanged.
                            mirroringQuality.MirrorQualityEffect(primary, secondary, ref result);
                        }
                        else
                        {
                            result.AddMessage(primary.EnactQEffect(bilateralQuality));
                            result.Success = true;
                        }
                    }
                }
        }
            return result;
        }
    }
}
