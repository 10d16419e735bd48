/*
 * Evaluates arithmetic expressions that contain [q:...] quality tokens and [d:...] dice tokens for
 * one quality possessor. TryGetExpressionResultForQualityPossessor first swaps quality ids for the
 * possessor's effective levels, then swaps dice tokens for rolls, then evaluates the text through
 * a DataTable computed column and rounds to an int. The evaluation path swallows every failure and
 * returns null, and TestExpression relies on that null to reject an expression. The name/id
 * helpers rewrite tokens through a quality repository and throw on unknown or malformed tokens
 * instead.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.DataInterfaces;

namespace PrideRel.Core.QAssocExtensions
{
	public static class QAssocExpressionParser
	{
		/// <summary>
		/// Evaluate treats a computed result equal to this text as division by zero and throws.
		/// </summary>
		private const string INFINITY_RESULT = "Infinity";

		/// <summary>
		/// Evaluates as string expression.
		/// </summary>
		/// <returns>The evaluate.</returns>
		/// <param name="expression">Expression.</param>
		public static int Evaluate(string expression)
		{
			var table = new DataTable();
			// A column with an expression computes its value when read, and typing it as string
			// turns any numeric result into text; an invalid expression throws.
			table.Columns.Add("myExpression", "".GetType(), expression);
			var row = table.NewRow();
			table.Rows.Add(row);
			
			// Reading the cell is what runs the expression on the single empty row.
			string result = (string)row["myExpression"];
            if (result == INFINITY_RESULT) throw new DivideByZeroException();
            // decimal.Parse uses the current culture's number format.
            decimal parsed = decimal.Parse(result);
            // Math.Round defaults to banker's rounding, so 2.5 gives 2 and 3.5 gives 4.
            return (int)Math.Round(parsed);
		}

        /// <summary>
        /// Returns null when ChangeByAdvanced is empty or cannot be evaluated.
        /// </summary>
        public static int? GetAdvancedChangedBy(this IQEffect qEffect, IPossessesQualities possessesQualities)
        {
            return TryGetExpressionResultForQualityPossessor(possessesQualities, qEffect.ChangeByAdvanced);
        }

        public static int? GetAdvancedSetToExactly(this IQEffect qEffect, IPossessesQualities possessesQualities)
        {
            return TryGetExpressionResultForQualityPossessor(possessesQualities, qEffect.SetToExactlyAdvanced);
        }

		/// <summary>
		/// Ids must be replaced before evaluation, since brackets are not valid arithmetic; e.g.
		/// "[q:12]*2+[d:6]" with level 3 and a roll of 4 becomes "3*2+4", giving 10. A null result
		/// means an empty expression or any failure.
		/// </summary>
		public static int? TryGetExpressionResultForQualityPossessor(this IPossessesQualities possessesQualities, string expression)
		{
			if (string.IsNullOrEmpty(expression))
				return null;

			try
			{
				expression = ReplaceQAssocExpressionIdsForValues(expression, possessesQualities);
				expression = ReplaceQAssocExpressionRandomNumbers(expression);
								
				return Evaluate(expression);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Each [d:n] token becomes one roll for n; content that is not an integer becomes "0".
		/// </summary>
		public static string ReplaceQAssocExpressionRandomNumbers(this string textToReplaceTokensIn)
		{
            Regex regex = new Regex("\\[d:([^\\]]+)\\]");

            try
            {
                return regex.Replace(textToReplaceTokensIn, match =>
                    {
                        if (match.Groups.Count < 2) return "0";
                        string dValueString = match.Groups[1].Value.Trim();
                        int outD;
                        if (int.TryParse(dValueString, out outD))
                        {
                            return Arbiters.Dice.Instance.RollDice(outD).ToString();
                        }
                        return "0";
                    }
                );
            }
            catch (Exception)
            {
                return null;
            }
		}

        /// <summary>
        /// Same token pattern as the id variant, but the content is looked up as a quality name;
        /// any exception yields null.
        /// </summary>
        public static string ReplaceQAssocExpressionNamesForValues(this string textToReplaceTokensIn, IPossessesQualities possessesQualities)
        {
            Regex regex = new Regex("\\[q:([^\\]]+)\\]");

            try
            {
                return regex.Replace(textToReplaceTokensIn, match =>
                {
                    if (match.Groups.Count < 2) return "0";

                    string qualityNameString = match.Groups[1].Value.Trim();
                    return possessesQualities.GetEffectiveQualityLevel(qualityNameString).ToString();
                }
                );
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Content that is not an integer becomes "0"; lookup exceptions are not caught here and
        /// reach the caller.
        /// </summary>
        public static string ReplaceQAssocExpressionIdsForValues(this string textToReplaceTokensIn, IPossessesQualities possessesQualities)
        {
            Regex regex = new Regex("\\[q:([^\\]]+)\\]");

            return regex.Replace(textToReplaceTokensIn, match =>
            {
                if (match.Groups.Count < 2) return "0";
                string qualityIdValue = match.Groups[1].Value.Trim();
                int outId;

                if (!int.TryParse(qualityIdValue, out outId))
                {
                    return "0";
                }

                return possessesQualities.GetEffectiveQualityLevel(outId).ToString();
            }
                       );
        }

        /// <summary>
        /// Rewrites "[q:Name]" as "[q:Id]"; empty input returns null, and an unknown name throws.
        /// </summary>
        public static string ReplaceQAssocExpressionNamesForIds(this string textToReplaceTokensIn, IQualityRepository qualityRepository)
        {
            if (string.IsNullOrEmpty(textToReplaceTokensIn)) return null;

            Regex regex = new Regex("\\[q:([^\\]]+)\\]");

            return regex.Replace(textToReplaceTokensIn, match =>
                {
                    if (match.Groups.Count < 2) throw new Exception("malformed quality token in expression");
                    string qualityNameString = match.Groups[1].Value.Trim();
                    Quality quality = qualityRepository.GetByName(qualityNameString);

                    if (quality == null) throw new Exception("unhandled quality name in expression");
                    return "[q:" + quality.Id + "]";
                }
            );
        }

        /// <summary>
        /// Reverse of the name-to-id rewrite; an id that is not an integer or has no matching
        /// quality throws.
        /// </summary>
        public static string ReplaceQAssocExpressionIdsForNames(this string textToReplaceTokensIn, IQualityRepository qualityRepository)
        {
            if (string.IsNullOrEmpty(textToReplaceTokensIn)) return null;

            Regex regex = new Regex("\\[q:([^\\]]+)\\]");

            return regex.Replace(textToReplaceTokensIn, match =>
            {
                if (match.Groups.Count < 2) throw new Exception("malformed quality token in expression");
                string qualityIdValue = match.Groups[1].Value.Trim();
                int outId;

                if (!int.TryParse(qualityIdValue, out outId)) //we want to know about these errors
                {
                    throw new Exception("invalid id string in expression");
                }
                Quality quality = qualityRepository.Get(outId);
                
                if (quality == null) throw new Exception("unhandled quality id in expression");
                return "[q:" + quality.Name + "]";
            });
        }

        /// <summary>
        /// Tests the expression to see if it can be evaluated. Returns null if the expression would be malformed.
        /// </summary>
        /// <returns>The expression.</returns>
        /// <param name="expression">Expression.</param>
        public static string TestExpression(this string expression, IPossessesQualities qualityPossessor)
        {
            if (string.IsNullOrEmpty(expression))
                return null;

            // The check runs a real evaluation, including dice rolls, and returns the expression
            // unchanged when it yields a value.
            if(qualityPossessor.TryGetExpressionResultForQualityPossessor(expression).HasValue)
            {
                return expression;
            }
            return null;
        }
	}
}
