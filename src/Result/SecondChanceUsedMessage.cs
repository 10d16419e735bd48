/*
 * Builds the notice that a second-chance quality was used up. It also sets a script call that
 * passes the quality's id and image.
 */
using System;
using PrideRel.Core.Utility;

namespace PrideRel.Core.Result {
	[Serializable]
	public class SecondChanceUsedMessage : CoreMessage {
	    public SecondChanceUsedMessage(Quality q) {
			StoreQualityInfo(q);
			this.Script = "useUpSecondChanceQuality(" + q.Id + ",'" + q.Image + "');";
			// The article is picked from RelevantQualityName itself, which is read only after
			// StoreQualityInfo(q) has run.
			_message = "...but you used up " + RelevantQualityName.CorrectIndefiniteArticleFor() + " " +
			           RelevantQualityName + " to get a second chance!";
	        Image = q.Image;
	    }

		/// <summary>
		/// Returns only the message text, without the image or script.
		/// </summary>
		public override String ToString() {
			return _message;
		}
	}
}
