/*
 * Pairs a Subject character with an Object character at an integer Level, extending the base
 * association type.
 */
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc
{
    public class Relationship : BaseQAssoc, IQAssocWithLevel
    {
        public virtual int Level { get; set; }
        public virtual Character Subject { get; set; }
        public virtual Character Object { get; set; }
    }
}
