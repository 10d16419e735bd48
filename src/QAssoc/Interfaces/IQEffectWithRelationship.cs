namespace PrideRel.Core.QAssoc.Interfaces
{
    /// <summary>
    /// A two-sided effect that can change the subject's relationship with the object.
    /// </summary>
    public interface IQEffectWithRelationship : IQEffectBilateral
    {
    }
}
