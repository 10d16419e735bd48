/*
 * Adds or removes a quality to enhance at a given level; neither call returns a value.
 */
namespace PrideRel.Core.Interfaces
{
    public interface IEnhancesQualities
    {
        void AddQualityToEnhance(Quality q, int level);
        void RemoveQualityEnhancing(Quality q);
    }
}
