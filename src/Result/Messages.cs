/*
 * Message types whose text is fixed in their constructors: a bolded suggestion, a success report
 * for a difficulty roll, and a notice that a quality hit its level cap.
 */
using PrideRel.Core.Help;

namespace PrideRel.Core.Result
{
    [System.Serializable]
    public class SuggestionMessage : CoreMessage
    {
        public SuggestionMessage(string message)
        {
            this._message = message;
            Image = "exclamation";
        }

        public override string ToString()
        {
            return "<strong>" + base.ToString() + "</strong>";
        }
    }

    [System.Serializable]
    public class DifficultyRollSuccessMessage : CoreMessage
    {
        public DifficultyRollSuccessMessage(Quality q, int level, int difficultyLevel, Character c)
        {
            base.StoreQualityInfo(q);

            // Luck gets a fixed line; other qualities get a hint based on difficultyLevel minus
            // level.
            if (q.Name == "Luck")
                _message = "You were fortunate!";
            else
            {
                var difficultyRewardText = "";

                // Risky challenges mean you learn more.
                if (!c.RecentlyHadSecondChance)
                {
                // A margin of 0 or more gives the risky text, -3 or less gives the simple text,
                // and -1 or -2 gives none. For example, level 5 against difficulty 6 is risky and
                // against difficulty 2 is simple. Both need UsesDifficultyRewardScheme, which the
                // non-short-circuit & calls every time.
                if ((difficultyLevel - level >= 0) & q.UsesDifficultyRewardScheme())
                    difficultyRewardText = "(Risky challenges mean you learn more.)";

                // Simple challenges mean you don't learn so much.
                if ((difficultyLevel - level <= -3) & q.UsesDifficultyRewardScheme())
                    difficultyRewardText = "(Simple challenges mean you don't learn so much.)";
                }
                else
                {
                    // A recent second chance sets this text even when the quality does not use the
                    // reward scheme.
                    difficultyRewardText = "(But this was a second chance, so you'd already learnt from it.)";
                }

                this._message = string.Format("You succeeded in a {0} challenge! {1} {2}", q, difficultyRewardText, new ChallengeHelpTooltip());
            }
        }
    }

    [System.Serializable]
    public class QualityCapMessage : CoreMessage, IQualityChangeMessage
    {
        public QualityCapMessage(Quality q, int levelCap)
        {
            this._message = q.Name + " has not increased: this quality cannot currently increase past  " + levelCap + ".";
        }
    }
}
