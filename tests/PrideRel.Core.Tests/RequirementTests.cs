/*
 * Tests quality requirement lists against one character with Watchful at level 5. It checks
 * failure reasons, replacing and removing a requirement for the same quality, and branch bounds
 * and difficulty taken from expressions over quality levels.
 */
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssocExtensions;
using Xunit;

namespace PrideRel.Core.Tests
{
    public class RequirementTests
    {
        private readonly Quality watchful = new Quality { Id = 1, Name = "Watchful" };
        private readonly Quality scars = new Quality { Id = 2, Name = "Scars" };
        private readonly Character character = new Character();

        public RequirementTests()
        {
            // xUnit builds a new instance for each test, so every test starts from a fresh
            // character with Watchful at 5 and no Scars.
            character.EnactQEffect(new EventQEffect { AssociatedQuality = watchful, Level = 5 });
        }

        [Fact]
        public void TestGivesReasonsUntilTheRequirementIsRemoved()
        {
            var requirements = new List<EventQRequirement>();
            requirements.RequireQuality(watchful, 6, 4);
            requirements.RequireQuality(scars, null, 3);

            var test = requirements.Test(character);

            Assert.False(test.IsSuccess);
            // Scars is capped at 3 and the character has none, so only Watchful gives reasons. The
            // maximum reason is listed before the minimum one.
            Assert.Equal(new[] { "You need no more than 4 Watchful, you have 5;", "You need at least 6 Watchful, you have 5;" }, test.Content);
            Assert.False(requirements.OpenFor(character));

            requirements.RequireQuality(watchful, 5, null);
            // Requiring Watchful again replaces its entry instead of adding one, so the count
            // stays 2 and the new minimum of 5 passes.
            Assert.Equal(2, requirements.Count);
            Assert.True(requirements.OpenFor(character));
            requirements.RequireQuality(watchful, 6, null);
            Assert.True(requirements.RemoveQualityRequirement(watchful));
            Assert.True(requirements.Test(character).IsSuccess);
        }

        [Fact]
        public void AdvancedBoundsAndDifficultyComeFromExpressionsElseThePlainValues()
        {
            var requirements = new List<BranchQRequirement>();
            var requirement = requirements.RequireQualityWithDifficulty(scars, 1, 4, null, true, "[q:1] + 1");
            requirement.MinAdvanced = "[q:1] - 5";
            requirement.MaxAdvanced = "[q:1] -";

            // The expected values fit [q:1] reading Watchful (Id 1, level 5): 5 + 1 = 6 for
            // difficulty and 5 - 5 = 0 for the minimum. The incomplete max expression gives no
            // maximum.
            Assert.Equal(6, requirement.GetDifficultyLevelForQualityPossessor(character));
            Assert.True(requirement.VisibleWhenRequirementFailed);
            Assert.Equal(0, requirement.GetMinLevelForQualityPossessor(character));
            Assert.Null(requirement.GetMaxLevelForQualityPossessor(character));
            Assert.True(requirement.SatifiesRequirements(character));

            requirements.RequireQualityWithDifficulty(scars, 1, 4, 0, false, null);
            // With no difficulty expression the plain value 4 is used, and requiring Scars again
            // still leaves a single entry.
            Assert.Equal(4, requirements.Single().GetDifficultyLevelForQualityPossessor(character));
            requirement.MinAdvanced = "[q:1]";
            Assert.False(requirement.SatisfiesMinLevelRequirement(character));
            Assert.True(requirement.SatisfiesMaxLevelRequirement(character));
        }
    }
}
