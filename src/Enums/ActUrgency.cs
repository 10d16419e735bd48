/*
 * Two act urgency levels, with Normal as the zero default.
 */
namespace PrideRel.Core.Enums
{
    public enum ActUrgency
    {
        Normal = 0x00,
        Compelling = 0x01
    }
}
