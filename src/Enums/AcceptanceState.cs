/*
 * Two acceptance states with explicit values 1 and 2, so none is zero.
 */
namespace PrideRel.Core.Enums
{
    public enum AcceptanceState
    {
        Active = 0x0001,
        Suggested = 0x0002
    }
}
