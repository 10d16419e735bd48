/*
 * Extends CoreResultInfo so a result can also carry an AttackAttempt.
 */
namespace PrideRel.Core.Result {
    public class CombatResultInfo : CoreResultInfo {
        private AttackAttempt _attackAttempt;
        public AttackAttempt AttackAttempt {
            get { return _attackAttempt; }
            set { _attackAttempt = value; }
        }
    }
}
