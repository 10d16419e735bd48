/*
 * Discardable (0) or Sticky (1), with Discardable as the default value.
 */
namespace PrideRel.Core.Enums {
    public enum Stickiness {
        Discardable,
        Sticky
    }
}
