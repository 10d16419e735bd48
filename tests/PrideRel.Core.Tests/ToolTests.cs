/*
 * Covers the Dice and Clock singletons, which can be pinned to fixed values, the entities that
 * stamp themselves from the clock, and a few small helpers. Because the singletons are shared,
 * whatever a test fixes must be cleared afterwards.
 */
using System;
using PrideRel.Core.Arbiters;
using PrideRel.Core.GameEntities.Geography;
using PrideRel.Core.Help;
using PrideRel.Core.Provider;
using Xunit;

namespace PrideRel.Core.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so two tests never set the shared dice
    /// and clock at the same time.
    /// </summary>
    [Collection("Dice and clock")]
    public class ToolTests : IDisposable
    {
        /// <summary>
        /// xUnit calls Dispose after each test, so a failed assertion cannot leave a fixed roll or
        /// time behind.
        /// </summary>
        public void Dispose()
        {
            Dice.Instance.ClearDiceResult();
            Clock.Instance.ClearNow();
        }

        [Fact]
        public void DiceAndClockCanBeFixedAndFreed()
        {
            Dice.Instance.SetDiceResult(4);
            Assert.Equal(4, Dice.Instance.RollDice(6));
            Dice.Instance.ClearDiceResult();
            Assert.InRange(Dice.Instance.RollDice(1), 1, 1);

            var then = new DateTime(2020, 5, 6, 7, 8, 9);
            Clock.Instance.SetNow(then);
            Assert.Equal(then, Clock.Instance.Now());
            // Each of these constructors takes its timestamp from Clock.Instance, so a fixed clock
            // makes the stamps predictable.
            Assert.Equal(then, new AttackAttempt(new Character(), new Character(), null, null, CombatResult.Success, 5).AttackDateTime);
            Assert.Equal(then, new Like().AtDateTime);
            Assert.Equal(then, new UserFriend().DateTimeCreated);
            Assert.Equal(then, new ExpressedPreference().At);
            Assert.Equal(then, new CharacterLivingStory().CreatedAt);
            Clock.Instance.ClearNow();
            Assert.NotEqual(then, Clock.Instance.Now());
        }

        [Fact]
        public void SmallToolsPickGuardAndDescribe()
        {
            var tiles = new TileSet();
            tiles.TileNames.Add("reef");
            Assert.Equal("reef", tiles.SelectRandomTile());

            var theme = new Theme();
            // Reading the template before it is set throws; an empty string counts as set.
            Assert.Throws<InvalidOperationException>(() => theme.EmailTemplate);
            theme.EmailTemplate = "";
            Assert.Equal("", theme.EmailTemplate);

            Assert.Equal("\n(The higher the Quality, the higher the chance of success.)", new ChallengeHelpTooltip().ToString());
        }
    }
}
