/*
 * Groups tile names under a set name and returns one of them at random, using a single Random
 * created with each tile set.
 */
namespace PrideRel.Core.GameEntities.Geography
{
    using System;
    using System.Collections.Generic;
    using DataInterfaces;

    public class TileSet : IHasName
    {
        private readonly Random _random;

        public TileSet()
        {
            _random = new Random();
            this.TileNames = new List<string>();
        }

        public string Name { get; set; }
        public List<string> TileNames { get; set; }

        /// <summary>
        /// Select a name randomly of a tileset.
        /// </summary>
        public string SelectRandomTile()
        {
            // The upper bound is exclusive, so three names give index 0, 1 or 2; an empty list
            // yields 0, which the indexer then rejects.
            var nextTileIndex = this._random.Next(0, this.TileNames.Count);
            return this.TileNames[nextTileIndex];
        }
    }
}
