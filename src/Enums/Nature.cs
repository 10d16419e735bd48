/*
 * Unspecified is the zero default, then Status is 1 and Thing is 2.
 */
namespace PrideRel.Core.Enums {
    public enum Nature {
        Unspecified = 0,
        Status = 1,
        Thing = 2
    }
}
