/*
 * An empty class with no members; it does not derive from Entity.
 */
namespace PrideRel.Core.GameEntities.Geography
{
    public class EntityBehaviour
    {
    }
}
