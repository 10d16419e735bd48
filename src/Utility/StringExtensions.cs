using System;
using System.Text.RegularExpressions;

namespace PrideRel.Core.Utility
{
    public static class StringExtensions
    {
        public static string WithoutHtml(this string s)
        {
            if (s == null)
                return string.Empty;
            var strip = new Regex("</?[^>]+>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            return strip.Replace(s, string.Empty);
        }

        public static string SafeTeaserSubstring(this string s, int start, int end)
        {
            if (s == null)
                return string.Empty;
            if (s.Length <= end)
                return s;
            // Cuts to end-3 characters, or to the string's end if that comes first, so the "..."
            // suffix keeps the result at end characters when start is 0, e.g. end 10 gives 7 chars
            // plus "...".
            s = s.Substring(start, Math.Min(end-3, s.Length-start)) + "...";
            return s;
        }

        public static string CorrectIndefiniteArticleFor(this string s)
        {
            // Checks vowel starts in either case, so "Apple" gets "an"; a null string throws.
            string lower = s.ToLowerInvariant();
            if(lower.StartsWith("a") || lower.StartsWith("e") || lower.StartsWith("i") || lower.StartsWith("o") || lower.StartsWith("u"))
                return "an";
            return "a";
        }

        public static string JsEscape(this string s)
        {
            if(s == null)
            {
                return string.Empty;
            }

            // Backslashes are doubled first, otherwise the backslash added before each quote would
            // be doubled too.
            return s.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        public static string SplitFromPascalCase(this string s)
        {
            var strip = new Regex("([A-Z])");
            // Each capital gets a space before it, including the first: "GoldCoin" becomes " Gold
            // Coin".
            return strip.Replace(s, " $1");
        }

        public static string SqlEscape(this string s)
        {
            return s.Replace("'", "''");
        }
    }
}
