/*
 * Stores a name, a description and a Quality as plain settable fields on an Entity subtype;
 * nothing is checked, so null may be assigned.
 */
namespace PrideRel.Core
{
    public class Buff : Entity
    {
        string name;
        string description;
        Quality quality;

        /// <summary>
        /// Every property is virtual, so a derived type can override both accessors.
        /// </summary>
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        public virtual Quality Quality
        {
            get { return quality; }
            set { quality = value; }
        }
    }
}
