/*
 * Wraps a terrain name, which the parameterless constructor sets to an empty string instead of
 * null.
 */
namespace PrideRel.Core.GameEntities.Geography
{
    public class TerrainInstance
    {

        public TerrainInstance()
        {
            this.Name = string.Empty;
        }

        public TerrainInstance(string name)
        {
            this.Name = name;
        }

        public string Name { get; set; }
    }
}
