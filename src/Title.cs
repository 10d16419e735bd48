/*
 * Declares an Entity subclass with no members beyond a parameterless constructor.
 */
namespace PrideRel.Core
{
	public class Title : Entity
	{
		public Title()
		{
		}
	}
}
