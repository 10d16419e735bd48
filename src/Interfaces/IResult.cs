/*
 * Results expose a settable Message string.
 */
namespace PrideRel.Core.Interfaces {
    public interface IResult {
        string Message { get; set; }
    }
}
