/*
 * xUnit tests of two-sided acts between characters and of relationship effects. They run
 * ActQEffectOnVictor lists through EnactBilateralQEffects, call MirrorQualityEffect directly, and
 * call Character.EnactRelationshipQEffect, then check levels, messages and the Success flag. xUnit
 * builds a new instance for each test, so the shared qualities and characters in the fields start
 * fresh, and the Cap set on affection in one test does not reach the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;
using Xunit;

namespace PrideRel.Core.Tests
{
    public class ActTests
    {
        private readonly Quality jade = new Quality { Name = "Jade" };
        private readonly Quality scars = new Quality { Name = "Scars" };
        /// <summary>
        /// Only Affection is RelationshipCapable; Jade is used at the end to show that a quality
        /// that is not relationship-capable throws.
        /// </summary>
        private readonly Quality affection = new Quality { Name = "Affection", RelationshipCapable = true };
        private readonly Character ann = new Character { Name = "Ann" };
        private readonly Character bob = new Character { Name = "Bob" };
        private readonly Character cat = new Character { Name = "Cat" };

        private int Relationship(Character subject, Character theObject)
        {
            // Single throws when the subject holds no Affection; SingleOrDefault gives 0 when
            // there is no relationship with that object, so 0 means either absent or zeroed.
            return subject.QualitiesPossessedList.Single(x => x.AssociatedQuality == affection).Relationships.Where(x => x.Object == theObject).Select(x => x.Level).SingleOrDefault();
        }

        [Fact]
        public void ActAppliesPlainMirroredAndRelationshipEffects()
        {
            // Bob holds 2 Jade, fewer than the 3 the mirrored effect asks for.
            bob.EnactQEffect(new EventQEffect { AssociatedQuality = jade, Level = 2 });
            var act = new List<ActQEffectOnVictor>
            {
                new ActQEffectOnVictor { AssociatedQuality = scars, Level = 1 },
                new ActQEffectOnVictor { AssociatedQuality = jade, Level = 3, Mirroring = true },
                new ActQEffectOnVictor { AssociatedQuality = affection, Level = 2 }
            };

            // Three effects: a plain gain of Scars, a mirrored take of Jade, and a relationship
            // with Bob through Affection.
            var result = act.EnactBilateralQEffects(ann, bob);

            Assert.True(result.Success);
            Assert.Equal("You now have 1 x Scars  You now have 2 x Jade  Affection Bob (2)", result.GetMessagesAsString());
            // Bob's loss appears only as a secondary message; the take moved the 2 he had, not 3.
            Assert.Equal("You've lost 2 x Jade (new total 0).", result.SecondaryMessages.Single().Message);
            Assert.Equal(2, ann.GetEffectiveQualityLevel(jade));
            Assert.Equal(0, bob.GetEffectiveQualityLevel(jade));
            Assert.Equal(2, Relationship(ann, bob));
        }

        [Fact]
        public void MirroringTakesOnlyWhatTheOtherSideHoldsAndRangesCanStopAnAct()
        {
            // Reused below once Bob holds Jade, and last with a range added.
            var take = new ActQEffectOnVictor { AssociatedQuality = jade, Level = 3, Mirroring = true };
            var result = new List<ActQEffectOnVictor> { take }.EnactBilateralQEffects(ann, bob);
            // Bob holds nothing, so the take fails with no messages at all.
            Assert.False(result.Success);
            Assert.Empty(result.Messages);

            bob.EnactQEffect(new EventQEffect { AssociatedQuality = jade, Level = 5 });
            // A mirrored SetToExactly of 1 leaves Ann at 0.
            new List<ActQEffectOnVictor> { new ActQEffectOnVictor { AssociatedQuality = jade, SetToExactly = 1, Mirroring = true } }.EnactBilateralQEffects(ann, bob);
            Assert.Equal(0, ann.GetEffectiveQualityLevel(jade));

            // Bob now has 5, so the full 3 moves: Ann goes from 0 to 3 and Bob from 5 to 2.
            new List<ActQEffectOnVictor> { take }.EnactBilateralQEffects(ann, bob);
            Assert.Equal(3, ann.GetEffectiveQualityLevel(jade));
            Assert.Equal(2, bob.GetEffectiveQualityLevel(jade));

            // Ann is at 3, over the new bound of 2, so the range check on her stops the act and
            // reports why.
            take.OnlyIfNoMoreThan = 2;
            result = new List<ActQEffectOnVictor> { take }.EnactBilateralQEffects(ann, bob);
            Assert.False(result.Success);
            Assert.Equal("Jade did not change: it changes only at 2 or less, and is 3.", result.Messages.Single().Message);

            // On a pyramid-number quality, Bob at 2 facing a mirrored take of 5 is left at 1, as
            // asserted.
            var rank = new Quality { Name = "Rank", UsePyramidNumbers = true };
            bob.EnactQEffect(new EventQEffect { AssociatedQuality = rank, SetToExactly = 2 });
            new List<ActQEffectOnVictor> { new ActQEffectOnVictor { AssociatedQuality = rank, Level = 5, Mirroring = true } }.EnactBilateralQEffects(ann, bob);
            Assert.Equal(1, bob.GetEffectiveQualityLevel(rank));
        }

        [Fact]
        public void MirrorQualityEffectWithMirroringOffChangesThePrimaryAlone()
        {
            var result = new CoreResultInfo(false);
            // With Mirroring off, both calls change Ann alone: 0 + 3 - 1 = 2, and the result turns
            // to success.
            new ActQEffectOnVictor { AssociatedQuality = scars, Level = 3 }.MirrorQualityEffect(ann, bob, ref result);
            new ActQEffectOnVictor { AssociatedQuality = scars, Level = -1 }.MirrorQualityEffect(ann, bob, ref result);

            Assert.True(result.Success);
            Assert.Equal(2, ann.GetEffectiveQualityLevel(scars));
            // No secondary message means Bob was left alone.
            Assert.Empty(result.SecondaryMessages);
        }

        [Fact]
        public void RelationshipsAreAddedRaisedZeroedAndRemoved()
        {
            // While Ann holds nothing, a negative change with no object, a set to 0 with Bob, and
            // a negative change with Bob all return null and add no possession.
            Assert.Null(ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, Level = -1 }, null));
            Assert.Null(ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, SetToExactly = 0 }, bob));
            Assert.Null(ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, Level = -1 }, bob));
            Assert.Empty(ann.QualitiesPossessedList);

            // The first positive change creates the possession and the relationship with Bob.
            var message = ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, Level = 2 }, bob);
            Assert.Equal("Affection Bob (2)", message.Message);
            ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, Level = 3 }, bob);
            ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, Level = 1 }, cat);
            // Bob is at 2 + 3 = 5 and Cat at 1; the quality's level equals the highest
            // relationship, 5, not the sum, 6.
            Assert.Equal(5, Relationship(ann, bob));
            Assert.Equal(5, ann.GetEffectiveQualityLevel(affection));
            // A negative change toward Dan, with whom Ann has no relationship, adds no entry.
            ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, Level = -2 }, new Character { Name = "Dan" });
            Assert.Equal(2, ann.QualitiesPossessedList.Single().Relationships.Count);

            // Zeroing Bob drops the quality's level to Cat's 1.
            ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, SetToExactly = 0 }, bob);
            Assert.Equal(0, Relationship(ann, bob));
            Assert.Equal(1, ann.GetEffectiveQualityLevel(affection));
            // With Cat lowered to 0 as well, no relationships remain and the level is 0.
            ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, Level = -1 }, cat);
            Assert.Empty(ann.QualitiesPossessedList.Single().Relationships);
            Assert.Equal(0, ann.GetEffectiveQualityLevel(affection));

            // With Cap 2 and Bob at 2, raising Cat by 1 is refused with a QualityCapMessage.
            affection.Cap = 2;
            ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, Level = 2 }, bob);
            Assert.IsType<QualityCapMessage>(ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, Level = 1 }, cat));
            // A negative change with no object brings Bob's relationship and the quality level to
            // 0.
            ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, Level = -5 }, null);
            Assert.Equal(0, Relationship(ann, bob));
            Assert.Equal(0, ann.GetEffectiveQualityLevel(affection));

            // Assert.Throws checks for the exact Exception type. A positive change with no object,
            // a change toward Ann herself, and a change on Jade, which is not RelationshipCapable,
            // each throw.
            Assert.Throws<Exception>(() => ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, Level = 1 }, null));
            Assert.Throws<Exception>(() => ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = affection, Level = 1 }, ann));
            Assert.Throws<Exception>(() => ann.EnactRelationshipQEffect(new ActQEffectOnVictor { AssociatedQuality = jade, Level = 1 }, bob));
        }
    }
}
