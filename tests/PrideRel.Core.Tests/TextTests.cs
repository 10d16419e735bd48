/*
 * Pins down the text and enum helpers, the Unix time conversions, tag grouping and small integer
 * helpers. Each assertion fixes one input against one output, so a failure points at the exact
 * helper whose behaviour changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Enums;
using PrideRel.Core.ExtensionMethods;
using PrideRel.Core.ExtensionMethods.DateTimeExtensions;
using PrideRel.Core.ExtensionMethods.EnumExtensionMethods;
using PrideRel.Core.ExtensionMethods.IEnumerableExtension;
using PrideRel.Core.Utility;
using Xunit;

namespace PrideRel.Core.Tests
{
    public class TextTests
    {
        [Fact]
        public void GenderWordsFallBackToAVisibleError()
        {
            Assert.Equal("lady", DescriptiveText.GenderDescription(Gender.Lady));
            Assert.Equal("man", DescriptiveText.GenderDescriptionSimple(Gender.Gentleman));
            Assert.Equal("they", DescriptiveText.OppositeGenderPronoun(Gender.Indistinct));
            Assert.Equal("him", DescriptiveText.OppositeGenderObjectPronoun(Gender.Lady));
            Assert.Equal("her", DescriptiveText.OppositeGenderPossessive(Gender.Gentleman));
            Assert.Equal("Madam", DescriptiveText.GenderTitle(Gender.Lady));
            // A null gender gives a readable error phrase instead of throwing.
            Assert.Equal("of some especially unspecified gender. Something is wrong here.", DescriptiveText.ObjectPronoun(null));
        }

        [Fact]
        public void StringExtensionsFormatHtmlTokensAndPlurals()
        {
            // Only the carriage-return and newline pair becomes a break tag; the lone newline is
            // left as it is.
            Assert.Equal("a<br />b\nc", "a\r\nb\nc".LineBreaksAsHtml());
            Assert.Equal("<ul><li>a</li><li>b</li></ul>", new[] { "a", "b" }.AsHtmlList());
            Assert.True("ann@example.com".IsValidEmail());
            Assert.False("ann@example".IsValidEmail());
            // A blank string counts as empty and takes the fallback, while text with padding comes
            // back untouched.
            Assert.Equal("none", "  ".Coalesce("none"));
            Assert.Equal(" x ", " x ".Coalesce("none"));
            Assert.Equal("Hi Ann", "Hi {name}".ReplaceTokens(new Dictionary<string, string> { { "name", "Ann" } }));
            // With no token dictionary the template is returned unchanged.
            Assert.Equal("Hi {name}", "Hi {name}".ReplaceTokens(null));
            // A count of 0 is treated as plural, like any count other than 1.
            Assert.Equal("cards", "card".PluralizeIfCountNotOne(0));
            Assert.Equal("card", "card".PluralizeIfCountNotOne(1));

            Assert.Equal("bold", "<b>bold</b>".WithoutHtml());
            // The limit of 10 includes the three dots, so 7 characters are kept; text within the
            // limit comes back whole.
            Assert.Equal("abcdefg...", "abcdefghijklm".SafeTeaserSubstring(0, 10));
            Assert.Equal("abc", "abc".SafeTeaserSubstring(0, 10));
            Assert.Equal("it\\'s a\\\\b", "it's a\\b".JsEscape());
            // A space goes before each capital here, the first one included, so the result starts
            // with a space.
            Assert.Equal(" Gold Coin", "GoldCoin".SplitFromPascalCase());
            Assert.Equal("O''Neil", "O'Neil".SqlEscape());
            // "inkling" starts with a vowel and takes "an"; "Rat" takes "a" even with its capital.
            Assert.Equal("an", "inkling".CorrectIndefiniteArticleFor());
            Assert.Equal("a", "Rat".CorrectIndefiniteArticleFor());
        }

        [Fact]
        public void EnumExtensionsNameAndSortCategoriesGenresAndNetworks()
        {
            // The display name for Story depends on the world's site.
            Assert.Equal("Performance", Category.Story.DisplayName(new World { SpecificSite = SpecificSite.BlackCrown }));
            Assert.Equal("Story", Category.Story.DisplayName(new World { SpecificSite = SpecificSite.FallenLondon }));
            Assert.Equal("Menace", Category.Menace.AsString());
            Assert.Equal("Curiosities", Category.Curiosity.DisplayNameSunless());
            Assert.True(Category.Menace.IsForStatus());
            Assert.True(Category.Goods.IsForThing());
            Assert.False(Category.Hat.IsForThing() || Category.Hat.IsForStatus());
            Assert.True(Category.Affiliation.IsNamable());
            Assert.False(Category.Quest.ShouldDisplayLevel());
            Assert.Equal("Science Fiction", Genre.SF.DisplayText());
            Assert.Equal("Drama", Genre.Drama.DisplayText());
            // None counts as a messaging option but All does not, although All is an echoing
            // option.
            Assert.True(ViaNetwork.None.IsMessagingOption());
            Assert.False(ViaNetwork.All.IsMessagingOption());
            Assert.True(ViaNetwork.All.IsEchoingOption());
        }

        [Fact]
        public void DatesTagsAndCountsHelpers()
        {
            // 86400 seconds is one day after the Unix epoch, and the value is checked in both
            // directions.
            Assert.Equal(86400, new DateTime(1970, 1, 2).AsUnixTimeStamp());
            Assert.Equal(new DateTime(1970, 1, 2), 86400d.ParseUnixTimeStamp());

            var codes = new[] { new AccessCode { Name = "b", Tag = " red" }, new AccessCode { Name = "c" }, new AccessCode { Name = "a", Tag = "Red" } };
            var groups = codes.GroupByTag();
            // Tags are trimmed and upper-cased before grouping, so " red" and "Red" share one key.
            // Untagged codes fall under an empty key, and keys and the names within a group come
            // out sorted.
            Assert.Equal(new[] { "", "RED" }, groups.Keys);
            Assert.Equal(new[] { "a", "b" }, groups["RED"].Select(x => x.Name));

            var seen = new List<int>();
            // Times passes each index from 0 to n - 1 to the action.
            3.Times(seen.Add);
            Assert.Equal(new[] { 0, 1, 2 }, seen);
            // The lower bound is inclusive, so 3 counts as between 3 and 5, while 6 does not.
            Assert.True(3.Between(3, 5));
            Assert.False(6.Between(3, 5));
        }
    }
}
