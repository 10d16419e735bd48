/*
 * Message type whose text is always the empty string, whatever inherited state it holds.
 */
using System;

namespace PrideRel.Core.Result
{
	[Serializable]
	public class NullMessage : CoreMessage

	{
		public override String ToString()
		{
			return String.Empty;
		}
	}
}
