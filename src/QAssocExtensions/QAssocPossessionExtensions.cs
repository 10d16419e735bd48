using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;
using PrideRel.Core.Strategies;
using PrideRel.Core.Result.QualityChangeMessages;


namespace PrideRel.Core.QAssocExtensions
{
    /// <summary>
    /// Extension methods over a possessor's quality list; lookups use SingleOrDefault, so a quality
    /// held twice in one list throws.
    /// </summary>
    public static class QAssocPossessionExtensions
    {
        public static void RemoveZeroLevelQualities<T>(this List<T> list) where T : class,IQPossession
        {
            // Drops levels of zero and below, so a quality left at 0 after a change disappears
            // from the list.
            list.RemoveAll(x=>x.Level <= 0);
        }

        /// <summary>
        /// Returns null when the quality is not held at all, or when a non-pyramid quality at level
        /// 0 gets a zero or negative change.
        /// </summary>
        public static IQualityChangeMessage ModifyQualityPossessed<T>(this IList<T> list, Quality q, int byQuantity) where T : class, IQPossession
        {
            IQualityChangeMessage message = null;
            var qa = list.SingleOrDefault(x => x.AssociatedQuality == q);

            if (qa != null)
            {
                int levelBefore = qa.Level;
                // A cap blocks only increases once reached, as in EnactQEffect, and then only a
                // cap message comes back.
                if (byQuantity > 0 && q.Cap != null && qa.Level >= q.Cap)
                {
                    message = new QualityCapMessage(q, q.Cap.Value);
                }
                else if (q.UsePyramidNumbers)
                {
                    var strategy = new XPChangeStrategy();
                        strategy.SetNewLevelForXPChange(qa, byQuantity);
                    
                    // Level and XP are read after the strategy has run, so the message carries the
                    // new values.
                    message = MessageForPyramidChange(q, levelBefore, qa.Level, byQuantity, qa.XP, qa.EffectiveLevelModifier);
                }
                else
                {
                    //never drop below level 0 for a non-pyramid quality
                    if (qa.Level == 0 && byQuantity <= 0)
                    {
                        return null;
                    }
                    //level enough to cover the change
                    if (-byQuantity > levelBefore)
                    {
                        // Clamps a drop to the current level: at level 3 a change of -5 becomes -3
                        // and the level lands on 0.
                        byQuantity = -levelBefore;
                    }
                    if (q.Cap != null)
                    {
                        // At level 8 with cap 10, a change of +5 becomes +2.
                        byQuantity = Math.Min(q.Cap.Value - qa.Level, byQuantity);
                    }

                    qa.Level = qa.Level + byQuantity;
                    message = new StandardQualityChangeMessage(q, levelBefore, byQuantity);
                }
            }

            return message;
        }

        /// <summary>
        /// Progress and Venture qualities send no pyramid change message
        /// once their level has dropped to 0.
        /// </summary>
        public static QualityChangeMessage MessageForPyramidChange(Quality q, int levelBefore, int levelNow, int byQuantity, int xp, int effectiveLevelModifer)
        {
            // The nested if binds only under the category test, so other categories still get a
            // message at level 0.
            if (q.Category == Category.Progress || q.Category == Category.Venture)
                if (levelNow == 0) return null;

            return new PyramidQualityChangeMessage(q, levelBefore, levelNow, byQuantity, xp, effectiveLevelModifer);
        }

        public static bool QualitiesIdenticalWith<T>(this IList<T> list, IPossessesQualities ihq) where T : IQPossession
        {
            var allMatch = true;

            foreach (var qa in list)
            {
                // Keeps looping after the first mismatch instead of breaking, so the result only
                // depends on the final flag.
                if (!qa.MatchesQualityWithExactlySameLevel(ihq)) allMatch = false;
            }

            // The count check catches qualities the other possessor holds that this list lacks.
            return allMatch && list.Count == ihq.OwnQualitiesCount;
        }


        /// <summary>
        /// Removes all qualities in the list with the given associated quality.
        /// </summary>
        public static bool RemoveQualityPossessed<T>(this IList<T> list, Quality q) where T : IQAssoc
        {
            return list.RemoveQuality(q);
        }

        /// <summary>
        /// Get the effective level of the personally-held quality within a list. An unmodified level 10 dice has an EffectiveLevel of 10;
        /// a Greater Dice might have EffectiveLevel 11.
        /// </summary>

