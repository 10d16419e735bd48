/*
 * String helpers for building HTML fragments, checking an email address with a regular expression,
 * defaulting blank text, substituting brace-delimited tokens and adding a plural "s". Each is a
 * standalone extension method with no shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PrideRel.Core.ExtensionMethods
{
    public static class StringExtensions
	{
        /// <summary>
        /// Only the "\r\n" pair is replaced, so a lone "\n" or "\r" passes through unchanged.
        /// </summary>
        public static string LineBreaksAsHtml(this string theString)
        {
            return theString.Replace("\r\n", "<br />");
        }

        /// <summary>
        /// Items are wrapped in li tags without HTML encoding, and an empty sequence yields
        /// "&lt;ul&gt;&lt;/ul&gt;".
        /// </summary>
        public static string AsHtmlList(this IEnumerable<string> strings)
        {
            return "<ul>" + 
                string.Join(string.Empty, strings.Select(x => "<li>" + x + "</li>").ToArray()) +
                "</ul>";
        }

        public static Boolean IsValidEmail(this string s)
        {
            // from http://www.regular-expressions.info/email.html
            var theRegex = new Regex(@"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");

            return theRegex.IsMatch(s);
        }

        /// <summary>
        /// Blankness is tested on a trimmed copy, but non-blank input is returned untrimmed. For
        /// example, "  a " stays "  a ", while null or "   " returns replacement.ToString().
        /// </summary>
        public static string Coalesce(this string s, Object replacement)
        {
            var str = (s ?? "").Trim();
            return String.IsNullOrEmpty(str) ? replacement.ToString() : s;
        }

        /// <summary>
        /// Each key k replaces every "{k}" in turn, in dictionary order. With {"name":"Ann"}, "Hi
        /// {name}" becomes "Hi Ann".
        /// </summary>
        public static string ReplaceTokens(this string s, Dictionary<string, string> replacements)
        {
            if (replacements == null)
            {
                return s;
            }

            return replacements.Aggregate(s, (current, replacement) => current.Replace(String.Format("{{{0}}}", replacement.Key), replacement.Value));
        }

        /// <summary>
        /// Any count other than one, including 0 and negatives, appends "s". For example, "day"
        /// with 0 gives "days".
        /// </summary>
        public static string PluralizeIfCountNotOne(this string str, int count)
        {            
            if (count == 1)
                return str;

            return str + "s";
        }
    }
}
