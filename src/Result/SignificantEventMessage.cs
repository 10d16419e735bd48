/*
 * Message that carries caller-supplied text unchanged, with the fixed "significantevent" image.
 */
using System;

namespace PrideRel.Core.Result
{
	[Serializable]
	public class SignificantEventMessage : CoreMessage
	{
		public SignificantEventMessage(string message)
		{
			_message = message;
			Image = "significantevent";
		}
	}
}
