/*
 * A named spawn point entry whose name starts as an empty string rather than null.
 */
namespace PrideRel.Core.GameEntities.Geography
{
    public class SpawnPointInstance
    {
        private string _name;

        public SpawnPointInstance()
        {
            Name = string.Empty;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

    }

}
