using System;
using System.Linq;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class TrophyMessage : CoreMessage
    {
        /// <summary>
        /// Create a trophy message describing the receipt of a trophy
        /// </summary>
        /// <param name="trophyGiver">The quality which gave the trophy to the player</param>
        /// <param name="trophy">The trophy received by the player</param>
        public TrophyMessage(Quality trophyGiver, Quality trophy)
        {
            // Assumes trophyGiver and trophy are not null and always reports a quantity of one.
            this.Message = "Your " + trophyGiver.Name + " has provided you with 1 x " + trophy.Name + " from your successful kill.";
            this.Image = trophy.Image;
            this.ImageTooltip = trophy.Description;
        }

    }
}
