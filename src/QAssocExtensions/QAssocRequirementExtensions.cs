/*
 * Extension methods over any IList of IQRequirement entries, each tying a Quality to optional
 * minimum and maximum levels. They add or update one entry per quality and remove entries. They
 * also check a candidate against the whole list, either as a yes/no answer or as a result listing
 * a reason for each broken limit. Pass or fail always comes from each requirement's own
 * SatisfiesMinLevelRequirement and SatisfiesMaxLevelRequirement, and these helpers only combine
 * the answers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;
using PrideRel.Core.ExtensionMethods;

namespace PrideRel.Core.QAssocExtensions
{
    public static class QAssocRequirementExtensions
    {
        /// <summary>
        /// Removes every entry for q, one per pass, so duplicates are cleared too. The list is
        /// changed in place, and true is returned whether or not anything was removed.
        /// </summary>
        public static bool RemoveQualityRequirement<T>(this IList<T> list, Quality q) where T : IQRequirement
        {
            while (list.Any(qp => qp.AssociatedQuality == q))
                list.Remove(list.First(qp => qp.AssociatedQuality == q));

            return true;
        }

        /// <summary>
        /// Every requirement is checked against both limits, so one requirement can add two
        /// reasons. With no failures the result comes from Result.Success(); otherwise it carries
        /// Status Failure and the reason strings.
        /// </summary>
        public static Result<IEnumerable<String>> Test<T>(this IList<T> requirements, IPossessesQualities cAccepter) where T : IQRequirement
        {
            bool allok = true;

            List<string> reasons = new List<string>();

            foreach (T r in requirements)
            {
                // The effective level only appears in the message text; it plays no part in
                // deciding pass or fail.
                int qLevel = cAccepter.GetEffectiveQualityLevel(r.AssociatedQuality);

                if (!r.SatisfiesMaxLevelRequirement(cAccepter))
                {
                    allok = false;
                    reasons.Add("You need no more than " + r.MaxLevel + " " + r.AssociatedQuality.Name + ", you have " + qLevel + ";");
                }
                if (!r.SatisfiesMinLevelRequirement(cAccepter))
                {
                    allok = false;
                    reasons.Add("You need at least " + r.MinLevel + " " + r.AssociatedQuality.Name + ", you have " + qLevel + ";");
                }
            }

            if (allok)
                return Result<IEnumerable<string>>.Success();

            return new Result<IEnumerable<string>> { Content = reasons, Status = ResultStatus.Failure };
        }

        /// <summary>
        /// Checks minimums before maximums and stops at the first failure. An empty list is open to
        /// every candidate because All returns true on no elements.
        /// </summary>
        public static bool OpenFor<T>(this IList<T> list, IPossessesQualities candidate) where T : IQRequirement
        {
            if (!SatisfiesMinQualityRequirements(list, candidate))
                return false;
            if (!SatisfiesMaxQualityRequirements(list, candidate))
                return false;

            return true;
        }

        public static bool SatisfiesMinQualityRequirements<T>(this IList<T> list, IPossessesQualities candidate) where T : IQRequirement
        {
            return list.All(qr => qr.SatisfiesMinLevelRequirement(candidate));
        }

        public static bool SatisfiesMaxQualityRequirements<T>(this IList<T> list, IPossessesQualities candidate) where T : IQRequirement
        {
            return list.All(qr => qr.SatisfiesMaxLevelRequirement(candidate));
        }

        /// <summary>
        /// Keeps one entry per quality: an existing entry is updated in place and returned,
        /// otherwise a new one is added. SingleOrDefault throws if the list already holds two
        /// entries for q. A null minLevel or maxLevel still overwrites the earlier limit.
        /// </summary>
        public static T RequireQuality<T>(this IList<T> list, Quality q, int? minLevel, int? maxLevel) 
            where T : class, IQRequirement, new()
        {
            var existing = list.SingleOrDefault(qa => qa.AssociatedQuality == q);
            if (existing != null)
            {
                existing.MinLevel = minLevel;
                existing.MaxLevel = maxLevel;
                return existing;
            }

            T qp = new T { AssociatedQuality = q, MinLevel = minLevel, MaxLevel = maxLevel };
            list.Add(qp);

            return qp;
        }

        /// <summary>
        /// Goes through RequireQuality first so the one-entry-per-quality rule holds. It then sets
        /// the difficulty and visibility fields on whichever entry came back, new or existing.
        /// </summary>
        public static T RequireQualityWithDifficulty<T>(
            this IList<T> list, 
            Quality q, 
            int? minLevel,
            int? difficulty,
            int? maxLevel,
            bool branchVisibleWhenRequirementFailed,
            string difficultyAdvanced)
            where T : BranchQRequirement, new()
        {
            var requirement = RequireQuality(list, q, minLevel, maxLevel);
            requirement.DifficultyLevel = difficulty;
            requirement.DifficultyAdvanced = difficultyAdvanced;
            requirement.VisibleWhenRequirementFailed = branchVisibleWhenRequirementFailed;

            return requirement;
        }
    }
}
