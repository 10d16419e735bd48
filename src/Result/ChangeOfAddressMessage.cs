/*
 * Core message carrying the given text with the change-of-address image.
 */
using System;

namespace PrideRel.Core.Result
{
	[Serializable]
	public class ChangeOfAddressMessage : CoreMessage
	{
		public ChangeOfAddressMessage(string message)
		{
			_message = message;
			Image = "changeofaddress";
		}
	}
}
