/*
 * Adds a settable integer Level to the quality association.
 */
namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQAssocWithLevel : IQAssoc
    {
        int Level { get; set; }
    }
}
