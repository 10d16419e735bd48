using PrideRel.Core.Result;
using PrideRel.Core.Result.QualityChangeMessages;
using Xunit;

namespace PrideRel.Core.Tests
{
    public class MessageTests
    {
        [Fact]
        public void ZeroChangeReadsPlusZeroInCombat()
        {
            var message = new StandardQualityChangeMessage(new Quality { Name = "Scars" }, 3, 0);

            Assert.Equal("Scars +0 (now 3)", message.CombatMessage);
        }

        [Fact]
        public void SecondChanceTakesAnBeforeCapitalisedVowel()
        {
            var message = new SecondChanceUsedMessage(new Quality { Name = "Inkling" });

            Assert.Equal("...but you used up an Inkling to get a second chance!", message.ToString());
        }
    }
}
