/*
 * Adds a settable Mirroring flag to IQEffectBilateral.
 */
namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQEffectWithMirroring : IQEffectBilateral
    {
        bool Mirroring { get; set; }
    }
}
