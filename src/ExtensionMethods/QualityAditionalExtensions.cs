/*
 * Declares three empty subclasses of QualityDescription that add no members of their own.
 */
using PrideRel.Core.Utility;

namespace PrideRel.Core.ExtensionMethods
{
	public class QualityLevelDescription : QualityDescription
	{
	}

	public class QualityChangeDescription : QualityDescription
	{
	}

	public class QualityLevelImage : QualityDescription
	{
	}
}
