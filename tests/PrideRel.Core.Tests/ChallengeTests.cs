/*
 * Tests the challenge arbiter, the difficulty reward strategy and the roll messages against a
 * character whose Watchful level is set directly. Each test pins the shared dice to a fixed result
 * through Dice.Instance, so a roll becomes a known number and success, failure and victory can be
 * checked exactly. Dispose clears that fixed result after every test. The collection attribute
 * keeps these tests from running alongside other classes that also pin the dice or the clock.
 */
using System;
using PrideRel.Core.Arbiters;
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc;
using PrideRel.Core.Result;
using PrideRel.Core.Strategies;
using Xunit;

namespace PrideRel.Core.Tests
{
    /// <summary>
    /// xUnit runs test classes in the same collection one after another, so classes sharing the
    /// Dice and Clock singletons cannot overwrite each other's fixed values mid-test.
    /// </summary>
    [Collection("Dice and clock")]
    public class ChallengeTests : IDisposable
    {
        private readonly ChallengeArbiter arbiter = new ChallengeArbiter();
        /// <summary>
        /// UsePyramidNumbers is set, so a plain Level change would be read as points rather than
        /// levels; CharacterWith therefore uses SetToExactly to get the exact level asked for.
        /// </summary>
        private readonly Quality watchful = new Quality { Name = "Watchful", Category = Category.BasicAbility, UsePyramidNumbers = true };

        /// <summary>
        /// Builds a fresh character holding only Watchful at the given level. The expected reward
        /// message later depends on Watchful being its first possession.
        /// </summary>
        private Character CharacterWith(int level)
        {
            var character = new Character { Name = "Level " + level };
            character.EnactQEffect(new EventQEffect { AssociatedQuality = watchful, SetToExactly = level });
            return character;
        }

        /// <summary>
        /// xUnit disposes each test's instance after the test, so the pinned dice result never
        /// leaks into the next test.
        /// </summary>
        public void Dispose()
        {
            Dice.Instance.ClearDiceResult();
        }

        [Fact]
        public void RollAtOrUnderTheTargetSucceedsAndTheBetterParticipantWins()
        {
            var three = CharacterWith(3);
            // Watchful level 3 against difficulty 6 is expected to give a target of 30.
            Assert.Equal(30, arbiter.GetTargetNumberForDifficultyAndQuality(watchful, three, 6));

            // A roll equal to the target counts as a success; 31, one above it, fails.
            Dice.Instance.SetDiceResult(30);
            Assert.True(arbiter.ChallengeIsSuccessful(watchful, three, 6));
            Dice.Instance.SetDiceResult(31);
            Assert.False(arbiter.ChallengeIsSuccessful(watchful, three, 6));

            var one = CharacterWith(1);
            var five = CharacterWith(5);
            // With every roll pinned at 100, the level 5 character wins in either order, so
            // argument order does not decide the victor. An empty list of participants throws
            // ArgumentException.
            Dice.Instance.SetDiceResult(100);
            Assert.Same(five, arbiter.GetVictor(new[] { one, five }, watchful));
            Assert.Same(five, arbiter.GetVictor(new[] { five, one }, watchful));
            Assert.Throws<ArgumentException>(() => arbiter.GetVictor(new Character[0], watchful));
        }

