/*
 * Three invitation restrictions numbered 0 to 2, with Unrestricted as the default.
 */
namespace PrideRel.Core.Enums
{
    public enum InvitationRestriction
    {
        Unrestricted = 0,
        PhoneHome = 1,
        SameInstanceOnly = 2
    }
}
