/*
 * FriendSearchType (0) or NormalSearchType (1), passed to AcceptableTargetsFor.
 */
namespace PrideRel.Core.Interfaces {
    public enum TargetsSearchType {
        FriendSearchType,
        NormalSearchType
    }
}
