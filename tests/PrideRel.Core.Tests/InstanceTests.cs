/*
 * Tests Instance, StoryletCard and AccessCode. For Instance it covers turn counting, ending, and
 * owner-based edit and view rights. It checks that SettingId, SettingName and World come from the
 * Setting given to the constructor. It also covers the quality-possessor methods on an Instance.
 * For StoryletCard it covers which events a card may be made from, and for AccessCode how
 * remaining uses are counted.
 */
using System;
using PrideRel.Core.QAssoc;
using Xunit;

namespace PrideRel.Core.Tests
{
    public class InstanceTests
    {
        [Fact]
        public void InstanceTurnsEndsAndBelongsToItsOwner()
        {
            var world = new World();
            var setting = new Setting { Id = 4, Name = "Docks", World = world, OwnerName = "ann" };
            var instance = new Instance(setting) { OwnerName = "ann", OnTurn = 3 };

            // Starting from turn 3, one turn plus two turns gives 6.
            instance.AdvanceTurn();
            instance.AdvanceTurns(2);
            Assert.Equal(6, instance.OnTurn);
            Assert.True(instance.Open);
            instance.End();
            Assert.False(instance.Open);
            // Edit and view rights go to the exact owner name only; the same name with different
            // letter case is refused.
            Assert.True(instance.CanEdit("ann") && instance.CanView("ann") && setting.CanEdit("ann") && setting.CanView("ann"));
            Assert.False(instance.CanView("Ann") || setting.CanEdit("bob"));
            Assert.Same(world, instance.World);
            Assert.Equal(4, instance.SettingId);
            Assert.Equal("Docks", instance.SettingName);
        }

        [Fact]
        public void InstanceAnswersForItsQualitiesByQualityNameAndId()
        {
            var bells = new Quality { Id = 9, Name = "Bells", AllowedOn = Enums.QualityAllowedOn.Instance };
            var instance = new Instance(new Setting());
            var other = new Instance(new Setting());

            // Bells is allowed on instances and is not a pyramid quality, so Level 3 gives level
            // 3. It can then be looked up by id or by name, and an unknown name gives 0.
            instance.EnactQEffect(new EventQEffect { AssociatedQuality = bells, Level = 3 });

            Assert.Equal(3, instance.GetEffectiveQualityLevel(9));
            Assert.Equal(3, instance.GetEffectiveQualityLevel("Bells"));
            Assert.Equal(0, instance.GetEffectiveQualityLevel("Whistles"));
            Assert.True(instance.HasQualityAtLevelOrHigher(bells, 3) && instance.HasQualityAtLevelOrLower(bells, 3) && instance.HasQualityAtExactLevel(bells, 3));
            // Two instances compare as identical only once both hold Bells at the same level.
            Assert.False(instance.QualitiesIdenticalWith(other));
            other.AcquireQuality(bells, 3);
            Assert.True(instance.QualitiesIdenticalWith(other));
            Assert.True(instance.RemoveQualityPossessed(bells));
            Assert.False(instance.HasQualityAtAll(bells));
        }

        [Fact]
        public void StoryletCardIsMadeOnlyFromARootEvent()
        {
            var character = new Character();
            var root = new Event { Name = "A Stranger", Teaser = "Who?", Urgency = Enums.Urgency.High };

            // An event with no parent branch counts as a root, and its name, teaser and urgency
            // are copied onto the card.
            var card = new StoryletCard(root, character);

            Assert.Equal("A Stranger", card.Name);
            Assert.Equal("Who?", card.Teaser);
            Assert.Equal(Enums.Urgency.High, card.Urgency);
            Assert.True(card.RecentlyAcquired);
            // An event inside a branch is refused with ArgumentException; a null event or a null
            // character throws plain Exception.
            Assert.Throws<ArgumentException>(() => new StoryletCard(new Event { ParentBranch = new Branch() }, character));
            Assert.Throws<Exception>(() => new StoryletCard(null, character));
            Assert.Throws<Exception>(() => new StoryletCard(root, null));
        }

        [Fact]
        public void AccessCodeCountsTheUsesLeft()
        {
            var code = new AccessCode();
            // Remaining is null while Uses is unset.
            Assert.Null(code.Remaining);

            code.Uses = 3;
            code.AccessCodeUses.Add(new AccessCodeUse());
            Assert.Equal(2, code.Remaining);
            code.AccessCodeUses.Add(new AccessCodeUse());
            code.AccessCodeUses.Add(new AccessCodeUse());
            code.AccessCodeUses.Add(new AccessCodeUse());
            // Remaining is Uses minus recorded uses and is not clamped: 3 minus 4 gives -1.
            Assert.Equal(-1, code.Remaining);
        }
    }
}
