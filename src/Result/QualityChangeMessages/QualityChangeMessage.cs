/*
 * Builds the on-screen and shareable texts for a change in a quality's level or change points. The
 * abstract base holds the share text and share link, plus helpers for plural wording and an HTML
 * progress bar. PyramidQualityChangeMessage chooses a custom description, a loss or gain line by
 * category, or a rise, drop or progress line. It then adds a tooltip, a progress bar, a share link
 * and a client script call. _shareMessage must be set before SetShareLink runs, because the link
 * embeds it.
 */
using System;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Utility;
using PrideRel.Core.Enums;
using PrideRel.Core.Strategies;

namespace PrideRel.Core.Result.QualityChangeMessages
{
    [Serializable]
    public abstract class QualityChangeMessage: CoreMessage, IQualityChangeMessage
	{
		protected string _shareLink;
		protected string _shareMessage;
		protected string _combatMessage;

		public void SetShareLink(Quality q)
		{
			// The share text is stripped of HTML and escaped for JavaScript, because it sits
			// inside single quotes in the onclick handler.
			_shareLink = "<a href=\"javascript:void(0)\" onclick=\"shareContent('" + _shareMessage.WithoutHtml().JsEscape() + "','QualityChange', '" + q.Id + "')\">Echo this</a>";
		}

        protected string AppropriatelyPluralizedPoints(int number)
        {
            // Any number of 1 or less, including 0 and negatives, gets the singular "point".
            if (number > 1)
                return "points";
            return "point";
        }

		/// <summary>
		/// Returns HTML with currentLevel, then a bar that starts at the before percentage, then
		/// nextLevel. When the bar image loads, it animates to the current percentage over 1000 ms.
		/// </summary>
		protected string progressVisualisation(double xpBefore, double xpCurrent, double max, int currentLevel, int nextLevel)
		{
			//don't allow a situation where the level's already up but the user still visualises it.
			if (xpBefore > 50) xpBefore = 49;
	
			// Percentages are rounded to whole numbers. Example: xpBefore 10 and xpCurrent 15 with
			// max 20 give a bar from 50% to 75%. Because xpBefore above 50 became 49, a value of
			// 60 of 100 starts at 49%.
			double percentBefore = Math.Round((xpBefore/max * 100), 0);
			double percentNow = Math.Round((xpCurrent/max * 100), 0);

			// Doubled braces make String.Format emit a literal JavaScript object, while {0}
			// becomes the target width.
			var animateSegment = String.Format("$(this).animate({{width: '{0}%'}},1000);", percentNow);

			// [barimg] is left as literal text in the src attribute.
			var result = String.Format(@"<div class=""score"">{0}</div>
<div class=""quality_update_progress"">
<span  class=""quality_update_rank"">
<img onload=""{1}"" class=""progressBarFill"" height=""12"" width=""{2}%"" style=""float: left;""  alt=""Progress"" src=""[barimg]""/>
</span></div><div class=""score"">{3}</div>", currentLevel, animateSegment, percentBefore, nextLevel);
				return  result;

		}

		public override string ToString()
		{
			// Joining a one-element array returns base.ToString() unchanged.
			return string.Join(" ", new[] { base.ToString() });
		}
	}

