/*
 * Contract for anything that holds qualities. It reports its possessor type, checks whether a
 * quality may sit on it, reads effective levels and compares them against bounds or another
 * possessor. It also applies an IQEffect and returns an IQualityChangeMessage.
 * IPossessesRelationshipQualities adds applying a relationship effect towards a second Character.
 */
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;

namespace PrideRel.Core.Interfaces
{
    public interface IPossessesQualities
    {
        QualityAllowedOn PossessorType { get; }

        string Name { get; set; }

        // The number of qualities the ihq itself has, before taking into account associated qualities etc.
        int OwnQualitiesCount { get; }

        bool IsQualityAllowedOnThis(Quality q);

        bool HasQualityAtAll(Quality q);

        /// <summary>
        /// The overloads take a Quality, a quality name or a quality id.
        /// </summary>
        int GetEffectiveQualityLevel(Quality q);
        int GetEffectiveQualityLevel(string qualityName);
        int GetEffectiveQualityLevel(int qualityId);

        bool HasQualityAtLevelOrHigher(Quality q, int minLevel);
        bool HasQualityAtLevelOrLower(Quality quality, int maxLevel);
        bool HasQualityAtExactLevel(Quality q, int level);

        bool QualitiesIdenticalWith(IPossessesQualities ihq);

        int GetQualityXP(Quality q);

        IQualityChangeMessage EnactQEffect(IQEffect qEffect);
    }

    public interface IPossessesRelationshipQualities : IPossessesQualities
    {
        ICoreMessage EnactRelationshipQEffect(IQEffectWithRelationship qEffectWithRelationship, Character theObject);
    }
}
