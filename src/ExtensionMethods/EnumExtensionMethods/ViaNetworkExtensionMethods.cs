/*
 * Tests ViaNetwork values against two sets that share Email, Twitter and Facebook and differ only
 * in their fourth member.
 */
using System;
using System.Linq;

namespace PrideRel.Core.ExtensionMethods.EnumExtensionMethods
{
    public static class ViaNetworkExtensionMethods
    {
        public static bool IsMessagingOption(this ViaNetwork viaNetwork)
        {
            // Includes the enum's zero value, default(ViaNetwork), where the echoing set has All
            // instead.
            return new[] {ViaNetwork.Email, ViaNetwork.Twitter, ViaNetwork.Facebook, default(ViaNetwork)}.Contains(viaNetwork);
        }

    	public static bool IsEchoingOption(this ViaNetwork viaNetwork)
		{
			return new[] { ViaNetwork.Email, ViaNetwork.Twitter, ViaNetwork.Facebook, ViaNetwork.All }.Contains(viaNetwork);
		}
    }
}
