/*
 * Defines AccessCodeQEffect as a BaseQEffect subtype that adds no members of its own.
 */
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    public class AccessCodeQEffect : BaseQEffect
    {
    }
}
