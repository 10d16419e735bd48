/*
 * Records one recipient of an invitation, linked to a user and character, with social-network ids,
 * a name, a response, and viewing details.
 */
namespace PrideRel.Core
{
    using System;

    public class InvitationRecipient : Entity
    {
        public virtual User User { get; set; }
        
        public virtual Character Character { get; set; }

        public virtual long TwitterId { get; set; }

        public virtual long FacebookId { get; set; }

        public virtual string Name { get; set; }

        public virtual InvitationResponse Response { get; set; }

        /// <summary>
        /// Both timestamps are nullable, so either can remain unset.
        /// </summary>
        public virtual DateTime? RespondedAt { get; set; }

        public virtual DateTime? ViewedAt { get; set; }

        public virtual string ViewedByIp { get; set; }
    }
}
