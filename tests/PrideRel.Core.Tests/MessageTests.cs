/*
 * Tests the player-facing message classes and CoreResultInfo. Each message carries its text, an
 * image name, tooltip, headline and optional script. CoreResultInfo gathers messages, skipping
 * nulls, and Append merges in another result's primary and secondary messages. The last two tests
 * check wording edge cases: a zero change in combat, and the article before a quality name that
 * starts with a vowel.
 */
using PrideRel.Core.Enums;
using PrideRel.Core.Result;
using PrideRel.Core.Result.QualityChangeMessages;
using Xunit;

namespace PrideRel.Core.Tests
{
    public class MessageTests
    {
        private readonly Character bob = new Character { Name = "Bob", Gender = Gender.Gentleman };

        [Fact]
        public void PlayerMessagesCarryTheirTextImageAndScript()
        {
            Assert.Contains("Bob", new AttackSuccessMessage(bob).Message);
            var failure = new AttackFailureMessage(bob);
            Assert.Equal("Lamentably, your attack on Bob failed.", failure.ToString());
            // A failed attack renders a script that counts down the remaining actions; an info
            // message renders an empty script.
            Assert.Equal("<script type=\"text/javascript\"> decrementRemainingActions();</script>", failure.RenderScript());
            Assert.Equal("AttackFailureMessage", failure.MessageType);
            Assert.Equal("You can't attack this target because he is asleep", new CantAttackMessage("he is asleep").Message);

            var info = new InfoMessage("Noted.");
            Assert.Equal("exclamation", info.Image);
            Assert.Equal("A thing has happened!", info.ImageTooltip);
            Assert.Equal("Noted.", info.Headline);
            Assert.Equal("", info.RenderScript());
            Assert.Equal("<strong>Try the docks.</strong>", new SuggestionMessage("Try the docks.").ToString());
            // The refreshed-actions script passes both numbers in the order they were given.
            Assert.Equal("setActionsLevel(3,10)", new ActionsRefreshedMessage(3, 10).Script);
            Assert.Equal("You need more actions!", new NotEnoughActionsMessage().ImageTooltip);
            Assert.Equal("changeofaddress", new ChangeOfAddressMessage("Moved.").Image);
            Assert.Equal("significantevent", new SignificantEventMessage("Wed.").Image);
            Assert.Equal("bloodstain", new StoryletErrorMessage().Image);
            Assert.Equal("", new NullMessage().ToString());

            var jade = new Quality { Id = 3, Name = "Jade", Image = "jade", Description = "Green." };
            var spent = new SecondChanceSpentMessage(jade);
            // The second-chance-spent message exposes the quality's name and id as well as its
            // text.
            Assert.Equal("You succeeded! ...but used up a Jade anyway", spent.ToString());
            Assert.Equal("Jade", spent.RelevantQualityName);
            Assert.Equal(3, spent.RelevantQualityId);
            Assert.Equal("Your Knife has provided you with 1 x Jade from your successful kill.", new TrophyMessage(new Quality { Name = "Knife" }, jade).Message);
            // The stolen-trophy message uses the quality's description as its tooltip.
            Assert.Equal("Green.", new StolenTrophyGiverMessage(jade).ImageTooltip);
        }

        [Fact]
        public void ResultInfoGathersMessagesSkippingNone()
        {
            var result = new CoreResultInfo();
            result.AddMessage(new InfoMessage("One."));
            // Null primary and secondary messages are dropped rather than stored.
            result.AddMessage(null);
            result.AddSecondaryMessage(null);
            var other = new CoreResultInfo(false);
            other.AddMessage(new InfoMessage("Two."));
            other.AddSecondaryMessage(new InfoMessage("Aside."));

            // Appending a failed result brings over its messages but leaves this result's Success
            // true. Merged messages are joined with a space.
            result.Append(other);

            Assert.True(result.Success);
            Assert.Equal("One. Two.", result.GetMessagesAsString());
            Assert.Single(result.SecondaryMessages);
        }

        [Fact]
        public void ZeroChangeReadsPlusZeroInCombat()
        {
            var message = new StandardQualityChangeMessage(new Quality { Name = "Scars" }, 3, 0);

            // A change of 0 is written as +0 alongside the new total.
            Assert.Equal("Scars +0 (now 3)", message.CombatMessage);
        }

        [Fact]
        public void SecondChanceTakesAnBeforeCapitalisedVowel()
        {
            var message = new SecondChanceUsedMessage(new Quality { Name = "Inkling" });

            // The article is chosen from the quality name's first letter, so a name starting with
            // a capital vowel gets "an".
            Assert.Equal("...but you used up an Inkling to get a second chance!", message.ToString());
        }
    }
}
