/*
 * Four result statuses, with Success as zero and the default.
 */
namespace PrideRel.Core.Result {
    public enum ResultStatus {
        Success,
        Deferred,
        Indeterminate,
        Failure
    }
}
