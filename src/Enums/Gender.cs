/*
 * Three values numbered 1 to 3, so no member has the value zero.
 */
namespace PrideRel.Core.Enums {
    public enum Gender {
        Gentleman = 1,
        Lady = 2,
        Indistinct = 3,
    }
}
