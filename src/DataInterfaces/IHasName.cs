/*
 * Exposes a settable string Name for entities that carry one.
 */
namespace PrideRel.Core.DataInterfaces {
    public interface IHasName {
        string Name { get; set; }
    }
}
