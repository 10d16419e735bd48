/*
 * Declares an Achievement entity that adds no members beyond Entity.
 */
namespace PrideRel.Core
{
    public class Achievement : Entity
    {
    }
}
