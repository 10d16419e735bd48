/*
 * Builds the player-facing text for a failed difficulty roll on a quality. The constructor picks
 * one of three forms: a fixed line for the quality named Luck, a headline plus a learning note for
 * basic abilities, or a headline with a try-again line for anything else.
 */
using System;
using PrideRel.Core.Utility;
using PrideRel.Core.Enums;

namespace PrideRel.Core.Result
{
	/// <summary>
	/// Describes a failed difficulty roll on a quality.
	/// </summary>
	
	[Serializable]
	public class DifficultyRollFailureMessage: CoreMessage
	{
		public DifficultyRollFailureMessage(Quality q, int level, int difficultyLevel, Character c)
		{
			StoreQualityInfo(q);
			if (q.Name == "Luck")
				_message = "You were unlucky. Better luck next time...";
			else
			{
                if (q.Category == Category.BasicAbility)
                {
                    var secondChance = "";
                    // The note depends on the gap difficultyLevel − level, and both notes need the
                    // difficulty reward scheme. A gap of 0 or more says failure still teaches, −3
                    // or less says little is learnt, and −1 or −2 leaves the note empty. Example:
                    // level 5 against difficulty 2 gives −3.
                    if (!c.RecentlyHadSecondChance)
                    {
                        if (difficultyLevel - level >= 0 & q.UsesDifficultyRewardScheme())
                            secondChance = "(When you try a challenge that's difficult for you, you learn more even when you fail) ";
                        if ((difficultyLevel - level <= -3) & q.UsesDifficultyRewardScheme())
                            secondChance = "(This challenge was old territory for you - you won't learn so much.) ";
                    }
                    else
                    {
                        secondChance = "(This was a second chance, so you'd already learnt from it.)";
                    }
                    Headline = q + " " + level + " failed in a challenge! ";
                    _message = Headline + secondChance;
                }
                else
                {
                    Headline = q + " " + level + " failed in a challenge! Try again and you may have better luck...";
                    _message = Headline;
                }
			}
		}
	}
}
