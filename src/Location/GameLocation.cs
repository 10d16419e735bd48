/*
 * The location of something in the game, kept as both a game position and a tile position, plus a
 * rotation. The constructor creates both position objects so neither is null, and Rotation starts
 * at zero. Nothing here keeps the two positions in step.
 */
namespace PrideRel.Core.Location
{
    public class GameLocation
    {
        private GamePosition _gamePosition;
        private TilePosition _tilePosition;
        private float _rotation;

        public GameLocation()
        {
            GamePosition = new GamePosition();
            TilePosition = new TilePosition();
        }

        public GamePosition GamePosition
        {
            get { return _gamePosition; }
            set { _gamePosition = value; }
        }

        public TilePosition TilePosition
        {
            get { return _tilePosition; }
            set { _tilePosition = value; }
        }

        public float Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }





    }
}
