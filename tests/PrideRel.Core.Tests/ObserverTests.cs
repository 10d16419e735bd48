/*
 * Checks that a character tells each registered observer about every actual change of a quality's
 * level, and not when an effect leaves the level unchanged. The test observer records one line per
 * change, made of the character name, quality name and new level.
 */
using System.Collections.Generic;
using PrideRel.Core.Interfaces.Observer;
using PrideRel.Core.QAssoc;
using Xunit;

namespace PrideRel.Core.Tests
{
    public class ObserverTests
    {
        private class Observer : ICharacterObserver
        {
            public readonly List<string> Heard = new List<string>();

            /// <summary>
            /// Left empty because this test follows only level changes.
            /// </summary>
            public void ActionTaken(Character character, int numActions)
            {
            }

            public void QualityLevelChange(Character character, CharacterQPossession characterQPossession, int level)
            {
                Heard.Add(character.Name + " " + characterQPossession.AssociatedQuality.Name + " " + level);
            }
        }

        [Fact]
        public void ObserversHearEveryChangeOfLevel()
        {
            var scars = new Quality { Name = "Scars", Cap = 2 };
            var character = new Character { Name = "Ann" };
            var observer = new Observer();
            character.RegisterObserver(observer);

            // Cap 2 shapes the expected lines. The first effect raises the level to 2 and is
            // heard. The second is blocked by the cap, so it is not heard. The modify of -1 drops
            // the level to 1 and is heard. Level 0 changes nothing, so it is not heard.
            character.EnactQEffect(new EventQEffect { AssociatedQuality = scars, Level = 2 });
            character.EnactQEffect(new EventQEffect { AssociatedQuality = scars, Level = 1 });
            character.ModifyQualityPossessed(scars, -1);
            character.EnactQEffect(new EventQEffect { AssociatedQuality = scars, Level = 0 });

            Assert.Equal(new[] { "Ann Scars 2", "Ann Scars 1" }, observer.Heard);
        }
    }
}
