/*
 * Links a quality with a threshold and a level.
 */
namespace PrideRel.Core
{
	public class MysteryPrize : Entity
	{
		public virtual Quality Quality { get; set; }
		public virtual int Threshold { get; set; }
		public virtual int Level { get; set; }
	}
}
