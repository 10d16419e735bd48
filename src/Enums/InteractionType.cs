/*
 * Cooperative (0) or Competitive (1), with Cooperative as the default value.
 */
namespace PrideRel.Core.Enums
{
    public enum InteractionType
    {
        Cooperative,
        Competitive
    }
}
