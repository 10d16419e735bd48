/*
 * Settles quality tests with a percentile roll against a target number. GetVictor runs a knockout:
 * the first participant starts as victor, and against each other participant the current victor
 * rolls using that participant's effective level as difficulty, handing over the title on a failed
 * roll, so order matters. A missing difficulty gives a target of 100.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;

namespace PrideRel.Core.Arbiters {
	public class ChallengeArbiter {
		public T GetVictor<T>(IEnumerable<T> participants, Quality quality) where T : Entity, IPossessesQualities {
			if (!participants.Any()) {
				throw new ArgumentException("no participants");
			}
			T victor = participants.First();
			IEnumerable<T> losers = participants.Where(x => x != victor);
			foreach (T loser in losers) {
				if (!ChallengeIsSuccessful(quality, victor, loser.GetEffectiveQualityLevel(quality))) {
					victor = loser;
				}
			}
			return victor;
		}

		public bool ChallengeIsSuccessful(Quality quality, IPossessesQualities possessesQualities, int? difficulty) {
			int targetNumber = GetTargetNumberForDifficultyAndQuality(quality, possessesQualities, difficulty);
			return Dice.Instance.RollDice(100) <= targetNumber;
		}

		public int GetTargetNumberForDifficultyAndQualityOld(int? difficulty, int qualityLevel) {
			if (!difficulty.HasValue) return 100;
			int maxDifference = Math.Max(1, qualityLevel - difficulty.Value + 5);
			return maxDifference * 10;
		}

		public int GetTargetNumberForDifficultyAndQuality(Quality quality, IPossessesQualities possessesQualities, int? difficulty) {
			int qualityLevel = possessesQualities.GetEffectiveQualityLevel(quality);
			return GetTargetNumberForDifficultyAndQuality(difficulty, qualityLevel, quality.DifficultyScaler, quality.DifficultyTestType);
		}

		public int GetTargetNumberForDifficultyAndQuality(int? difficulty, int qualityLevel, int difficultyScaler, DifficultyTestType difficultyTestType) {
			int targetNumber = 100;

			if (!difficulty.HasValue) return targetNumber;

			switch (difficultyTestType) {
				case DifficultyTestType.Narrow:
					// Narrow tests move the chance by the scaler for each level of difference. For
					// example, level 5 against difficulty 3 with scaler 10 gives 70, and the
					// result is floored at 10.
					targetNumber = 50 + (qualityLevel - difficulty.Value)*difficultyScaler;
					int residualMinimum = 10;
					targetNumber = Math.Max(residualMinimum, targetNumber);
					break;
				case DifficultyTestType.Broad:
					// Broad tests use the ratio of level to difficulty, and difficulties below 1
					// count as 1. For example, level 6 against 3 with scaler 60 gives 120, which
					// the final line caps to 100.
					int d = difficulty.Value < 1 ? 1 : difficulty.Value;
					float ratio = (float) qualityLevel/d;
					targetNumber = (int) (ratio*difficultyScaler);
					break;
			}

			return Math.Min(targetNumber, 100);
		}

		/// <summary>
		/// Maps onto a 1 to 10 scale: level 4 against difficulty 1 gives ceil(13 / 2) = 7.
		/// </summary>
		public int GetTargetNumberForDifficultyAndQualityExpandedRange(int? difficulty, int qualityLevel) {
			if (!difficulty.HasValue) return 10;
			double result = (qualityLevel - difficulty.Value) + 10;
			result = result/2.0;
			result = Math.Ceiling(result);
			result = Math.Max(1, result);
			result = Math.Min(result, 10);
			return (int) result;
		}
	}
}
