/*
 * Sometimes is 0 and Rarely 1 implicitly, while Always is pinned at 10.
 */
namespace PrideRel.Core.Enums {
    public enum Frequency {
        Sometimes,
        Rarely,
        Always = 10,
    }
}
