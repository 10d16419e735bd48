using System;

namespace PrideRel.Core
{
    /// <summary>
    /// A record of when an AccessCode was used to take an action.
    /// </summary>
    public class AccessCodeUse : Entity
    {
        /// <summary>
        /// Parameterless constructor; the public virtual members suggest a persistence proxy
        /// requirement.
        /// </summary>
        public AccessCodeUse()
        { }

        private AccessCode accessCode;
        private Character character;
        private DateTime usedAt;

        public virtual AccessCode AccessCode { 
            get
            {
                return accessCode;
            }
            set
            {
                accessCode = value;
            }
        }

        //Have direct access to the character; this even though the Storylet is available on the character,
        //so that we can easily join upon the character's ID.
        public virtual Character Character { 
            get
            {
                return character;
            }
            set
            {
                character = value;
            }
        }

        //Since our entities don't usually maintain proper DateTime fields other than CreatedAt, I've used the slightly
        //awkward UsedAt property to avoid confusion between the two.
        public virtual DateTime UsedAt { 
            get
            {
                return usedAt;
            }
            set
            {
                usedAt = value;
            }
        }

    }
}
