/*
 * Declares a possession type that adds no members to BaseQPossession.
 */
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    public class UserQPossession : BaseQPossession
    {

    }
}
