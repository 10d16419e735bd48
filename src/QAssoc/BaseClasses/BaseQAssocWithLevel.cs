/*
 * Adds a settable integer Level to a quality association.
 */
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc.BaseClasses
{
    public class BaseQAssocWithLevel : BaseQAssoc, IQAssocWithLevel
    {
        public virtual int Level { get; set; }
    }
}
