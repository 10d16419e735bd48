/*
 * One user's answer to a mystery, with the answer text and the time it was given, stored as an
 * Entity. The constructor sets nothing: ForMystery, ByUser and Answer start null and At starts at
 * DateTime.MinValue, so the creator fills them in, including the time.
 */
using System;

namespace PrideRel.Core
{
    public class MysteryAnswer : Entity
    {
        #region fields

        private Mystery _forMystery;
        private User _byUser;
        private string _answer;
        private DateTime _at;

        #endregion

        #region properties

        public virtual Mystery ForMystery
        {
            get { return _forMystery; }
            set { _forMystery = value; }
        }

        public virtual User ByUser
        {
            get { return _byUser; }
            set { _byUser = value; }
        }

        public virtual string Answer
        {
            get { return _answer; }
            set { _answer = value; }
        }

        public virtual DateTime At
        {
            get { return _at; }
            set { _at = value; }
        }

        #endregion

        #region constructors

        public MysteryAnswer()
        {
        }

        #endregion
    }
}
