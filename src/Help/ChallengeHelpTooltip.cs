/*
 * Help tooltip whose fixed text is passed to the HelpTooltip base constructor.
 */
namespace PrideRel.Core.Help
{
	public class ChallengeHelpTooltip:HelpTooltip
	{
		public ChallengeHelpTooltip():base("The higher the Quality, the higher the chance of success.")
		{
		}
	}
}
