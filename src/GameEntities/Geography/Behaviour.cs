/*
 * Seven behaviours numbered implicitly 0 to 6, with Static as the default.
 */
namespace PrideRel.Core.GameEntities.Geography {
    public enum Behaviour {
        Static,
        Travelling,
        Evasive,
        EvasivePlus,
        Wandering,
        Hunting,
        HuntingPlus
    }
}
