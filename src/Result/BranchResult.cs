/*
 * Four branch outcomes, with NotEligible as the zero default.
 */
namespace PrideRel.Core.Result {
    public enum BranchResult {
        NotEligible,
        Succeeded,
        Failed,
        SecondChance
    }
}
