/*
 * Links a user to a friend user with a creation time.
 */
using System;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
	public class UserFriend : Entity
	{
		public UserFriend()
		{
			// Stamped from the shared clock at construction.
			this.DateTimeCreated = Clock.Instance.Now();
		}

		public virtual User User { get; set; }
		public virtual User FriendUser { get; set; }
		public virtual DateTime DateTimeCreated { get; set; }
	}
}