        [Fact]
        public void TargetNumbersStayWithinTheirBounds()
        {
            // The narrow cases expect results from 10 up to 100: 5 and 7 give 70, 10 and 0 give
            // the floor of 10, and 0 and 10 give the ceiling of 100.
            Assert.Equal(70, arbiter.GetTargetNumberForDifficultyAndQuality(5, 7, 10, DifficultyTestType.Narrow));
            Assert.Equal(10, arbiter.GetTargetNumberForDifficultyAndQuality(10, 0, 10, DifficultyTestType.Narrow));
            Assert.Equal(100, arbiter.GetTargetNumberForDifficultyAndQuality(0, 10, 10, DifficultyTestType.Narrow));
            // The broad cases expect 100 for difficulty 0 or null, and 45 for 4 and 3.
            Assert.Equal(100, arbiter.GetTargetNumberForDifficultyAndQuality(0, 3, 60, DifficultyTestType.Broad));
            Assert.Equal(45, arbiter.GetTargetNumberForDifficultyAndQuality(4, 3, 60, DifficultyTestType.Broad));
            Assert.Equal(100, arbiter.GetTargetNumberForDifficultyAndQuality(null, 0, 60, DifficultyTestType.Broad));

            // The older formula gives 100 for a null difficulty, 50 for 5 and 5, and 10 for 10 and
            // 3.
            Assert.Equal(100, arbiter.GetTargetNumberForDifficultyAndQualityOld(null, 3));
            Assert.Equal(50, arbiter.GetTargetNumberForDifficultyAndQualityOld(5, 5));
            Assert.Equal(10, arbiter.GetTargetNumberForDifficultyAndQualityOld(10, 3));

            // The expanded range runs from 1 to 10, not 10 to 100: a null difficulty gives 10, 4
            // and 4 give 5, 20 and 0 give 1, and 0 and 20 give 10.
            Assert.Equal(10, arbiter.GetTargetNumberForDifficultyAndQualityExpandedRange(null, 3));
            Assert.Equal(5, arbiter.GetTargetNumberForDifficultyAndQualityExpandedRange(4, 4));
            Assert.Equal(1, arbiter.GetTargetNumberForDifficultyAndQualityExpandedRange(20, 0));
            Assert.Equal(10, arbiter.GetTargetNumberForDifficultyAndQualityExpandedRange(0, 20));
        }

        [Fact]
        public void RewardPaysMoreXpForHarderChallengesUnlessASecondChanceWasUsed()
        {
            var strategy = new DifficultyRewardStrategy();
            // The expected XP falls as the difficulty figure rises: 6 for 10, 3 for 11 and 60, and
            // 1 for 91.
            Assert.Equal(6, strategy.GetXPForDifficulty(10, true));
            Assert.Equal(3, strategy.GetXPForDifficulty(11, false));
            Assert.Equal(3, strategy.GetXPForDifficulty(60, true));
            Assert.Equal(1, strategy.GetXPForDifficulty(91, true));

            var character = CharacterWith(1);
            var possession = character.QualitiesPossessedList[0];
            var result = new CoreResultInfo();
            // A reward of 2 raises the possession from level 1 to 3 and adds one bold-named
            // message to the result.
            strategy.ApplyAppropriateReward(character, possession, 2, true, result);
            Assert.Equal(3, possession.Level);
            Assert.Equal("<strong>Watchful</strong> has increased to 3! ", result.GetMessagesAsString());

            // Once a second chance has been used, the same reward leaves the level unchanged at 3.
            character.RecentlyHadSecondChance = true;
            strategy.ApplyAppropriateReward(character, possession, 2, true, result);
            Assert.Equal(3, possession.Level);
        }

        [Fact]
        public void RollMessagesSayHowMuchWasLearnt()
        {
            var character = CharacterWith(8);

            // A success with equal difficulty and level gets the risky-challenge text. A failure
            // whose difficulty is below the level gets the old-territory text instead.
            Assert.Equal("You succeeded in a Watchful challenge! (Risky challenges mean you learn more.) \n(The higher the Quality, the higher the chance of success.)", new DifficultyRollSuccessMessage(watchful, 8, 8, character).Message);
            Assert.Equal("Watchful 8 failed in a challenge! (This challenge was old territory for you - you won't learn so much.) ", new DifficultyRollFailureMessage(watchful, 8, 5, character).Message);
            // A quality named Luck has its own success text. A failure on another quality gets the
            // try-again text.
            Assert.Equal("You were fortunate!", new DifficultyRollSuccessMessage(new Quality { Name = "Luck" }, 1, 1, character).Message);
            Assert.Equal("Scars 2 failed in a challenge! Try again and you may have better luck...", new DifficultyRollFailureMessage(new Quality { Name = "Scars" }, 2, 4, character).Message);

            // With a second chance recently used, the failure text says the lesson was already
            // learnt.
            character.RecentlyHadSecondChance = true;
            Assert.Equal("Watchful 8 failed in a challenge! (This was a second chance, so you'd already learnt from it.)", new DifficultyRollFailureMessage(watchful, 8, 9, character).Message);
        }
    }
}
