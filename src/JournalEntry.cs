/*
 * Keeps a header, a description and a linked Quality as settable fields on an Entity subtype; each
 * getter returns whatever was last assigned.
 */
namespace PrideRel.Core
{
    public class JournalEntry : Entity
    {
        string header;
        string description;
        Quality linkedQuality;

        public virtual string Header
        {
            get { return header; }
            set { header = value; }
        }

        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Virtual like the others, so a derived type may change how the link is read or written.
        /// </summary>
        public virtual Quality LinkedQuality
        {
            get { return linkedQuality; }
            set { linkedQuality = value; }
        }
    }
}
