/*
 * Builds the texts for a quality level change: the player message, a first-person share message, a
 * combat line and a display script. If the quality supplies a description for the new level, that
 * replaces the generated text, and no combat line, share link or script is set.
 */
using System;

namespace PrideRel.Core.Result.QualityChangeMessages {
	[Serializable()]
	public class StandardQualityChangeMessage : QualityChangeMessage {



		public StandardQualityChangeMessage(Quality q, int levelBefore, int change) {
			// Stops the level going below zero. For example, level 3 with change -5 becomes change
			// -3, ending at 0.
			if (levelBefore + change < 0) {
				change = -levelBefore;
				//that way the messages won't appear negative.
			}

			int levelAfter = levelBefore + change;
			StoreQualityInfo(q);


			string descriptionForChange = q.GetDescriptionForChange(levelAfter);
			if (!String.IsNullOrEmpty(descriptionForChange)) {
				_message = descriptionForChange;
				_shareMessage = descriptionForChange;
			}
			else {
				string changeString, combatColorString;
				if (change == 0) {
					_message = string.Format("{0} remains unchanged, at {1}", q.Name, levelBefore);
					_combatMessage =  string.Format("{0} +0 (now {1})", q.Name, levelBefore);
				}

				else if (levelBefore > 0) {
					changeString = change > 0
					               	? "gained " + change
					               	: "lost " + -change;
					_message = string.Format("You've {0} x {1} (new total {2}).", changeString, q.Name, q.QualityLevelDescription(levelAfter));
					_shareMessage = string.Format("I've {0} x {1} (new total {2}).", changeString, q.Name, q.QualityLevelDescription(levelAfter));

				}
				else {
					// Reached when the old level was not above zero; from zero the change equals
					// the new level, so it is stated as what the player now has.
					_message = "You now have " + q.QualityLevelDescription(change) + " x " + q.Name + " ";
					_shareMessage = "I now have " + q.QualityLevelDescription(change) + " x " + q.Name + " ";

				}
				// Every change reaches here, and a zero change prints as "+0".
				combatColorString = change >= 0 ? "+" + change : "-" + -change;
				CombatMessage = string.Format("{0} {1} (now {2})", q.Name, combatColorString, q.QualityLevelDescription(levelAfter));
				// The metaquality note goes on Message only, not on the share text.
				if (q.AllowedOn == Core.Enums.QualityAllowedOn.User)
					Message += "[This is a metaquality! It will appear on your user profile, and may unlock new starting options in other worlds.]";

				SetShareLink(q);
				Script = "displayQualityAs(" + q.Id + "," + levelAfter +",0);";
			}
		}

	}

}
