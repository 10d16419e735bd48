/*
 * Tests a living story, a scheduled story that first checks a character's qualities and then
 * changes them. The constructor pins the clock and gives the story one requirement and one effect
 * through the IRequiresQualities and IBestowsQualities interfaces. Executing a
 * CharacterLivingStory checks eligibility, applies the effects, and returns the linked story
 * scheduled AfterHours later. It also records a log line stamped with the pinned time. xUnit
 * builds a new instance per test, so removals made in one test do not reach the others.
 */
using System;
using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;
using PrideRel.Core.Provider;
using PrideRel.Core.QAssoc;
using Xunit;

namespace PrideRel.Core.Tests
{
    [Collection("Dice and clock")]
    public class LivingStoryTests : IDisposable
    {
        private readonly DateTime now = new DateTime(2026, 3, 1, 9, 0, 0);
        private readonly Quality letters = new Quality { Id = 1, Name = "Letters", AllowedOn = QualityAllowedOn.Character };
        private readonly Quality nightmares = new Quality { Id = 2, Name = "Nightmares", AllowedOn = QualityAllowedOn.Character };
        private readonly Character character = new Character();
        /// <summary>
        /// The linked story's 12 AfterHours sets how far after the current time it is scheduled.
        /// </summary>
        private readonly LivingStory story = new LivingStory { Name = "A Letter", LinkedLivingStory = new LivingStory { Name = "The Reply", AfterHours = 12 } };

        public LivingStoryTests()
        {
            Clock.Instance.SetNow(now);
            IRequiresQualities requires = story;
            IBestowsQualities bestows = story;
            // The story requires Letters at level 1 and raises Nightmares by 2.
            requires.AddQualityRequired(letters, 1, null);
            bestows.AddQualityAffected(nightmares, 2);
        }

        public void Dispose()
        {
            Clock.Instance.ClearNow();
        }

        [Fact]
        public void EligibleStoryEnactsItsEffectsAndSchedulesTheLinkedStory()
        {
            character.EnactQEffect(new EventQEffect { AssociatedQuality = letters, Level = 1 });
            var run = new CharacterLivingStory { Character = character, LivingStory = story };

            // The character holds Letters 1, so the story is eligible.
            var result = run.Execute();

            Assert.True(result.IsSuccess);
            Assert.Equal("You now have 2 x Nightmares ", result.Message);
            Assert.Equal(2, character.GetEffectiveQualityLevel(nightmares));
            Assert.Same(story.LinkedLivingStory, result.Content.LivingStory);
            // The scheduled time is the pinned time plus 12 hours, and the execution time is the
            // pinned time itself.
            Assert.Equal(now.AddHours(12), result.Content.DateTimeToExecute);
            Assert.Equal(now, run.DateTimeExecuted);
            // The log line combines the eligibility verdict, the linked story's name and the
            // execution time.
            Assert.Equal("Eligible , new linked story : The Reply " + now, run.LogMessage);
        }

        [Fact]
        public void StoryThatIsNotEligibleChangesNothing()
        {
            var run = new CharacterLivingStory { Character = character, LivingStory = story };

            // Without Letters the story is not eligible. It returns no content, leaves Nightmares
            // at 0, and still logs the verdict with the time.
            var result = run.Execute();

            Assert.False(result.IsSuccess);
            Assert.Equal("Not eligible", result.Message);
            Assert.Null(result.Content);
            Assert.Equal(0, character.GetEffectiveQualityLevel(nightmares));
            Assert.Equal("Not eligible " + now, run.LogMessage);
        }

        [Fact]
        public void StoryAnswersForItsRequirementsAndEffects()
        {
            IRequiresQualities requires = story;
            IBestowsQualities bestows = story;

            Assert.Same(letters, Assert.Single(requires.QualitiesRequired).AssociatedQuality);
            // OpenFor is false while the unmet Letters requirement remains, and true once it is
            // removed.
            Assert.False(requires.OpenFor(character));
            requires.RemoveQualityRequired(letters);
            Assert.True(requires.OpenFor(character));

            Assert.True(bestows.GetAffectsQuality(nightmares));
            // The effect of +2 counts as affecting Nightmares at level 2 or better, but not at 3.
            Assert.True(bestows.GetAffectsQualityAtLevelOrBetter(nightmares, 2));
            Assert.False(bestows.GetAffectsQualityAtLevelOrBetter(nightmares, 3));
            Assert.Single(bestows.GetQualitiesAffected());
            // Removing an effect reports whether one was there, so a second removal gives false.
            // With no effects left, bestowing produces no messages.
            Assert.True(bestows.RemoveQualityAffected(nightmares));
            Assert.False(bestows.RemoveQualityAffected(nightmares));
            Assert.Empty(bestows.BestowQualityEffects(character).Messages);
        }
    }
}
