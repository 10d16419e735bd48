/*
 * Runs a console walk-through of the core library with two characters, Ann and Bob. Main builds
 * four qualities and the two characters, then, in order: applies plain, exact and advanced effects
 * to Ann; tests a requirement list against her; resolves a Watchful challenge and its reward;
 * enacts a two-sided act from Ann on Bob; and executes a living story. The steps share Ann's
 * possessions, so later steps read levels that earlier ones set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Arbiters;
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;
using PrideRel.Core.Strategies;

namespace PrideRel.Core.Example
{
    /// <summary>
    /// Plays the caller's part: makes qualities and characters, then runs each kind of change.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            // Watchful is a BasicAbility that uses pyramid numbers, the one combination for which
            // Quality.UsesDifficultyRewardScheme returns true.
            var watchful = new Quality { Id = 1, Name = "Watchful", Category = Category.BasicAbility, UsePyramidNumbers = true, AllowedOn = QualityAllowedOn.Character };
            // Nightmares is capped at 7 and gives two level descriptions in the level|text form
            // that QualityDescriptionHelper reads.
            var nightmares = new Quality { Id = 2, Name = "Nightmares", Category = Category.Menace, Cap = 7, LevelDescriptionText = "1|Troubled~5|Haunted", AllowedOn = QualityAllowedOn.Character };
            var jade = new Quality { Id = 3, Name = "Jade Fragment", Nature = Nature.Thing, Category = Category.Goods, AllowedOn = QualityAllowedOn.Character };
            // Only Affection is RelationshipCapable, so it is the one quality the act below can
            // record as a relationship with Bob.
            var affection = new Quality { Id = 4, Name = "Affection", RelationshipCapable = true, AllowedOn = QualityAllowedOn.Character };
            var ann = new Character { Name = "Ann", Gender = Gender.Lady };
            var bob = new Character { Name = "Bob", Gender = Gender.Gentleman };

            Console.WriteLine("-- Effects on Ann");
            Print(ann.EnactQEffect(new EventQEffect { AssociatedQuality = watchful, Level = 10 }));
            Print(ann.EnactQEffect(new EventQEffect { AssociatedQuality = nightmares, SetToExactly = 2 }));
            // Changes Nightmares by an advanced expression instead of by a plain Level.
            Print(ann.EnactQEffect(new EventQEffect { AssociatedQuality = nightmares, ChangeByAdvanced = "[q:1]" }));

            Console.WriteLine("-- Requirements tested against Ann");
            var requirements = new List<EventQRequirement>();
            // A null bound is not checked, so Ann needs Watchful of at least 2 and Nightmares of
            // at most 4.
            requirements.RequireQuality(watchful, 2, null);
            requirements.RequireQuality(nightmares, null, 4);
            var test = requirements.Test(ann);
            Console.WriteLine(test.IsSuccess ? "Open" : string.Join(" ", test.Content));

            Console.WriteLine("-- A Watchful challenge at difficulty 5");
            var arbiter = new ChallengeArbiter();
            Console.WriteLine("Target number: " + arbiter.GetTargetNumberForDifficultyAndQuality(watchful, ann, 5));
            bool success = arbiter.ChallengeIsSuccessful(watchful, ann, 5);
            int level = ann.GetEffectiveQualityLevel(watchful);
            var challenge = new CoreResultInfo(success);
            // The cast gives both branches of the conditional a common type.
            challenge.AddMessage(success ? (ICoreMessage)new DifficultyRollSuccessMessage(watchful, level, 5, ann) : new DifficultyRollFailureMessage(watchful, level, 5, ann));
            // Single throws unless Ann holds exactly one Watchful entry, so this relies on the
            // Watchful effect at the start of Main having added it.
            var possession = ann.QualitiesPossessedList.Single(x => x.AssociatedQuality == watchful);
            // The reward strategy adds its messages to the same challenge result that Print shows
            // next.
            new DifficultyRewardStrategy().ApplyAppropriateReward(ann, possession, 5, success, challenge);
            Print(challenge);

            Console.WriteLine("-- Ann's act on Bob");
            // Bob must hold Jade before the mirrored take; the matching test shows that a take of
            // 3 from a holding of 2 leaves Ann with 2 and Bob with 0.
            bob.EnactQEffect(new EventQEffect { AssociatedQuality = jade, Level = 2 });
            var act = new List<ActQEffectOnVictor>
            {
                new ActQEffectOnVictor { AssociatedQuality = jade, Level = 3, Mirroring = true },
                new ActQEffectOnVictor { AssociatedQuality = affection, Level = 2 }
            };
            var acted = act.EnactBilateralQEffects(ann, bob);
            Print(acted);
            // Secondary messages carry Bob's side of the act, which the Print above leaves out.
            Console.WriteLine("Bob: " + string.Join(" ", acted.SecondaryMessages.Select(x => x.ToString())));

            Console.WriteLine("-- A living story for Ann");
            var story = new LivingStory { Name = "A Letter", LinkedLivingStory = new LivingStory { Name = "The Reply", AfterHours = 12 } };
            story.AddQualityRequired(watchful, 1, null);
            story.AddQualityAffected(nightmares, -1);
            var executed = new CharacterLivingStory { Character = ann, LivingStory = story }.Execute();
            Console.WriteLine(executed.Message);
            Console.WriteLine(executed.Content.LivingStory.Name + " is due at " + executed.Content.DateTimeToExecute);
        }

        private static void Print(ICoreMessage message)
        {
            // A quality change can answer with null, which prints as (no change).
            Console.WriteLine(message == null ? "(no change)" : message.ToString());
        }

        private static void Print(CoreResultInfo result)
        {
            Console.WriteLine((result.Success ? "Success: " : "Failure: ") + result.GetMessagesAsString());
        }
    }
}
