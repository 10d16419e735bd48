using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.Interfaces;
using System;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.Result;

namespace PrideRel.Core.QAssocExtensions
{
    public static class QAssocMirroringExtensions
    {
        /// <summary>
        /// Enacts the quality effect on the primary possessor and, if the QEffect cares about Mirroring, creates a second quality effect to make sure the secondary possessor's
        /// quality for the relationship quality is also changed.
        /// </summary>
        /// <param name="secondary">The quality possessor that should also get mirrored effects</param>
        public static void MirrorQualityEffect<T>(this T mirroredQEffect, IPossessesQualities primary, IPossessesQualities secondary, ref CoreResultInfo result) where T : IQEffectWithMirroring
        {
            // Mirroring is defined only for relative changes; set-to-exactly effects are ignored
            // entirely.
            if (mirroredQEffect.SetToExactly.HasValue) return; // this is not valid for effects of class SetToExactly
            // A mirrored transfer is capped at what the secondary currently has; e.g. Level 5
            // against a secondary level of 3 moves only 3. Without mirroring the full Level applies.
            var secondaryChange = mirroredQEffect.Mirroring ? Math.Min(mirroredQEffect.Level, secondary.GetEffectiveQualityLevel(mirroredQEffect.AssociatedQuality)) : mirroredQEffect.Level; //you can't take from secondary if they don't have the quality
            // Negative or zero mirrored transfers stop here, so mirroring only ever moves positive
            // amounts from secondary to primary.
            if (mirroredQEffect.Mirroring && secondaryChange <=0) return; //if we're taking, we can't reduce their value below 0
            var primaryChange = new BaseQEffect() { AssociatedQuality = mirroredQEffect.AssociatedQuality, Level = secondaryChange, OnlyIfAtLeast = mirroredQEffect.OnlyIfAtLeast, OnlyIfNoMoreThan = mirroredQEffect.OnlyIfNoMoreThan };

            var secondaryCheckResult = new CoreResultInfo();

            // The secondary's range check uses a throwaway result so its failure messages do not
            // reach the caller's result.
            if (mirroredQEffect.Mirroring && ! mirroredQEffect.PossessorSatisfiesQualityRanges(secondary, ref secondaryCheckResult)) return;

            result.Success = true;
            result.AddMessage(primary.EnactQEffect(primaryChange));

            if (mirroredQEffect.Mirroring)
            {
                // Subtracts the capped amount given to the primary, so the two sides match.
                var secondaryMirroringQEffect = new BaseQEffect() { AssociatedQuality = mirroredQEffect.AssociatedQuality, Level = -secondaryChange, OnlyIfAtLeast = mirroredQEffect.OnlyIfAtLeast, OnlyIfNoMoreThan = mirroredQEffect.OnlyIfNoMoreThan };
                result.AddSecondaryMessage(secondary.EnactQEffect(secondaryMirroringQEffect));
            }
        }

        /// <summary>
        /// Specifies a pre-existing mirrored quality effect based on the incoming quality effect
        /// </summary>
        public static void SpecifyMirroredQualityEffect<T>(this IList<T> list, T qEffect) where T:class, IQEffectWithMirroring, new() 
        {
            var existingQEffect = list.FirstOrDefault(x => x.AssociatedQuality == qEffect.AssociatedQuality);

            if (existingQEffect == null)
            {
                list.Add(qEffect);
            }
            else
            {
                existingQEffect.SetToExactlyAdvanced = qEffect.SetToExactlyAdvanced;
                existingQEffect.ChangeByAdvanced = qEffect.ChangeByAdvanced;
                existingQEffect.AssociatedQuality = qEffect.AssociatedQuality;
                existingQEffect.CompletionMessage = qEffect.CompletionMessage;
                existingQEffect.TargetLevel = qEffect.TargetLevel;
                existingQEffect.Level = qEffect.Level;
                existingQEffect.Mirroring = qEffect.Mirroring;
                existingQEffect.OnlyIfAtLeast = qEffect.OnlyIfAtLeast;
                existingQEffect.OnlyIfNoMoreThan = qEffect.OnlyIfNoMoreThan;
                existingQEffect.SetToExactly = qEffect.SetToExactly;
            }
        }
    }
}
