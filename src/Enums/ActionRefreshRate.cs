/*
 * Four refresh rates, each an explicit multiple of 600, rising from Rapid to Stately.
 */
namespace PrideRel.Core.Enums {
    public enum ActionRefreshRate {
        Rapid = 600,
        Unhurried = 1200,
        Leisurely = 3600,
        Stately = 10800
    }
}
