/*
 * Links a settable Quality with its read-only id and a ToString.
 */
namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQAssoc
    {
        Quality AssociatedQuality { get; set; }
        int AssociatedQualityId { get; }

        string ToString();
    }
}
