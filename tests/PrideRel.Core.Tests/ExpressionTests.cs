/*
 * Tests the expression language used by quality effects. In it, [q:…] tokens stand for a
 * possessor's quality levels and [d:…] tokens for dice rolls. The dice are pinned so a [d:6] token
 * yields a known number. A small list-backed IQualityRepository lets name tokens and id tokens be
 * rewritten both ways. The tests also cover how Evaluate rounds, and which inputs make the Try and
 * Test helpers return null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Arbiters;
using PrideRel.Core.DataInterfaces;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssocExtensions;
using Xunit;

namespace PrideRel.Core.Tests
{
    [Collection("Dice and clock")]
    public class ExpressionTests : IDisposable
    {
        private readonly Quality watchful = new Quality { Id = 7, Name = "Watchful" };
        private readonly Character character = new Character();

        public ExpressionTests()
        {
            // Watchful is not a pyramid quality here, so Level 3 gives level 3, and [q:7] and
            // [q:Watchful] resolve to 3.
            character.EnactQEffect(new EventQEffect { AssociatedQuality = watchful, Level = 3 });
        }

        public void Dispose()
        {
            Dice.Instance.ClearDiceResult();
        }

        /// <summary>
        /// The caller's repository, over a list.
        /// </summary>
        private class QualityRepository : IQualityRepository
        {
            private readonly IList<Quality> qualities;

            public QualityRepository(params Quality[] qualities)
            {
                this.qualities = qualities;
            }

            public Quality Get(int id) { return qualities.SingleOrDefault(x => x.Id == id); }
            public Quality GetByName(string name) { return qualities.SingleOrDefault(x => x.Name == name); }
            public IList<Quality> GetAllQualityContentEagerly() { return qualities; }
            public IEnumerable<Quality> GetSlotQualities(World world) { return qualities; }
        }

        [Fact]
        public void ExpressionWorksOutQualityLevelsAndDice()
        {
            Dice.Instance.SetDiceResult(4);

            // With the dice pinned at 4: 3 * 2 + 4 + 0 = 10. The unknown id 99 counts as 0.
            Assert.Equal(10, character.TryGetExpressionResultForQualityPossessor("[q:7] * 2 + [d:6] + [q:99]"));
            // Unknown quality names and non-numeric dice tokens are replaced by 0.
            Assert.Equal("3 * 2 + 0", "[q:Watchful] * 2 + [q:Nobody]".ReplaceQAssocExpressionNamesForValues(character));
            Assert.Equal("4 + 0", "[d:6] + [d:x]".ReplaceQAssocExpressionRandomNumbers());
        }

        [Fact]
        public void EvaluateRoundsAndRefusesWhatItCannotWorkOut()
        {
            Assert.Equal(14, QAssocExpressionParser.Evaluate("2 + 3 * 4"));
            // Division results are rounded with halves going to the even neighbour: 2.5 gives 2
            // and 3.5 gives 4.
            Assert.Equal(2, QAssocExpressionParser.Evaluate("5 / 2"));
            Assert.Equal(4, QAssocExpressionParser.Evaluate("7 / 2"));
            // Evaluate lets a division by zero throw, but the Try method turns that, an empty
            // string and an incomplete expression into null.
            Assert.Throws<DivideByZeroException>(() => QAssocExpressionParser.Evaluate("1 / 0"));

            Assert.Null(character.TryGetExpressionResultForQualityPossessor("[q:7] / 0"));
            Assert.Null(character.TryGetExpressionResultForQualityPossessor(""));
            Assert.Null(character.TryGetExpressionResultForQualityPossessor("[q:7] +"));
            // TestExpression hands back the input unchanged when it can be worked out, and null
            // otherwise.
            Assert.Equal("[q:7] + 1", "[q:7] + 1".TestExpression(character));
            Assert.Null("[q:7] +".TestExpression(character));
        }

        [Fact]
        public void NameTokensAndIdTokensAreRewrittenThroughTheRepository()
        {
            var repository = new QualityRepository(watchful);

            Assert.Equal("[q:7] + 1", "[q:Watchful] + 1".ReplaceQAssocExpressionNamesForIds(repository));
            Assert.Equal("[q:Watchful] + 1", "[q:7] + 1".ReplaceQAssocExpressionIdsForNames(repository));
            Assert.Null("".ReplaceQAssocExpressionNamesForIds(repository));
            // xUnit's Assert.Throws matches the exact type, so these failures must throw Exception
            // itself, not a subclass. Errors include an unknown name, an unknown id, and a name
            // token passed where an id is expected.
            Assert.Throws<Exception>(() => "[q:Nobody]".ReplaceQAssocExpressionNamesForIds(repository));
            Assert.Throws<Exception>(() => "[q:8]".ReplaceQAssocExpressionIdsForNames(repository));
            Assert.Throws<Exception>(() => "[q:Watchful]".ReplaceQAssocExpressionIdsForNames(repository));
        }
    }
}
