/*
 * Applies a relationship effect to a character's quality possessions, where a possession of a
 * relationship-capable quality holds per-object Relationship entries. The wrapper hands the effect
 * to the subject character and records the returned message as a success. The list method checks
 * the effect, then acts either on the whole possession when no object is given, or on the one
 * relationship with that object, creating the possession and relationship when needed. Unless a
 * cap message returns early, the possession level is finally reset to the highest relationship
 * level and the possession is passed to the effect's ConferTargetProperties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.QAssoc;
using PrideRel.Core.Result;
using PrideRel.Core.Result.QualityChangeMessages;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssocExtensions
{
    public static class QAssocRelationshipExtensions
    {
        /// <summary>
        /// Passes the effect and object to the subject's EnactRelationshipQEffect and adds whatever
        /// message comes back; Success is set true only once that call returns without throwing.
        /// </summary>
        public static void EnactRelationshipQualityEffect(this IQEffectWithRelationship relationshipQEffect, Character theSubject, Character theObject, ref CoreResultInfo coreResultInfo)
        {
            coreResultInfo.AddMessage(theSubject.EnactRelationshipQEffect(relationshipQEffect, theObject));
            coreResultInfo.Success = true;
        }

        /// <summary>
        /// Returns a cap message, a relationship change message, or null when the quality is
        /// neither held nor added; throws for a self-relationship, a quality not relationship
        /// capable, pyramid-number qualities and the disallowed values checked below.
        /// </summary>
        public static IQualityChangeMessage EnactRelationshipQEffect<T>(this IList<T> list, Character theSubject, Character theObject, IQEffectWithRelationship qEffect)
            where T : class, IQPossession, new()
        {
            if (theObject == theSubject) throw new Exception("relationships with oneself are not permitted");
            if (!qEffect.AssociatedQuality.RelationshipCapable)
                throw new Exception("quality " + qEffect.AssociatedQuality.Name + " is not relationship capable");

            // Null when the quality isn't held; each branch below checks HasQualityAtAll before
            // dereferencing it, and an effect that adds nothing then changes nothing.
            var matchingQPossession = (IQPossessionWithRelationship)list.FirstOrDefault(qa => qa.AssociatedQuality == qEffect.AssociatedQuality);
            Relationship relevantRelationship = null;

            // No object: the effect may only lower or clear the quality as a whole, so a positive
            // level throws and SetToExactly must be zero.
            if (theObject == null)
            {
                if (qEffect.Level > 0)
                {
                    throw new Exception("Relationship qualities should not be positively modified without an object");
                }
                if (qEffect.SetToExactly.HasValue)
                {
                    if (qEffect.SetToExactly != 0)
                    {
                        throw new Exception("set to exactly other than zero on relationship qeffect");
                    }
                    if (list.HasQualityAtAll(qEffect.AssociatedQuality))
                    {
                        matchingQPossession.Level = qEffect.SetToExactly.Value;
                        // Clearing zeroes every relationship but keeps them in the list; the final
                        // step then recomputes the possession level as their maximum, 0.
                        matchingQPossession.Relationships.ToList().ForEach(x => x.Level = qEffect.SetToExactly.Value);
                    }
                }
                else
                {
                    if (list.HasQualityAtAll(qEffect.AssociatedQuality))
                    {
                        var cap = qEffect.AssociatedQuality.Cap ?? int.MaxValue;
                        if (qEffect.Level > 0 && matchingQPossession.Level >= cap)
                        {
                            return new QualityCapMessage(qEffect.AssociatedQuality, cap);
                        }
                        //What does it mean to have a negative? I am not sure whether you would want a quality from a specific character,
                        //or from a player.
                        //If player, then it should do the same as a normal quality.
                        //If char, then no idea!
                        if (qEffect.AssociatedQuality.UsePyramidNumbers)
                        {
                            throw new Exception("relationship qualities cannot use pyramid numbers");
                        }
                        matchingQPossession.Level = Math.Max(matchingQPossession.Level + qEffect.Level, 0);
                        // Example: possession 5 with relationships at 5 and 1, effect -2: the
                        // possession becomes 3 and both relationships are set to 3, so the lower
                        // one rises.
                        matchingQPossession.Relationships.ToList().ForEach(x => x.Level = matchingQPossession.Level);
                    }
                }
            }
            else
            {
                // With an object, only the relationship to that object changes; SetToExactly must
                // again be zero and means removing that relationship.
                if (qEffect.SetToExactly.HasValue)
                {
                    if (qEffect.SetToExactly != 0)
                    {
                        throw new Exception("set to exactly other than zero on relationship qeffect");
                    }
                    if (list.HasQualityAtAll(qEffect.AssociatedQuality))
                    {
                        relevantRelationship = matchingQPossession.Relationships.FirstOrDefault(x => x.Object == theObject);
                        if (relevantRelationship != null)
                        {
                            // Removed from the list and zeroed, so the level step below takes the
                            // maximum over the remaining relationships only.
                            matchingQPossession.Relationships.Remove(relevantRelationship);
                            relevantRelationship.Level = 0;
                        }
                    }
                }
                else
                {
                    if (list.HasQualityAtAll(qEffect.AssociatedQuality))
                    {
                        var cap = qEffect.AssociatedQuality.Cap ?? int.MaxValue;
                        relevantRelationship = matchingQPossession.Relationships.FirstOrDefault(x => x.Object == theObject);
                        // The cap is tested against the possession level, the maximum over all
                        // objects, so a possession at its cap refuses a positive change to any
                        // relationship, a new one included.
                        if (qEffect.Level > 0 && matchingQPossession.Level >= cap)
                        {
                            return new QualityCapMessage(qEffect.AssociatedQuality, cap);
                        }
                        //What does it mean to have a negative? I am not sure whether you would want a quality from a specific character,
                        //or from a player.
                        //If player, then it should do the same as a normal quality.
                        //If char, then no idea!
                        if (qEffect.AssociatedQuality.UsePyramidNumbers)
                        {
                            throw new Exception("relationship qualities cannot use pyramid numbers");
                        }

                        if (relevantRelationship != null)
                        {
                            // Floored at zero; a relationship at 3 with effect -5 gives 0, which
                            // removes it instead of keeping a zero entry.
                            int localRelationship = Math.Max(relevantRelationship.Level + qEffect.Level, 0);
                            if (localRelationship <= 0)
                            {
                                matchingQPossession.Relationships.Remove(relevantRelationship);
                                relevantRelationship.Level = 0;
                            }
                            else
                            {
                                relevantRelationship.Level = localRelationship;
                            }
                        }
                        else if (qEffect.Level >= 0)
                        {
                            // A new relationship takes the effect level; a negative effect on an
                            // object with no existing relationship adds nothing.
                            relevantRelationship = new Relationship()
                            {
                                AssociatedQuality = qEffect.AssociatedQuality,
                                Level = qEffect.Level,
                                Subject = theSubject,
                                Object = theObject
                            };
                            matchingQPossession.Relationships.Add(relevantRelationship);
                        }
                    }
                    else if (qEffect.Level >= 0)
                    {
                        // Quality not yet held: a non-negative effect adds the possession through
                        // AddQuality and starts it with one relationship at the effect level; a
                        // negative one leaves matchingQPossession null.
                        matchingQPossession = (IQPossessionWithRelationship)list.AddQuality(qEffect.AssociatedQuality);
                        relevantRelationship = new Relationship()
                        {
                            Level = qEffect.Level,
                            Subject = theSubject,
                            Object = theObject,
                            AssociatedQuality = qEffect.AssociatedQuality
                        };
                        matchingQPossession.Relationships.Add(relevantRelationship);
                    }
                }

            }

            // Null here only when the quality was not held and nothing was added.
            if (matchingQPossession == null) return null;
            // Whatever the branch did, the possession level becomes the highest relationship
            // level, or 0 with none; relationships at 4 and 7 give 7.
            matchingQPossession.Level = matchingQPossession.Relationships.Any() ? matchingQPossession.Relationships.Max(x => x.Level) : 0;

            // Called after the level is final, so ConferTargetProperties receives the possession
            // with its recomputed level.
            qEffect.ConferTargetProperties(matchingQPossession);

            // relevantRelationship is null on the no-object path, and when a zeroing or negative
            // effect found no relationship for the object.
            return new RelationshipQualityChangeMessage(matchingQPossession, relevantRelationship);
        }
    }
}
