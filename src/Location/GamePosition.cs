namespace PrideRel.Core.Location
{
    /// <summary>
    /// A map location given as tile indices, not pixel coordinates.
    /// </summary>
    public class GamePosition
    {
        //The total X Position of the Tile
        public int TileIndexX { get; set; }
        //The total Y Position of the tile
        public int TileIndexY { get; set; }

        /// <summary>
        /// Parameterless constructor leaves the position at tile 0,0.
        /// </summary>
        public GamePosition()
        {
        }

        public GamePosition(int x, int y)
        {
            this.TileIndexX = x;
            this.TileIndexY = y;
        }
    }
}
