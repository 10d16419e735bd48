/*
 * Tests level descriptions stored as text, where entries are separated by ~ and each entry is a
 * starting level and a text joined by |. The helpers read the entry that applies to a level, add
 * an entry, and remove one. A Quality uses the same format for its level texts, change texts and
 * level images.
 */
using System.Linq;
using PrideRel.Core.ExtensionMethods;
using Xunit;

namespace PrideRel.Core.Tests
{
    public class QualityDescriptionTests
    {
        [Fact]
        public void LevelTextsAreReadAddedAndRemoved()
        {
            // Level 7 falls under the entry starting at 5, giving "B". The malformed entries "bad"
            // and "x|C" are skipped.
            Assert.Equal("B", QualityDescriptionHelper.GetQualityDescription<QualityLevelDescription>("0|A~5|B~bad~x|C", 7).Description);
            // Level -1 is below every starting level, so nothing applies; null text gives an empty
            // list.
            Assert.Null(QualityDescriptionHelper.GetQualityDescription<QualityLevelDescription>("0|A~5|B", -1));
            Assert.Empty(QualityDescriptionHelper.GetLevelDescriptions<QualityLevelDescription>(null));

            var added = QualityDescriptionHelper.AddLevelDescription("0|A~5|B", new QualityLevelDescription { DescriptionStartsAt = 9, Description = "C" });
            Assert.Equal("0|A~5|B~9|C", added);
            // Removal needs both the starting level and the text to match: 5 with "B" removes it,
            // while 5 with "A" leaves the text unchanged.
            Assert.Equal("0|A~9|C", QualityDescriptionHelper.RemoveLevelDescriptionFromLevelDescriptions(added, new QualityLevelDescription { DescriptionStartsAt = 5, Description = "B" }));
            Assert.Equal(added, QualityDescriptionHelper.RemoveLevelDescriptionFromLevelDescriptions(added, new QualityLevelDescription { DescriptionStartsAt = 5, Description = "A" }));
        }

        [Fact]
        public void QualityDescribesAndPicturesEachLevel()
        {
            var quality = new Quality { Image = "candle", LevelDescriptionText = "1|Troubled~5|Haunted", ChangeDescriptionText = "5|The dreams are worse.", LevelImageText = "5|skull" };

            // Level 6 uses the entry starting at 5 and is prefixed with the number; level 0 is
            // below every entry and gives just "0".
            Assert.Equal("6 - Haunted", quality.QualityLevelDescription(6));
            Assert.Equal("0", quality.QualityLevelDescription(0));
            // The change description gives the bare text, so level 2 reads "Troubled".
            Assert.Equal("Troubled", quality.QualityChangeDescription(2));
            Assert.Equal("0", quality.QualityChangeDescription(0));
            // Change texts match only their exact level: 5 has one, 4 gets null.
            Assert.Equal("The dreams are worse.", quality.GetDescriptionForChange(5));
            Assert.Null(quality.GetDescriptionForChange(4));
            // A level with no image entry falls back to the quality's own Image.
            Assert.Equal("skull", quality.GetImageForLevel(5));
            Assert.Equal("candle", quality.GetImageForLevel(4));
        }
    }
}
