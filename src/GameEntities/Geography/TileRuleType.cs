/*
 * Tile (0) or TileSet (1) rule types, with Tile as the default.
 */
namespace PrideRel.Core.GameEntities.Geography {
    public enum TileRuleType {
        Tile,
        TileSet
    }
}
