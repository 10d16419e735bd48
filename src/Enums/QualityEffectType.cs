/*
 * SetToExactly (0) or ChangeBy (1), with SetToExactly as the default value.
 */
namespace PrideRel.Core.Enums {
    public enum QualityEffectType {
        SetToExactly,
        ChangeBy
    }
}
