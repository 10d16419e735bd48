namespace PrideRel.Core.QAssoc.Interfaces
{
    /// <summary>
    /// An effect of an act between two characters.
    /// </summary>
    public interface IQEffectBilateral : IQEffect
    {
    }
}
