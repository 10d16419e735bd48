/*
 * A play-through of a Setting, tracking owner, turn counter, limits and an ended flag, and holding
 * its own list of quality possessions. Every quality query and change is forwarded to extension
 * methods on QualitiesPossessedList, with the instance itself or QualityAllowedOn.Instance passed
 * where the helper needs to know the possessor. Setting must be assigned before SettingId,
 * SettingName or World are read, since each dereferences it directly. Turns only move forward
 * through AdvanceTurn, and ending is a one-way flag unless the setter is used.
 */
using System;
using System.Collections.Generic;
using PrideRel.Core.Interfaces;
using PrideRel.Core.ExtensionMethods;
using System.Linq;
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;

namespace PrideRel.Core
{
    public class Instance : Entity, IPossessesQualities, IOwnable, IWorldContained
    {
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual string OwnerName { get; set; }
        public virtual int OnTurn { get; set; }
        public virtual int LastTurn { get; set; }
        public virtual int TurnLengthSeconds { get; set; }
        public virtual int ActionsInPeriodBeforeExhaustion { get; set; }
        public virtual int MaxActionsAllowed { get; set; }
        public virtual int MaxCardsAllowed { get; set; }
        public virtual DateTime DateTimeCreated { get; set; }
        /// <summary>
        /// Access is an exact, case-sensitive comparison with OwnerName; a null user name matches
        /// when OwnerName is also null.
        /// </summary>
        public virtual bool CanEdit(string userName) { return userName == OwnerName; }
        public virtual bool CanView(string userName) { return userName == OwnerName; }
        public virtual int SettingId { get { return this.Setting.Id; } }
        public virtual string SettingName { get { return this.Setting.Name; } }
        public virtual Setting Setting { get; set; }
        /// <summary>
        /// Open is derived, not stored: it is always the negation of Ended.
        /// </summary>
        public virtual bool Open { get { return !Ended; } }
        public virtual bool Ended { get; set; }
        public virtual void End() { this.Ended = true; }
        public virtual bool TempPlayerCanPlay { get; set; }
        public virtual IList<InstanceQPossession> QualitiesPossessedList { get; protected set; }
        /// <summary>
        /// Fixed to Instance, so IsQualityAllowedOnThis accepts only qualities whose AllowedOn is
        /// Instance.
        /// </summary>
        public virtual QualityAllowedOn PossessorType
        {
            get { return QualityAllowedOn.Instance; }
        }

        public virtual int OwnQualitiesCount
        {
            get { return QualitiesPossessedList.Count; }
        }

        /// <summary>
        /// The public constructors create an empty possession list; the protected one leaves both
        /// it and Setting null.
        /// </summary>
        public Instance(Setting s, bool ended) { Setting = s; QualitiesPossessedList = new List<InstanceQPossession>(); Ended = ended; }
        public Instance(Setting s) : this(s, false) { }
        protected Instance() { }

        public override string ToString()
        {
            return Name;
        }

        public virtual bool IsQualityAllowedOnThis(Quality q) { return q.AllowedOn == PossessorType; }
        public virtual bool HasQualityAtAll(Quality q) { return QualitiesPossessedList.HasQualityAtAll(q); }
        /// <summary>
        /// Looks up the first possession whose quality name matches exactly; an unknown name yields
        /// 0, otherwise the level comes from the Quality overload.
        /// </summary>
        public virtual int GetEffectiveQualityLevel(string qualityName)
        {
            var quality = QualitiesPossessedList.FirstOrDefault(x => x.AssociatedQuality.Name == qualityName);
            if (quality == null) return 0;
            return GetEffectiveQualityLevel(quality.AssociatedQuality);
        }

        /// <summary>
        /// Passes null as the possessor, whereas the id overload and the level comparisons pass
        /// this.
        /// </summary>
        public virtual int GetEffectiveQualityLevel(Quality q) { return QualitiesPossessedList.GetEffectiveQualityLevel(q, null); }
        public virtual int GetEffectiveQualityLevel(int qualityId) { return QualitiesPossessedList.GetEffectiveQualityLevel(qualityId, this); }
        public virtual int GetQualityXP(Quality q) { return QualitiesPossessedList.GetQualityXP(q); }
        public virtual bool HasQualityAtLevelOrHigher(Quality q, int level) { return QualitiesPossessedList.HasEffectiveQualityAtLevelOrHigher(q,level,this); }
        public virtual bool HasQualityAtLevelOrLower(Quality q, int level) { return QualitiesPossessedList.HasEffectiveQualityAtLevelOrLower(q,level,this); }
        public virtual bool HasQualityAtExactLevel(Quality q, int level) { return QualitiesPossessedList.HasEffectiveQualityAtExactLevel(q,level,this); }
        
        /// <summary>
        /// AcquireQuality and AcquireQualityAtExplicitLevel both tag the possession with
        /// QualityAllowedOn.Instance; the helper decides how the level is applied.
        /// </summary>
        public virtual IQualityChangeMessage AcquireQuality(Quality q, int level) { return QualitiesPossessedList.Acquire(q, level, QualityAllowedOn.Instance); }
        public virtual IQualityChangeMessage AcquireQualityAtExplicitLevel(Quality q, int level) { return QualitiesPossessedList.AcquireAtExplicitLevel(q, level, QualityAllowedOn.Instance); }
        public virtual IQualityChangeMessage EnactQEffect(QAssoc.Interfaces.IQEffect qEffect) { return QualitiesPossessedList.EnactQEffect(this, qEffect); }

        public virtual IQualityChangeMessage ModifyQualityPossessed(Quality q, int byQuantity) { return QualitiesPossessedList.ModifyQualityPossessed(q, byQuantity); }

        public virtual bool RemoveQualityPossessed(Quality q) { return QualitiesPossessedList.RemoveQualityPossessed(q); }
        public virtual bool QualitiesIdenticalWith(IPossessesQualities ihq) { return QualitiesPossessedList.QualitiesIdenticalWith(ihq); }

        public virtual void AdvanceTurn()
        {
            OnTurn += 1;
        }

        /// <summary>
        /// Repeats AdvanceTurn through the Times extension, so each step runs the overridable
        /// single-turn method rather than adding a to OnTurn directly.
        /// </summary>
        public virtual void AdvanceTurns(int a)
        {
            a.Times(y => this.AdvanceTurn());
        }

        public virtual World World
        {
            get { return this.Setting.World; }
        }
    }
}
