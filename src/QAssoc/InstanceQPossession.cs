/*
 * Concrete possession type that inherits all its behaviour unchanged from BaseQPossession.
 */
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
	public class InstanceQPossession : BaseQPossession
	{
	}
}
