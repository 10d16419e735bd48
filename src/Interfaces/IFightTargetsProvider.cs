/*
 * Finds targets for an attacker in friend or normal search mode and checks a target's score.
 * Acceptability comes back as a CoreResultInfo.
 */
using System.Collections.Generic;
using PrideRel.Core.Result;

namespace PrideRel.Core.Interfaces
{
    public interface IFightTargetsProvider
    {

        IEnumerable<Character> AcceptableTargetsFor(Character attacker, TargetsSearchType searchType);
        bool ScoreOfTargetIsHighEnough(Character attacker, Character target);
        CoreResultInfo IsAcceptableTarget(Character attacker, Character potentialTarget);
        
    }
}
