/*
 * Holds two integer size constants, one ten times the other.
 */
using System;

namespace PrideRel.Core.Constants
{
    public class SunlessSeaCoreConstants
    {
        public const Int32 SEA_TILE_SIZE = 500;
        public const Int32 MAP_TILE_SIZE = 50;
    }
}
