using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc;
using Xunit;

namespace PrideRel.Core.Tests
{
    public class QualityEffectTests
    {
        [Fact]
        public void ChangeByOnPyramidQualityThenSetToExactly()
        {
            var watchful = new Quality { Id = 1, Name = "Watchful", Category = Category.BasicAbility, AllowedOn = QualityAllowedOn.Character, UsePyramidNumbers = true, LevelDescriptionText = "0|Green~5|Keen" };
            var character = new Character { Name = "Ann" };

            var gained = character.EnactQEffect(new EventQEffect { AssociatedQuality = watchful, Level = 4 });

            Assert.Equal(2, character.GetEffectiveQualityLevel(watchful));
            Assert.Equal(1, character.GetQualityXP(watchful));
            Assert.Equal("You've gained a new quality: <strong>Watchful</strong> at Green", gained.Message);

            var set = character.EnactQEffect(new EventQEffect { AssociatedQuality = watchful, SetToExactly = 7 });

            Assert.Equal(7, character.GetEffectiveQualityLevel(watchful));
            Assert.Equal(0, character.GetQualityXP(watchful));
            Assert.Equal("An occurrence! Your 'Watchful' Quality is now 7 - Keen!", set.Message);
        }
    }
}
