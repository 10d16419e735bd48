/*
 * Objects expose the World that contains them, read-only.
 */
namespace PrideRel.Core.Interfaces {
    public interface IWorldContained {
        World World { get; }
    }
}
