/*
 * Holds shared defaults for turn timing, fixed user names, bracketed placeholder tokens, a
 * strategy multiplier and an avatar change cost, all as public constants.
 */
namespace PrideRel.Core.Constants
{
	public static class PrideRelCoreConstants
	{
        /// <summary>
        /// Unlike the const members, static readonly values are read at run time, so code in other
        /// assemblies picks up a changed value without being recompiled, while const values are
        /// copied into callers at compile time.
        /// </summary>
        public static readonly int DefaultTurnTimeSeconds = 300; //5 minutes 
        public const int DefaultLastTurn = 100;
        public static readonly int DefaultStartOnTurn = 0;
        public const int DefaultLifetimeInTurns = 10;
        public const string NONEXISTENT_OWNER_NAME = "NO-ONE";
        public const string SYSTEM_USER_NAME = "System";
        /// <summary>
        /// This and the other bracketed tokens are plain string literals, and nothing in this class
        /// replaces them.
        /// </summary>
        public const string ACCEPT_OR_REJECT_LINK = "[accept_reject_link]";
        public const string FACEBOOK_REAUTH_LINK = "[FACEBOOK_REAUTH_LINK]";

        public const double GUESSED_STRATEGY_MULTIPLIER = 2.0;

        public const string FACE_CHANGE_EFFECT_TOKEN = "[FACE_CHANGE_EFFECT]";
        public const string ACTIONS_REFRESH_TOKEN = "[ACTIONS_REFRESH_EFFECT]";
        public const string GAME_END_TOKEN = "[GAME_END_EFFECT]";
        public const string ENCOUNTER_TOKEN = "[ENCOUNTER_EFFECT]";
        public const string CLEAR_HAND_TOKEN = "[CLEAR_HAND_EFFECT]";
        public const string FILL_HAND_TOKEN = "[FILL_HAND_EFFECT]";
        public const string EXPANDED_INVENTORY_TOKEN = "[EXPANDED_INVENTORY_EFFECT]";
        public const string RENAME_RENAMABLE_QUALITY_POSSESSION = "[RENAME_RENAMABLE_QUALITY_POSSESSION_EFFECT]";
        
        public const int CUSTOMISATION_CREDITS_AVATAR_CHANGE_COST = 2;
    }
}
