/*
 * Failure message for an attack, naming the defender and carrying a fixed image, tooltip and a
 * script that calls decrementRemainingActions.
 */
using System;

namespace PrideRel.Core.Result
{
	[Serializable]
	public class AttackFailureMessage : CoreMessage
	{
		/// <summary>
		/// defender must be non-null, since its Name is read while the text is built.
		/// </summary>
		public AttackFailureMessage(Character defender)
		{
			_message = "Lamentably, your attack on " + defender.Name + " failed.";  
			Image = "skull";
			ImageTooltip = "Better luck another time. Have you tried using the Hunt option?";
			Script = " decrementRemainingActions();";
		}
	}
}
