/*
 * Holds one named geography phenomenon; the constructor sets Name to an empty string, so a new
 * instance starts with a non-null name.
 */
using System;
using PrideRel.Core.GameEntities.Geography;

namespace PrideRel.Core.GameEntities.Geography
{
    public class PhenomenonInstance
    {
        public PhenomenonInstance()
        {
            Name = String.Empty;

        }

        private string name;
        public string Name { get { return name; } set { name = value; } }


    }
}
