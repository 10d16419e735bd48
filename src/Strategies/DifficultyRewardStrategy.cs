/*
 * Maps a challenge's target number to an XP reward and grants that reward to a character's
 * quality. A reward is granted only when the quality uses the difficulty reward scheme and the
 * character has not recently had a second chance.
 */
using PrideRel.Core;
using PrideRel.Core.QAssoc;
using PrideRel.Core.Result;
using PrideRel.Core.Arbiters;
using PrideRel.Core.ExtensionMethods;

namespace PrideRel.Core.Strategies
{
    public class DifficultyRewardStrategy
    {
        public int GetXPForDifficulty(int targetNumber,bool success)
        {
            // Bands are checked in order, so the first band that matches wins. Higher target
            // numbers earn less, and success never earns less than failure.
            if (targetNumber.Between(0, 10))
            {
                return success ? 6 : 4;
            }
            else if (targetNumber.Between(11, 30))
            {
                return success ? 5 : 3;
            }
            else if (targetNumber.Between(31, 40))
            {
                return success ? 4 : 2;
            }
            else if (targetNumber.Between(41, 60))
            {
                return success ? 3 : 1;
            }
            else if (targetNumber.Between(61, 80))
            {
                return success ? 2 : 1;
            }
            else if (targetNumber.Between(81, 90))
            {
                return success ? 2 : 1;
            }
            else 
            {
                // Any target number that matches no band earns 1 either way.
                return success ? 1 : 1;
            }


        }

        public void ApplyAppropriateReward(Character c, CharacterQPossession cqp, int difficultyLevel, bool success, CoreResultInfo resultInfo)
        {
            if (cqp.AssociatedQuality.UsesDifficultyRewardScheme() && ! c.RecentlyHadSecondChance)
            {
                // The target number comes from the quality, the character and the difficulty level
                // together.
                int tn = new ChallengeArbiter().GetTargetNumberForDifficultyAndQuality(cqp.AssociatedQuality, c, difficultyLevel);
                int xp = GetXPForDifficulty(tn, success);

                // Every branch of GetXPForDifficulty returns at least 1, so this test always
                // passes.
                if (xp > 0) resultInfo.AddMessage(c.ModifyQualityPossessed(cqp.AssociatedQuality, xp));
            }
        }
    }
}
