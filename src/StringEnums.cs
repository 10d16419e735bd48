/*
 * Defines the enums shared by the core types; a member with no explicit value is numbered one
 * above the previous member, starting at zero.
 */
namespace PrideRel.Core
{
    public enum AppliesTo
    {
        All,
        New,
        Existing
    }

    public enum ChangeType
    {
        NameChange,
        DescriptionChange,
        RequirementChange,
        EffectChange
    }

    /// <summary>
    /// Before is 1 and After is 10, so default(AtStage), 0, matches neither member.
    /// </summary>
    public enum AtStage
    {
        Before = 1,
        After = 10
    }

    public enum CombatResult
    {
        Success = 1,
        Failure = 2
    }

    public enum InvitationState
    {
        Active = 0,
        Cancelled = 1,
        Complete = 2
    }

    /// <summary>
    /// Rejected is -1, below NotResponded at 0, which is also the default of a fresh field.
    /// </summary>
    public enum InvitationResponse
    {
        NotResponded = 0,
        Accepted = 1,
        Rejected = -1
    }

    public enum CharacterStatus
    {
        Active = 0,
        GameEnded = 1,
        Retired = 2,
    }

    /// <summary>
    /// Like is 0 and the rest count up implicitly to CompleteLivingStory at 15; inserting a member
    /// mid-list renumbers everything after it.
    /// </summary>
    public enum CurrencyUsePurpose
    {
        Like = 0,
        BranchUnlock,
        GetCards,
        GetActions,
        GetThreeActions,
        AmbitionReset,
        EarlyCarnivalAccess,
        ATradeInSouls,
        GiftFate,
        PremiumSub,
        NameChange,
        RubberyMurders,
        LongLostDaughter,
        FaceChange,
        ATradeInSoulsReset,
        CompleteLivingStory
    }

    public enum ValueNature
    {
        General, //Used in QualityChanges, XfG Quality lists and Qualities Page to allow both ChangeBy and SetToExactly values to be shown
        ChangeBy,
        SetToExactly
    }

    public enum AuthenticationMethod
    {
        Twitter,
        Facebook,
        All, // Used on admin stuff
    }

    /// <summary>
    /// None through Email take 0 to 3, while All is set apart at 999.
    /// </summary>
    public enum ViaNetwork
    {
        None,
        Twitter,
        Facebook,
        Email,
        All = 999 //Used on admin stuff
    }

    /// <summary>
    /// Values rise down the list, from Banned at -1 to God at 100000000.
    /// </summary>
    public enum PrivilegeLevel
    {
        Banned = -1,
        User = 0,
        Contributor = 1,
        Author = 5,
        Editor = 7,
        Owner = 8,
        Developer = 10,
        Admin = 99,
        God = 100000000,
    }

    public enum UserStatus {
        AwaitingEmailConfirmation = 0,
        Waiting = 1,
        Accepted = 2,
        Rejected = 3,
        Deactivated = 4
    }

    public enum AccessCodeVisibility {
        Public,
        Personal
    }

    public enum SpecificSite {
        FallenLondon = 0,
        StoryNexus = 1,
        BlackCrown = 2,
        Gonzalo = 3
    }

    public enum ContentClass {
        Postcard = 0,
        Sidebar,
        EventConclusion,
        QualityChange
    }

    public enum ContentItemType {
        Event = 0,
        Branch = 1
    }

    /// <summary>
    /// No member is 0, so default(Partner) names no member; the second member takes 2.
    /// </summary>
    public enum Partner {
        SuperRewards = 1,
        Braintree
    }
}
