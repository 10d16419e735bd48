/*
 * Serializable concrete association that takes all its members from BaseQAssocWithLevel.
 */
using System;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc
{
	[Serializable]
	public class QEnhancement : BaseQAssocWithLevel
	{	
	}
}
