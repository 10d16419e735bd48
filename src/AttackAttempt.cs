/*
 * Holds one recorded attack between two characters: who attacked and who defended, the combat
 * strategy each used, the combat result, the dosh taken and when it happened. The full constructor
 * fills every property and takes the time from the shared Clock. The empty constructor leaves
 * every property at its default.
 */
using System;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
    public class AttackAttempt : Entity
    {
        #region Fields

        private Character _attacker;
        private Character _defender;
        private CombatStrategy _attackerStrategy;
        private CombatStrategy _defenderStrategy;
        private CombatResult _result;
        private int _doshStollen;
        private DateTime _attackDateTime;

        #endregion //Fields

        #region Properties

        public virtual Character Attacker
        {
            get { return _attacker; }
            set { _attacker = value; }
        }

        public virtual Character Defender
        {
            get { return _defender; }
            set { _defender = value; }
        }

        public virtual CombatStrategy AttackerStrategy
        {
            get { return _attackerStrategy; }
            set { _attackerStrategy = value; }
        }

        public virtual CombatStrategy DefenderStrategy
        {
            get { return _defenderStrategy; }
            set { _defenderStrategy = value; }
        }

        public virtual CombatResult Result
        {
            get { return _result; }
            set { _result = value; }
        }

        public virtual int DoshStolen
        {
            get { return _doshStollen; }
            set { _doshStollen = value; }
        }

        public virtual DateTime AttackDateTime
        {
            get { return _attackDateTime; }
            set { _attackDateTime = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Nothing is stamped here. References stay null, DoshStolen stays zero and AttackDateTime
        /// stays DateTime.MinValue until they are set.
        /// </summary>
        public AttackAttempt() {
        }

        public AttackAttempt(
            Character attacker,
            Character defender,
            CombatStrategy attackerStrategy,
            CombatStrategy defenderStrategy,
            CombatResult result,
            int doshStolen)
        {
            // Values are assigned through the virtual properties, so any subclass override of a
            // setter applies to them.
            Attacker = attacker;
            Defender = defender;
            AttackerStrategy = attackerStrategy;
            DefenderStrategy = defenderStrategy;
            DoshStolen = doshStolen;
            Result = result;
            // The time comes from the Clock singleton at construction and cannot be passed in
            // through this constructor.
            AttackDateTime = Clock.Instance.Now();
        }

        #endregion

    }
}
