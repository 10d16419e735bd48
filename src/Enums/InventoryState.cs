/*
 * Normal (0) or Expanded (1) inventory state, with Normal as the default.
 */
namespace PrideRel.Core.Enums {
    public enum InventoryState {
        Normal,
        Expanded
    }
}
