/*
 * Holds a living story's quality requirements and quality effects and passes each add, remove and
 * test to the list extension methods. OpenFor checks the requirements against a possessor, and
 * BestowQualityEffects applies the effects to one. The explicit interface property hands the
 * requirement list out as plain base requirements.
 */
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;

namespace PrideRel.Core
{
    /// <summary>
    /// A story that runs for a character when its requirements are met, and may lead on to a
    /// linked story AfterHours later.
    /// </summary>
    public class LivingStory : Entity, IRequiresQualities, IBestowsQualities, IWorldContained
    {
        public LivingStory()
        {
            // Both lists start empty so the extension methods always get a list, unless a caller
            // later sets one to null.
            QualitiesRequired = new List<LivingStoryQRequirement>();
            QualitiesAffected = new List<LivingStoryQEffect>();
        }

        public virtual string Name { get; set; }
        public virtual World World { get; set; }
        public virtual int AfterHours { get; set; }
        public virtual LivingStory LinkedLivingStory { get; set; }
        public virtual IList<LivingStoryQRequirement> QualitiesRequired { get; set; }
        public virtual IList<LivingStoryQEffect> QualitiesAffected { get; set; }

        IEnumerable<BaseQRequirement> IRequiresQualities.QualitiesRequired
        {
            // IEnumerable covariance lets the typed list be returned as BaseQRequirement items
            // without copying.
            get { return QualitiesRequired; }
        }

        public virtual void AddQualityRequired(Quality q, int? minLevel, int? maxLevel)
        {
            QualitiesRequired.RequireQuality(q, minLevel, maxLevel);
        }

        public virtual void RemoveQualityRequired(Quality q)
        {
            QualitiesRequired.RemoveQualityRequirement(q);
        }

        public virtual bool OpenFor(IPossessesQualities c)
        {
            return QualitiesRequired.OpenFor(c);
        }

        public virtual IQAssoc AddQualityAffected(Quality q, int level)
        {
            return QualitiesAffected.SpecifyQualityEffect(q, level);
        }

        public virtual bool RemoveQualityAffected(Quality q)
        {
            return QualitiesAffected.RemoveQuality(q);
        }

        public virtual IList<BaseQEffect> GetQualitiesAffected()
        {
            // ToList builds a new list, so adding to or removing from the result leaves
            // QualitiesAffected as it was.
            return QualitiesAffected.Cast<BaseQEffect>().ToList();
        }

        public virtual bool GetAffectsQuality(Quality q)
        {
            // Matches entries that hold the same Quality object.
            return QualitiesAffected.Any(x => x.AssociatedQuality == q);
        }

        public virtual bool GetAffectsQualityAtLevelOrBetter(Quality q, int level)
        {
            // Passes q.Id rather than q, unlike GetAffectsQuality, which compares Quality objects.
            return QualitiesAffected.AffectsQualityAtLevelOrBetter(q.Id, level);
        }

        public virtual CoreResultInfo BestowQualityEffects(IPossessesQualities ihq)
        {
            return QualitiesAffected.EnactQualityEffects(ihq, true);
        }
    }
}
