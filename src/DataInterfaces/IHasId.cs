/*
 * Exposes a settable integer Id for entities that carry one.
 */
namespace PrideRel.Core.DataInterfaces {
    public interface IHasId {
        int Id { get; set; }
    }
}
