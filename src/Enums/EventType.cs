/*
 * Four event types, numbered implicitly 0 to 3 in declaration order.
 */
namespace PrideRel.Core.Enums
{
    public enum EventType
    {
        Default,
        RareDefault,
        Success,
        RareSuccess
    }
}
