namespace PrideRel.Core
{
	/// <summary>
	/// Stores one outgoing e-mail as an entity: the target world, the sending user, the recipient
	/// address, the subject and the body. No value is checked or formatted here.
	/// </summary>
	public class EmailLogging : Entity
	{
		private World world;
		private User sender;
		private string address;
		private string subject;
		private string body;

		/// <summary>
		/// The world for the email to be sent into.
		/// </summary>
		public virtual World World
		{
			get { return world; }
			set { world = value; }
		}
		
		/// <summary>
		/// The user who generated the email.
		/// </summary>
		public virtual User Sender
		{
			get { return sender; }
			set { sender = value; }
		}

		/// <summary>
		/// The email address to send the email to.
		/// </summary>
		public virtual string ToEmailAddress
		{
			get { return address; }
			set { address = value; }
		}

		/// <summary>
		/// The subject line of the email.
		/// </summary>
		public virtual string Subject
		{
			get { return subject; }
			set { subject = value; }
		}

		/// <summary>
		/// The body of the email.
		/// </summary>
		public virtual string Body
		{
			get { return body; }
			set { body = value; }
		}
	}
}
