/*
 * Unlimited is 0, and each later member's value equals its name, from One at 1 to Seven at 7.
 */
namespace PrideRel.Core.Enums
{
    public enum RepeatChoices
    {
        Unlimited,
        One,
        Two,
        Three,
        Four,
        Five,
        Six,
        Seven
    }
}
