/*
 * Named bank sizes whose hex values are 10, 20, 30, 50 and 100 in decimal.
 */
namespace PrideRel.Core.Enums {
    public enum ActionBankSize {
        Burst = 0xA,
        Session = 0x14,
        Feast = 0x1E,
        Banquet = 0x32,
        Luxury = 0x64,
    }
}
