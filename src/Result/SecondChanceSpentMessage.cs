/*
 * Message saying a check succeeded but a quality was used up anyway, built from that quality's
 * name and image.
 */
using System;
using PrideRel.Core.Utility;

namespace PrideRel.Core.Result
{
	[Serializable]
	public class SecondChanceSpentMessage : CoreMessage
	{
		public SecondChanceSpentMessage(Quality q)
		{
			// StoreQualityInfo is called before the format, which reads RelevantQualityName and
			// asks it for a matching indefinite article.
			StoreQualityInfo(q);
			_message = String.Format("You succeeded! ...but used up {0} {1} anyway", RelevantQualityName.CorrectIndefiniteArticleFor(), RelevantQualityName);
			Image = q.Image;
		}

		public override string ToString()
		{
			return _message;
		}
	}
}
