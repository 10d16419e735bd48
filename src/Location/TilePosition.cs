/*
 * Holds a mutable float X and Y pair, set by constructor or properties.
 */
namespace PrideRel.Core.Location
{
	public class TilePosition
	{
		public TilePosition()
		{
		}
		public TilePosition(float x, float y)
		{
			X = x;
			Y = y;
		}
		public float X { get; set; }
		public float Y { get; set; }
	}
	
}
