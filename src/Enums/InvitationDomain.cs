/*
 * Internal (0) or External (1) invitation domain, each explicitly numbered.
 */
namespace PrideRel.Core.Enums
{
    public enum InvitationDomain
    {
        Internal = 0,
        External = 1
    }
}
