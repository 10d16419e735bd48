/*
 * Urgency values with gaps: Low -1, Normal 0, High 3, Must 10. Numeric comparison therefore orders
 * them.
 */
namespace PrideRel.Core.Enums {
    public enum Urgency {
        Low = -1,
        Normal = 0,
        High = 3,
        Must = 10
    }
}
