/*
 * Builds a message that says why an attack is refused, shown with an exclamation image.
 */
using PrideRel.Core.Result;

namespace PrideRel.Core.Result {
	[System.Serializable]
	public class CantAttackMessage : CoreMessage {
		public CantAttackMessage(string reason) {
			_message = "You can't attack this target because " + reason;
            Image = "exclamation";
    }
	}
}
