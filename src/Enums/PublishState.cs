/*
 * Publish states numbered implicitly 0 to 3, from UnPublished to Polished.
 */
namespace PrideRel.Core.Enums {
    public enum PublishState {
        UnPublished,
        InProgress,
        Playable,
        Polished
    }
}
