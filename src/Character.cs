/*
 * Keeps a character's quality possessions and hands its quality queries and changes to the list
 * extension methods, passing itself wherever a level must be worked out for this possessor.
 * EnactQEffect and ModifyQualityPossessed read the raw level first, apply the change, and then
 * call NotifyQualityLevelChange. That method tells each registered observer only when the
 * possession still exists and its level moved. Relationship effects go to the list directly and
 * notify no one.
 */
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;
using PrideRel.Core.Interfaces.Observer;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;

namespace PrideRel.Core
{
    /// <summary>
    /// A player's character. Registered observers hear of every change to the level of a held
    /// quality.
    /// </summary>
    public class Character : Entity, IPossessesRelationshipQualities, IObservable<ICharacterObserver>
    {
        /// <summary>
        /// Observers are never removed, and registering the same one twice makes it hear each
        /// change twice.
        /// </summary>
        private readonly IList<ICharacterObserver> _observers = new List<ICharacterObserver>();

        public Character()
        {
            // Starts empty so every delegating member has a list to work on.
            QualitiesPossessedList = new List<CharacterQPossession>();
        }

        public virtual string Name { get; set; }
        public virtual Gender? Gender { get; set; }
        public virtual bool RecentlyHadSecondChance { get; set; }
        public virtual IList<CharacterQPossession> QualitiesPossessedList { get; protected set; }

        public virtual QualityAllowedOn PossessorType
        {
            get { return QualityAllowedOn.Character; }
        }

        public virtual int OwnQualitiesCount
        {
            get { return QualitiesPossessedList.Count; }
        }

        /// <summary>
        /// Only qualities whose AllowedOn is Character may be held here.
        /// </summary>
        public virtual bool IsQualityAllowedOnThis(Quality q) { return q.AllowedOn == PossessorType; }
        public virtual bool HasQualityAtAll(Quality q) { return QualitiesPossessedList.HasQualityAtAll(q); }
        public virtual int GetEffectiveQualityLevel(Quality q) { return QualitiesPossessedList.GetEffectiveQualityLevel(q, this); }
        public virtual int GetEffectiveQualityLevel(string qualityName) { return QualitiesPossessedList.GetEffectiveQualityLevel(qualityName, this); }
        public virtual int GetEffectiveQualityLevel(int qualityId) { return QualitiesPossessedList.GetEffectiveQualityLevel(qualityId, this); }
        public virtual int GetQualityXP(Quality q) { return QualitiesPossessedList.GetQualityXP(q); }
        public virtual bool HasQualityAtLevelOrHigher(Quality q, int level) { return QualitiesPossessedList.HasEffectiveQualityAtLevelOrHigher(q, level, this); }
        public virtual bool HasQualityAtLevelOrLower(Quality q, int level) { return QualitiesPossessedList.HasEffectiveQualityAtLevelOrLower(q, level, this); }
        public virtual bool HasQualityAtExactLevel(Quality q, int level) { return QualitiesPossessedList.HasEffectiveQualityAtExactLevel(q, level, this); }
        public virtual bool QualitiesIdenticalWith(IPossessesQualities ihq) { return QualitiesPossessedList.QualitiesIdenticalWith(ihq); }

        public virtual IQualityChangeMessage EnactQEffect(IQEffect qEffect)
        {
            // Read before the change so the notification can compare; a quality not yet held reads
            // as 0, so gaining it at 3 notifies with 3.
            int levelBefore = LevelHeld(qEffect.AssociatedQuality);
            var message = QualitiesPossessedList.EnactQEffect(this, qEffect);
            NotifyQualityLevelChange(qEffect.AssociatedQuality, levelBefore);
            return message;
        }

        public virtual IQualityChangeMessage ModifyQualityPossessed(Quality q, int byQuantity)
        {
            int levelBefore = LevelHeld(q);
            var message = QualitiesPossessedList.ModifyQualityPossessed(q, byQuantity);
            NotifyQualityLevelChange(q, levelBefore);
            return message;
        }

        /// <summary>
        /// Does not call NotifyQualityLevelChange, so observers hear nothing of relationship
        /// changes, even though the quality's level can move.
        /// </summary>
        public virtual ICoreMessage EnactRelationshipQEffect(IQEffectWithRelationship qEffectWithRelationship, Character theObject)
        {
            return QualitiesPossessedList.EnactRelationshipQEffect(this, theObject, qEffectWithRelationship);
        }

        public virtual void RegisterObserver(ICharacterObserver observer)
        {
            _observers.Add(observer);
        }

        protected virtual int LevelHeld(Quality q)
        {
            // Reads raw Level, not EffectiveLevel, so a change to the equipment modifier alone
            // never triggers a notification; FirstOrDefault gives 0 when the quality is not held.
            return QualitiesPossessedList.Where(x => x.AssociatedQuality == q).Select(x => x.Level).FirstOrDefault();
        }

        protected virtual void NotifyQualityLevelChange(Quality q, int levelBefore)
        {
            var possession = QualitiesPossessedList.FirstOrDefault(x => x.AssociatedQuality == q);
            // Nothing is sent for a possession that the change removed, or for one whose Level
            // ended where it began.
            if (possession == null || possession.Level == levelBefore)
                return;
            foreach (var observer in _observers)
                observer.QualityLevelChange(this, possession, possession.Level);
        }
    }
}
