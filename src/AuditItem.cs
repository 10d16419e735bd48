using System;

namespace PrideRel.Core
{
	/// <summary>
	/// One record per audited action; By is the user who acted and For is the user acted upon.
	/// </summary>
	public class AuditItem : Entity
	{
		/// <summary>
		/// The user who performed the action being audited.
		/// </summary>
		public virtual User By { get; set; }

		/// <summary>
		/// The user being acted upon in the action.
		/// </summary>
		public virtual User For { get; set; }

		/// <summary>
		/// The action done.
		/// </summary>
		public virtual string Action { get; set; }

		/// <summary>
		/// How serious is it?
		/// </summary>
		public virtual int Level { get; set; }

		/// <summary>
		/// When the action was performed.
		/// </summary>
		public virtual DateTime At { get; set; }
	}
}
