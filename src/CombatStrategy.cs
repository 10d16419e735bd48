/*
 * An entity with no members beyond the Id it inherits from Entity.
 */
namespace PrideRel.Core
{
    public class CombatStrategy : Entity
    {
    }
}
