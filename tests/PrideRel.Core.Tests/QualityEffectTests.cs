using System.Linq;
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

        [Fact]
        public void DecreaseOfQualityAtItsCapGoesThrough()
        {
            var nightmares = new Quality { Name = "Nightmares", Cap = 5 };
            var character = new Character();
            character.EnactQEffect(new EventQEffect { AssociatedQuality = nightmares, SetToExactly = 5 });

            var message = character.ModifyQualityPossessed(nightmares, -2);

            Assert.Equal(3, character.GetEffectiveQualityLevel(nightmares));
            Assert.Equal("You've lost 2 x Nightmares (new total 3).", message.Message);
        }

        [Fact]
        public void NewObjectiveQualityGetsItsTargetProperties()
        {
            var gold = new Quality { Name = "Gold" };
            var quest = new Quality { Name = "Find the Gold", Category = Category.Objective };
            var character = new Character();

            character.EnactQEffect(new EventQEffect { AssociatedQuality = quest, Level = 1, TargetQuality = gold, TargetLevel = 10, CompletionMessage = "Rich at last!" });

            var possession = character.QualitiesPossessedList.Single();
            Assert.Same(gold, possession.TargetQuality);
            Assert.Equal(10, possession.TargetLevel);
            Assert.Equal("Rich at last!", possession.CompletionMessage);
        }
    }
}
