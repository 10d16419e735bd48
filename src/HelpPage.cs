/*
 * A named page of help text that belongs to one world and is stored as an Entity. The constructor
 * sets nothing, so World, Name and Text stay null until assigned.
 */
namespace PrideRel.Core
{
    public class HelpPage : Entity
    {
        #region fields

        private World _world;
        private string _name;
        private string _text;

        #endregion

        #region properties

        public virtual World World
        {
            get { return _world; }
            set { _world = value; }
        }

        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public virtual string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        #endregion

        #region constructors

        public HelpPage()
        {
        }

        #endregion
    }
}