	[Serializable]
	public class PyramidQualityChangeMessage : QualityChangeMessage
	{
		public PyramidQualityChangeMessage(Quality q, int levelBefore, int levelAfterChange, int XPChange, int XPNow, int EffectiveLevelModifier)
		{
			StoreQualityInfo(q);

			
			string description = q.GetDescriptionForChange(levelAfterChange);
			// A non-empty custom description for the new level replaces all generated text. In
			// that case no tooltip, bar, share link or script is set.
			if (!String.IsNullOrEmpty(description))
			{
				_message = description;
				_shareMessage = description; 
			}
			else
			{
				// Loss is tested before gain, so reaching level 0 counts as a loss whatever the
				// earlier level was.
				if (levelAfterChange == 0)
				{
					LossMessageForQualityAndCategory(q, levelAfterChange, q.Category, EffectiveLevelModifier);
				}
				else if (levelBefore == 0)
				{
					AcquisitionMessageForQualityAndCategory(q,levelAfterChange, q.Category);	
				}
				else
				{
					//check to see if it's changed levels first
					if (levelAfterChange > levelBefore)
					{
						_message = "<strong>" + q.Name + "</strong> has increased to " + q.QualityLevelDescription(levelAfterChange) + "! ";
						_shareMessage = "My " + q.Name + " has increased to " + q.QualityLevelDescription(levelAfterChange) + "! ";
					}
					else if (levelAfterChange < levelBefore)
					{
						_message = "<strong>" + q.Name + "</strong> has dropped to " + q.QualityLevelDescription(levelAfterChange) + "! ";
						_shareMessage = "My " + q.Name + " has dropped to " + q.QualityLevelDescription(levelAfterChange) + "! ";
					}
					else
					{
						// With the level unchanged, an XPChange of 0 or less is worded as
						// dropping.
						if (XPChange > 0)
						{
							_message = "<strong>" + RelevantQualityName + "</strong> is increasing...";
							_shareMessage = "My " + RelevantQualityName + " is increasing...";
                        }
						else
						{
							_message = "<strong>" + RelevantQualityName + "</strong> is dropping...";
							_shareMessage = "My " + RelevantQualityName + " is dropping...";
						}
					}
					// Worked example: level 3 stays at 3, XPNow is 4 and the cost to reach level 4
					// is 10. The tooltip reads 4 change points, 6 more needed to reach level 4.
					// The bar runs from 4 − XPChange up to 4 of 10.
					if (levelBefore == levelAfterChange)
					{
						int threshold = levelAfterChange + 1;
                        int cost = new XPChangeStrategy().GetCostForIncreaseFromTo(levelAfterChange, threshold, q.PyramidNumberIncreaseLimit);
						_imagetooltip = XPNow + " change " + AppropriatelyPluralizedPoints(XPNow) + ", " + (cost - XPNow) + " more needed to reach level " + threshold;
						_visualization = progressVisualisation(XPNow - XPChange, XPNow, cost, levelAfterChange, threshold);
					}
					else
					{
						//Cost for the *Previous* level.
                        var costPerviousLevel = new XPChangeStrategy().GetCostForIncreaseFromTo(levelBefore , levelAfterChange, q.PyramidNumberIncreaseLimit);
					
						// On a level change the bar is drawn ending full, at costPerviousLevel of
						// costPerviousLevel, and starting XPChange below that.
						_visualization = progressVisualisation(costPerviousLevel - XPChange, costPerviousLevel, costPerviousLevel, levelBefore,  levelAfterChange);
					}
				}
				// Qualities held on the user rather than the character get an extra note appended
				// after the main text.
				if (q.AllowedOn == QualityAllowedOn.User)
				{
					Message += "[This is a metaquality! It will appear on your user profile, and may unlock new starting options in other worlds.]";
				}
				SetShareLink(q);
				// Passes the quality id, new level and XPNow to the client-side displayQualityAs
				// function.
				Script = "displayQualityAs(" + q.Id + "," + levelAfterChange + "," + XPNow + ");";
			}
			
		}

		/// <summary>
		/// Chooses the templates by category. Only the default template uses {1}, the level
		/// description; the other templates ignore it.
		/// </summary>
		private void  AcquisitionMessageForQualityAndCategory(Quality q,int levelAfter, Category category)
		{
			string message, shareMessage;

			switch (category)
			{
				case Category.Story:
					message = "A twist in your tale! You are now <strong>{0}</strong>.";
					shareMessage = "A twist in my tale! I am now {0}.";
					break;
				case Category.Acquaintance:
					message = "You've made a friend, or at least a contact: <strong>{0}</strong>.";
					shareMessage = "I've made a friend, or at least a contact: {0}.";
					break;
				case Category.Accomplishment:
					message = "An Accomplishment! You are now <strong>{0}</strong>.";
					shareMessage = "An Accomplishment! I am now {0}.";
					break;
                case Category.Venture:
                    message = "Begun a new venture! <strong>{0}</strong>";
                    shareMessage = "I have begun a new venture!{0}";
                    break;
				case Category.Progress:
					message = "<strong>{0}</strong> shows your progress in the venture.";
					shareMessage = "{0} shows my progress in the venture.";
					break;
				case Category.Ambition:
					message = "Boldly done! You have chosen an Ambition! <strong>{0}</strong>";
					shareMessage = "I have chosen an Ambition! {0}";
					break;
				case Category.Route:
					message = "You've learnt a new route: <strong>{0}</strong>";
					shareMessage = "I've learnt a new route: {0}";
					break;
				default:
					message = "You've gained a new quality: <strong>{0}</strong> at {1}";
					shareMessage = "I've gained a new quality: {0} at {1}";
					break;
			}
		
			_message = string.Format(message, q.Name,q.QualityChangeDescription(levelAfter));
			_shareMessage = string.Format(shareMessage, q.Name,q.QualityChangeDescription(levelAfter));
		}
	
		/// <summary>
		/// Story qualities get a twist line. In other categories, a non-zero effectiveLevelModifier
		/// adds the effective level that equipped items still give, written into the template
		/// before it is formatted.
		/// </summary>
		private void LossMessageForQualityAndCategory(Quality q, int levelAfter, Category category, int effectiveLevelModifier)
		{
			string message, shareMessage;


			switch (category)
			{
				case Category.Story:
					message = "A twist in your tale! You are no longer <strong>{0}</strong>.";
					shareMessage = "A twist in my tale! I am no longer {0}.";
					break;
			
				default:
                    if (effectiveLevelModifier == 0)
                    {
                        message = "You've lost a quality: <strong>{0}</strong>.";
                        shareMessage = "I've lost a quality: {0}.";
                    }
                    else
                    {
                        message = "You've lost a quality: <strong>{0}</strong>. (but your equipped items still give you an effective level of " + q.QualityChangeDescription(effectiveLevelModifier) + ").";
                        shareMessage = "I've lost a quality: {0}. (but my equipped items still give me an effective level of " + q.QualityChangeDescription(effectiveLevelModifier) + ").";
                    }

					break;
			}

			_message = string.Format(message, q.Name);
			_shareMessage = string.Format(shareMessage, q.Name);
		}
	}
}