        public static int GetEffectiveQualityLevel<T>(this IList<T> list, Quality q, IPossessesQualities ipq) where T : class,IQPossession
        {
            var matchingQa = list.SingleOrDefault(l => l.AssociatedQuality == q);

            if (matchingQa == null)
                return 0;
            return matchingQa.EffectiveLevel;
        }

        /// <summary>
        /// Matches by name, so two held qualities sharing one name make SingleOrDefault throw.
        /// </summary>
        public static int GetEffectiveQualityLevel<T>(this IList<T> list, string qName, IPossessesQualities ipq) where T : class,IQPossession
        {
            var matchingQa = list.SingleOrDefault(l => l.AssociatedQuality.Name == qName);

            if (matchingQa == null)
                return 0;
            return matchingQa.EffectiveLevel;
        }

        public static int GetEffectiveQualityLevel<T>(this IList<T> list, int qualityId, IPossessesQualities ipq) where T : class,IQPossession
        {
            var matchingQa = list.SingleOrDefault(l => l.AssociatedQuality.Id == qualityId);

            if (matchingQa == null)
                return 0;
            return matchingQa.EffectiveLevel;
        }

        /// <summary>
        /// Gets the XP for the quality used for difficulty calculations.
        /// </summary>
        public static int GetQualityXP<T>(this IList<T> list, Quality q) where T : class,IQPossession
        {
            var matchingQa = list.SingleOrDefault(l => l.AssociatedQuality == q);

            return matchingQa == null ? 0 : matchingQa.XP;
        }

        public static bool HasQualityAtAll<T>(this IList<T> list, Quality q) where T : class, IQPossession
        {
            // Passing a null possessor is fine here because the shown lookups never read it.
            return HasEffectiveQualityAtLevelOrHigher(list, q, 1, null);
        }

        public static bool HasEffectiveQualityAtLevelOrHigher<T>(this IList<T> list, Quality q, int? level, IPossessesQualities ipq) where T : class,IQPossession
        {
            var matchingQa = list.SingleOrDefault(l => l.AssociatedQuality == q);

            if (matchingQa == null)
                return (level ?? 0) <= 0;
            // A null level makes this comparison false whenever the quality is held.
            return list.GetEffectiveQualityLevel(q, ipq) >= level;
        }

        public static bool HasEffectiveQualityAtLevelOrLower<T>(this IList<T> list, Quality q, int? level, IPossessesQualities ipq) where T : class, IQPossession
        {
            var matchingQa = list.SingleOrDefault(l => l.AssociatedQuality == q);

            if (matchingQa == null)
                return true;
            return list.GetEffectiveQualityLevel(q, ipq) <= level;
        }

        public static bool HasEffectiveQualityAtExactLevel<T>(this IList<T> list, Quality q, int level, IPossessesQualities ipq) where T : BaseQPossession
        {
            return list.GetEffectiveQualityLevel(q, ipq) == level;
        }

        /// <summary>
        /// Acquires a quality
        /// </summary>
        /// <param name="q">Quality to Acquire</param>
        /// <param name="byQuantity">Quantity to increment by</param>
        /// <param name="possessorType">Possessor type</param>
        public static IQualityChangeMessage Acquire<T>(this IList<T> list, Quality q, int byQuantity, QualityAllowedOn possessorType) where T : class, IQPossession, new()
        {
            if (q.AllowedOn == possessorType)
            {
                // Added at level 0 first so the normal change path then applies caps, pyramid XP
                // and clamping.
                list.AddQuality(q, 0);
                return list.ModifyQualityPossessed(q, byQuantity);
            }

            return null;
        }



        /// <summary>
        /// Acquires a quality and sets it to an exact level.
        /// </summary>
        /// <param name="q">Quality to Acquire</param>
        /// <param name="level">Level to set</param>
        /// <param name="possessorType">Possessor type</param>

        public static IQualityChangeMessage AcquireAtExplicitLevel<T>(this IList<T> list, Quality q, int level, QualityAllowedOn possessorType) where T : class, IQPossession, new()
        {
            if (q.AllowedOn == possessorType)
            {
                // HasQualityAtAll needs effective level 1 or more, so an entry at level 0 or less
                // takes the else branch.
                if (list.HasQualityAtAll(q))
                {
                    var current = list.Single(qa => qa.AssociatedQuality == q);
                    current.Level = level;
                    // XP is cleared so leftover experience does not push the explicitly set level
                    // on its next change.
                    current.XP = 0;
                    return new QualityExplicitlySetMessage(q, level);
                }
                else if (level > 0)
                {
                    list.AddQuality(q, level);
                    return new QualityExplicitlySetMessage(q, level);
                }
            }

            return null;
        }


