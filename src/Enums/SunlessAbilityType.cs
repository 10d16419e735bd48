/*
 * Four ability types numbered implicitly 0 to 3, starting with Heal.
 */
namespace PrideRel.Core.Enums
{
    public enum SunlessAbilityType
    {
        Heal,
        Attack,
        Evade,
        Illuminate
    }
}
