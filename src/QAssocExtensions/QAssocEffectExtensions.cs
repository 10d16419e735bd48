/*
 * Extension methods over lists of quality effects. EnactQualityEffects keeps only the effects that
 * a possessor allows and whose ranges it satisfies, and merges each outcome into one
 * CoreResultInfo. The SpecifyQualityEffect overloads all call one method, which updates the list's
 * entry for a quality or appends a new one. Two queries test for an entry with a quality id at a
 * given level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PrideRel.Core.Result;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssocExtensions {

    public static class QAssocEffectExtensions {
        public static CoreResultInfo EnactQualityEffects<T>(this IList<T> list, IPossessesQualities onQualityPossessor, bool enactCapacityDependent) where T : IQEffect
        {
            var qcr = new CoreResultInfo(true);

            // Any entry without a resolved quality aborts the whole call before anything is
            // enacted; the ids are appended with no separator, so ids 3 and 12 read as 312.
            if(list.Any(x=>x.AssociatedQuality == null))
            {
                var stringbuilder = new StringBuilder();
                list.Where(x => x.AssociatedQuality == null).ToList().ForEach(x=> stringbuilder.Append(x.AssociatedQualityId));
                throw new Exception("missing quality:" + stringbuilder);
            }

            // The range check runs only for qualities allowed on the possessor, and receives the
            // shared result by ref so it can write into what is returned.
            foreach (var qa in list.Where(qa => (onQualityPossessor.IsQualityAllowedOnThis(qa.AssociatedQuality) && qa.PossessorSatisfiesQualityRanges(onQualityPossessor,ref qcr))))
                   qcr.Append(EnactQualityEffect(qa,onQualityPossessor));

            return qcr;
        }

        public static IQAssoc SpecifyQualityEffect<T>(this IList<T> list, Quality q, int level) where T : class, IQEffect, new()
        {
            return SpecifyQualityEffect(list, q, level,null,null,null);
        }

        public static IQAssoc SpecifyQualityEffect<T>(this IList<T> list, Quality q, int level, int? onlyIfAtLeast, int? onlyIfNoMoreThan, int? setToExactly) where T : class, IQEffect, new()
        {
            // Arguments are reordered for the full signature, which takes setToExactly first and
            // the upper bound before the lower; forceEquip is passed as false.
            return SpecifyQualityEffect(list, q, level, setToExactly, null, null, onlyIfNoMoreThan, onlyIfAtLeast, false, null, null, null);
        }

        public static IQAssoc SpecifyQualityEffect<T>(this IList<T> list, Quality q, int level, int? setToExactly, string advancedChangeBy, string advancedSetTo, int? onlyIfNoMoreThan, int? onlyIfAtLeast, bool forceEquip, Quality targetQuality, int? targetLevel, string completionMessage) where T : class, IQEffect, new()
        {
            // SingleOrDefault throws if more than one entry holds the quality, so each quality is
            // expected at most once per list.
            var qa = list.SingleOrDefault(x => x.AssociatedQuality == q);

            if (qa != null)
            {

                // Removal is requested only when nothing else would change the quality: a zero
                // level and no exact or advanced value.
                if ((level == 0) && (setToExactly == null) && (string.IsNullOrEmpty(advancedSetTo)) && (string.IsNullOrEmpty(advancedChangeBy)))
                    list.RemoveQuality(q);

                qa.Level = level;
                qa.OnlyIfAtLeast = onlyIfAtLeast;
                qa.OnlyIfNoMoreThan = onlyIfNoMoreThan;
                qa.SetToExactly = setToExactly;
                qa.TargetQuality = targetQuality;
                qa.TargetLevel = targetLevel;
                qa.CompletionMessage = completionMessage;
                qa.ChangeByAdvanced = advancedChangeBy;
                qa.SetToExactlyAdvanced = advancedSetTo;
                qa.ForceEquip = forceEquip;

                return qa;
            }



            // With no existing entry, a new T built through the new() constraint carries every
            // supplied setting.
            var q1 = new T { AssociatedQuality = q, Level = level, OnlyIfAtLeast = onlyIfAtLeast, OnlyIfNoMoreThan = onlyIfNoMoreThan, SetToExactly = setToExactly , ChangeByAdvanced = advancedChangeBy, SetToExactlyAdvanced = advancedSetTo, TargetQuality = targetQuality, TargetLevel = targetLevel, CompletionMessage = completionMessage,  ForceEquip = forceEquip};
            list.Add(q1);
            return q1;
        }

        public static bool AffectsQualityAtLevelOrBetter<T>(this IList<T> list, int id, int level) where T : class, IQAssocWithLevel
        {
            // Matches by quality id rather than by Quality object; for example, an entry at level
            // 5 passes for level 3 here but fails AffectsQualityAtExactLevel.
            return list.Any(qa => qa.AssociatedQuality.Id == id && qa.Level >= level);
        }

        public static bool AffectsQualityAtExactLevel<T>(this IList<T> list, int id, int level) where T : class, IQAssocWithLevel
        {
            return list.Any(qa => qa.AssociatedQuality.Id == id && qa.Level == level);
        }

        public static CoreResultInfo EnactQualityEffect(this IQEffect qeffect, IPossessesQualities ihq)
        {
            var qcr = new CoreResultInfo();
            qcr.AddMessage(ihq.EnactQEffect(qeffect));
            return qcr;
        }
    }
}
