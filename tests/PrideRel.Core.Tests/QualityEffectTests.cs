/*
 * Tests how quality effects change a possessor's qualities. A plain Level change adds to the
 * level, except on pyramid qualities, where it adds points and each level n costs n points.
 * SetToExactly replaces the level and clears leftover points, and a Cap stops increases without
 * blocking decreases. Zero is the floor. Effect lists also skip effects whose conditions or
 * allowed possessor do not fit. Advanced expressions can compute the change and fall back to the
 * plain value when they cannot be worked out.
 */
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;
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

            // As pyramid points, 4 buys level 1 for 1 and level 2 for 2, leaving 1 point over. The
            // new-quality message names the description for level 2, which falls under the entry
            // starting at 0.
            var gained = character.EnactQEffect(new EventQEffect { AssociatedQuality = watchful, Level = 4 });

            Assert.Equal(2, character.GetEffectiveQualityLevel(watchful));
            Assert.Equal(1, character.GetQualityXP(watchful));
            Assert.Equal("You've gained a new quality: <strong>Watchful</strong> at Green", gained.Message);

            // Setting exactly to 7 clears the leftover point, and the message uses the description
            // starting at 5.
            var set = character.EnactQEffect(new EventQEffect { AssociatedQuality = watchful, SetToExactly = 7 });

            Assert.Equal(7, character.GetEffectiveQualityLevel(watchful));
            Assert.Equal(0, character.GetQualityXP(watchful));
            Assert.Equal("An occurrence! Your 'Watchful' Quality is now 7 - Keen!", set.Message);
        }

        [Fact]
        public void CapStopsIncreasesAndZeroIsTheFloor()
        {
            var scars = new Quality { Name = "Scars", Cap = 10 };
            var character = new Character();
            character.EnactQEffect(new EventQEffect { AssociatedQuality = scars, SetToExactly = 8 });

            // From 8, an increase of 5 is cut at the cap of 10, so only 2 are gained.
            Assert.Equal("You've gained 2 x Scars (new total 10).", character.EnactQEffect(new EventQEffect { AssociatedQuality = scars, Level = 5 }).Message);
            // At the cap, a further increase leaves the level unchanged and returns a cap message.
            // Modify returns the same kind of message.
            Assert.Equal("Scars has not increased: this quality cannot currently increase past  10.", character.EnactQEffect(new EventQEffect { AssociatedQuality = scars, Level = 1 }).Message);
            Assert.IsType<QualityCapMessage>(character.ModifyQualityPossessed(scars, 1));
            // A drop of 15 from 10 stops at 0, so 10 are lost. Further decreases at 0 return null.
            Assert.Equal("You've lost 10 x Scars (new total 0).", character.EnactQEffect(new EventQEffect { AssociatedQuality = scars, Level = -15 }).Message);
            Assert.Null(character.EnactQEffect(new EventQEffect { AssociatedQuality = scars, Level = -1 }));
            Assert.Null(character.ModifyQualityPossessed(scars, -1));
            Assert.Equal(0, character.GetEffectiveQualityLevel(scars));
        }

        [Fact]
        public void PyramidXpClimbsPastTheGrindLimitToTheCapAndFallsBack()
        {
            var shadowy = new Quality { Name = "Shadowy", UsePyramidNumbers = true };
            var character = new Character();

            // 10 points buy levels 1 to 4 exactly (1 + 2 + 3 + 4 = 10), with none over.
            character.EnactQEffect(new EventQEffect { AssociatedQuality = shadowy, Level = 10 });
            Assert.Equal(4, character.GetEffectiveQualityLevel(shadowy));
            Assert.Equal(0, character.GetQualityXP(shadowy));

            // Removing 3 points leaves 7, which covers levels 1 to 3 (6 points) with 1 over.
            var dropped = character.EnactQEffect(new EventQEffect { AssociatedQuality = shadowy, Level = -3 });
            Assert.Equal(3, character.GetEffectiveQualityLevel(shadowy));
            Assert.Equal(1, character.GetQualityXP(shadowy));
            Assert.Equal("<strong>Shadowy</strong> has dropped to 3! ", dropped.Message);

            // Removing more points than are held takes the quality away, and the level and points
            // both read 0.
            var lost = character.EnactQEffect(new EventQEffect { AssociatedQuality = shadowy, Level = -20 });
            Assert.Equal(0, character.GetEffectiveQualityLevel(shadowy));
            Assert.Equal(0, character.GetQualityXP(shadowy));
            Assert.Equal("You've lost a quality: <strong>Shadowy</strong>.", lost.Message);

            // The test expects 5 points to reach the cap of 3 despite the increase limit of 2. One
            // point less leaves level 2 with 1 point over.
            var grind = new Quality { Name = "Grind", UsePyramidNumbers = true, PyramidNumberIncreaseLimit = 2, Cap = 3 };
            character.EnactQEffect(new EventQEffect { AssociatedQuality = grind, Level = 5 });
            Assert.Equal(3, character.GetEffectiveQualityLevel(grind));
            character.EnactQEffect(new EventQEffect { AssociatedQuality = grind, Level = -1 });
            Assert.Equal(2, character.GetEffectiveQualityLevel(grind));
            Assert.Equal(1, character.GetQualityXP(grind));
        }

        [Fact]
        public void EffectListSkipsQualitiesOutOfRangeOrNotAllowedAndSaysWhy()
        {
            var dangerous = new Quality { Id = 1, Name = "Dangerous", AllowedOn = QualityAllowedOn.Character };
            var jade = new Quality { Id = 2, Name = "Jade", AllowedOn = QualityAllowedOn.Character };
            var rats = new Quality { Id = 3, Name = "Rats", AllowedOn = QualityAllowedOn.Character };
            var turns = new Quality { Id = 4, Name = "Turns", AllowedOn = QualityAllowedOn.Instance };
            var character = new Character();
            character.EnactQEffect(new EventQEffect { AssociatedQuality = dangerous, Level = 2 });
            var effects = new List<EventQEffect>();
            // Jade's effect applies only at 3 or more, so it is skipped and the first message
            // explains why. Rats ends at 1, Dangerous at 5, and Turns is not allowed on a
            // character, so it stays at 0.
            effects.SpecifyQualityEffect(jade, 1, 3, null, null);
            effects.SpecifyQualityEffect(rats, 1, null, 1, null);
            effects.SpecifyQualityEffect(dangerous, 0, null, null, 5);
            effects.SpecifyQualityEffect(turns, 1);

            var result = effects.EnactQualityEffects(character, true);

            Assert.Equal(0, character.GetEffectiveQualityLevel(jade));
            Assert.Equal(1, character.GetEffectiveQualityLevel(rats));
            Assert.Equal(5, character.GetEffectiveQualityLevel(dangerous));
            Assert.Equal(0, character.GetEffectiveQualityLevel(turns));
            Assert.Equal("Jade did not change: it changes only at 3 or more, and is 0.", result.Messages[0].Message);
            Assert.Equal(3, result.Messages.Count);

            // The test expects three entries after specifying Rats again with a change of 0.
            effects.SpecifyQualityEffect(rats, 0);
            Assert.Equal(3, effects.Count);
            effects.SpecifyQualityEffect(new Quality { Name = "Unknown" }, 1);
            // An effect whose quality is null makes the whole list throw, with a message ending in
            // the quality's default id of 0.
            effects.Last().AssociatedQuality = null;
            var error = Assert.Throws<System.Exception>(() => effects.EnactQualityEffects(character, true));
            Assert.Equal("missing quality:0", error.Message);
        }

        [Fact]
        public void AdvancedChangeUsesOtherQualitiesAndFallsBackWhenBroken()
        {
            var dangerous = new Quality { Id = 1, Name = "Dangerous" };
            var scars = new Quality { Id = 2, Name = "Scars" };
            var character = new Character();
            character.EnactQEffect(new EventQEffect { AssociatedQuality = dangerous, Level = 3 });

            // With Dangerous at 3, "[q:1] * 2" replaces the plain change of 1, so Scars rises by
            // 6.
            character.EnactQEffect(new EventQEffect { AssociatedQuality = scars, Level = 1, ChangeByAdvanced = "[q:1] * 2" });
            Assert.Equal(6, character.GetEffectiveQualityLevel(scars));
            // The incomplete expression cannot be worked out, so the plain Level of 1 is used
            // instead: 6 + 1 = 7.
            character.EnactQEffect(new EventQEffect { AssociatedQuality = scars, Level = 1, ChangeByAdvanced = "[q:1] +" });
            Assert.Equal(7, character.GetEffectiveQualityLevel(scars));
            // The advanced set value, 3 - 1 = 2, takes the place of the plain 9.
            character.EnactQEffect(new EventQEffect { AssociatedQuality = scars, SetToExactly = 9, SetToExactlyAdvanced = "[q:1] - 1" });
            Assert.Equal(2, character.GetEffectiveQualityLevel(scars));
        }

        [Fact]
        public void TargetPropertiesStayOnlyOnHeldObjectives()
        {
            var gold = new Quality { Name = "Gold" };
            var quest = new Quality { Name = "Find the Gold", Category = Category.Objective };
            var character = new Character();

            // On a quality of the Objective category, the effect's target quality, target level
            // and completion message are stored on the possession.
            character.EnactQEffect(new EventQEffect { AssociatedQuality = quest, Level = 1, TargetQuality = gold, TargetLevel = 10, CompletionMessage = "Rich at last!" });

            var possession = character.QualitiesPossessedList.Single();
            Assert.Same(gold, possession.TargetQuality);
            Assert.Equal(10, possession.TargetLevel);
            Assert.Equal("Rich at last!", possession.CompletionMessage);

            // Setting the objective to 0 clears the target quality and the completion message on
            // the same possession object.
            character.EnactQEffect(new EventQEffect { AssociatedQuality = quest, SetToExactly = 0, TargetQuality = gold });
            Assert.Null(possession.TargetQuality);
            Assert.Null(possession.CompletionMessage);
        }

        [Fact]
        public void AcquireTakesOnlyQualitiesAllowedOnThePossessor()
        {
            var turns = new Quality { Name = "Turns", AllowedOn = QualityAllowedOn.Instance, UsePyramidNumbers = true };
            var instance = new Instance(new Setting());

            // An instance refuses a quality allowed only on characters, returning null and
            // acquiring nothing.
            Assert.Null(instance.AcquireQuality(new Quality { AllowedOn = QualityAllowedOn.Character }, 3));
            Assert.Equal(0, instance.OwnQualitiesCount);
            // Turns is a pyramid quality, so 4 points give level 2 with 1 over.
            instance.AcquireQuality(turns, 4);
            Assert.Equal(2, instance.GetEffectiveQualityLevel(turns));
            Assert.Equal(1, instance.GetQualityXP(turns));

            // Acquiring at an explicit level sets it outright and clears the leftover point.
            // Explicit level 0 on a quality not yet held returns null and adds nothing.
            Assert.Equal("An occurrence! Your 'Turns' Quality is now 5!", instance.AcquireQualityAtExplicitLevel(turns, 5).Message);
            Assert.Equal(0, instance.GetQualityXP(turns));
            Assert.Null(instance.AcquireQualityAtExplicitLevel(new Quality { AllowedOn = QualityAllowedOn.Instance }, 0));
            Assert.Equal(1, instance.OwnQualitiesCount);
        }

        [Fact]
        public void DecreaseOfQualityAtItsCapGoesThrough()
        {
            var nightmares = new Quality { Name = "Nightmares", Cap = 5 };
            var character = new Character();
            character.EnactQEffect(new EventQEffect { AssociatedQuality = nightmares, SetToExactly = 5 });

            // At its cap of 5, a decrease of 2 still goes through, leaving 3.
            var message = character.ModifyQualityPossessed(nightmares, -2);

            Assert.Equal(3, character.GetEffectiveQualityLevel(nightmares));
            Assert.Equal("You've lost 2 x Nightmares (new total 3).", message.Message);
        }
    }
}
