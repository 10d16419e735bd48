/*
 * Unspecified is pinned at 0; Character through User follow implicitly as 1 to 6.
 */
namespace PrideRel.Core.Enums {
    public enum QualityAllowedOn {
        Unspecified = 0,
        Character,
        Instance,
        Event,
        Branch,
        Persona,
        User
    }
}
