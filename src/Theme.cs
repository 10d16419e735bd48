/*
 * Theme entity with a name, hosted URL, bucket name and an email template that must be set before
 * it is read.
 */
using System;

namespace PrideRel.Core
{
	public class Theme : Entity
	{
		public virtual string Name { get; set; }
		public virtual string HostedUrl { get; set; }
		public virtual string BucketName { get; set; }
		private string _emailTemplate;

		//This should be accessed by the theme service only.
		public virtual string EmailTemplate
		{
			get
			{
				// Null means unset, so a read before assignment throws instead of returning null.
				if(_emailTemplate == null)
				{
					throw new InvalidOperationException("Email template must be retrieved by ThemeService before this property is accessed");
				}
				else return _emailTemplate;
			}
			set { _emailTemplate = value; }
		}
	}
}