        /// <summary>
        /// Uses a QEffect to change a QAssoc in this list, handling pyramid numbers, caps and 
        /// deletion of qualities when level hits 0. Returns a message about what happened.
        /// </summary>
        public static IQualityChangeMessage EnactQEffect<T>(this IList<T> list, IPossessesQualities ipq, IQEffect qEffect) where T : class, IQPossession, new()
        {
            // FirstOrDefault here, unlike the SingleOrDefault lookups, so a duplicate does not
            // throw at this point.
            var matchingQa = list.FirstOrDefault(qa => qa.AssociatedQuality == qEffect.AssociatedQuality);
            IQualityChangeMessage message = null;

            // A set-exactly value beats any change; the advanced expression wins over the plain
            // field when it yields a value.
            int? setTo = QAssocExpressionParser.GetAdvancedSetToExactly(qEffect, ipq) ?? qEffect.SetToExactly;
            int change = QAssocExpressionParser.GetAdvancedChangedBy(qEffect, ipq) ?? qEffect.Level;
            if (setTo.HasValue)
            {
                if (list.HasQualityAtAll(qEffect.AssociatedQuality))
                {
                    matchingQa.Level = setTo.Value;
                    matchingQa.XP = 0; //we're messing with EffectiveLevel, so without this things get weird if there's big XP that counteracts (big ish) penalties
                    message = new QualityExplicitlySetMessage(qEffect.AssociatedQuality, setTo.Value);
                }
                else if (setTo.Value > 0)
                {
                    matchingQa = list.AddQuality(qEffect.AssociatedQuality, setTo.Value);
                    message = new QualityExplicitlySetMessage(qEffect.AssociatedQuality, setTo.Value);
                }
            }
            else
            {
                if (list.HasQualityAtAll(qEffect.AssociatedQuality)) //We shouldn't really call things like AddQuality here - we'll end up double saving
                {
                    var oldLevel = matchingQa.Level;
                    int cap = qEffect.AssociatedQuality.Cap ?? int.MaxValue;
                    //Should we suppress any further change?
                    //cap at pos or neg, as we don't want strange loops around change 0 capped quality increments that exceed
                    if ( (change > 0 && matchingQa.Level >= cap))
                    {
                        message = new QualityCapMessage(qEffect.AssociatedQuality, cap);
                    }
                    else if (qEffect.AssociatedQuality.UsePyramidNumbers)
                    {
                        var strategy = new XPChangeStrategy();
                            strategy.SetNewLevelForXPChange(matchingQa, change);
                        

                        message = MessageForPyramidChange(qEffect.AssociatedQuality, oldLevel, matchingQa.Level, change, matchingQa.XP, matchingQa.EffectiveLevelModifier);
                    }
                    else
                    {
                        // Under the cap this leaves a decrease unchanged; with no cap, cap minus
                        // level stays below int.MaxValue for positive levels.
                        change = Math.Min(change, cap - matchingQa.Level);

                        //never drop below level 0 for non-pyramid quality
                        if (change + matchingQa.Level < 0)
                        {
                            change = -matchingQa.Level;
                        }
                        matchingQa.Level = matchingQa.Level + change;
                        message = new StandardQualityChangeMessage(qEffect.AssociatedQuality, oldLevel, change);
                    }
                }
                else if (change >= 0)
                {
                    //This addition won't save, won't bother
                    matchingQa = list.AddQuality(qEffect.AssociatedQuality, 0);

                    message = list.ModifyQualityPossessed(qEffect.AssociatedQuality, change);
                    
                }
            }

            // Runs after every branch, so target properties follow the quality's final level, even
            // when no message was made.
            qEffect.ConferTargetProperties(matchingQa);

            return message;
        }

        public static void ConferTargetProperties(this IQEffect qEffect, IQPossession matchingQa)
        {
            if (matchingQa == null) return;
            //Delete these when we're done
            if (matchingQa.Level > 0 && matchingQa.AssociatedQuality.Category == Category.Objective)
            {
                matchingQa.TargetLevel = qEffect.TargetLevel;
                matchingQa.TargetQuality = qEffect.TargetQuality;
                matchingQa.CompletionMessage = qEffect.CompletionMessage;
            }
            else
            {
                matchingQa.TargetLevel = null;
                matchingQa.TargetQuality = null;
                matchingQa.CompletionMessage = null;
            }
        }
    }

}
