using System;
using System.Linq;
using PrideRel.Core.Interfaces;

namespace PrideRel.Core.Result {
	/// <summary>
	/// This exists purely for displaying an egregiously obvious message to the player, in the case
	/// that they nab anything interesting.
	/// </summary>
	[Serializable()]
	public class StolenTrophyGiverMessage : CoreMessage {
		/// <summary>
		/// Only the quality's name, image and description are used; the message text never varies
		/// beyond the name.
		/// </summary>
		public StolenTrophyGiverMessage(Quality q) : base() {
			_message = "CONGRATULATIONS! You have stolen something special from your victim - <strong>" + q.Name + "</strong>!";
			Image = q.Image;				
			ImageTooltip = q.Description;
		}

	}
}
