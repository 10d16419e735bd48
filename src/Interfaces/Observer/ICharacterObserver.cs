/*
 * Observer callbacks that receive a character with either an action count or a changed possession
 * and its level.
 */
using PrideRel.Core.QAssoc;

namespace PrideRel.Core.Interfaces.Observer
{
    public interface ICharacterObserver : IObserver
    {
        void ActionTaken(Character character, int numActions);
        void QualityLevelChange(Character character, CharacterQPossession characterQPossession, int level);
    }
}
