/*
 * Event categories are numbered implicitly from zero, so inserting a member shifts every later
 * value.
 */
namespace PrideRel.Core.Enums {
    public enum EventCategory {

        Unspecialised = 0,

        QuesticleStart,
        QuesticleStep,
        QuesticleEnd,

        Ambition,

        Episodic,

        Seasonal,

        Travel,
        Gold,

        ItemUse
    }
}
