/*
 * Weights run from Ubiquitous at 1000 down to Rarererest at 1, each explicitly numbered.
 */
namespace PrideRel.Core.Enums {
    public enum Distribution {
        Ubiquitous = 1000,
        Abundant = 500,
        Frequent = 200,
        Standard = 100,
        Infrequent = 80,
        VeryInfrequent = 50,
        Unusual = 20,
        Rare = 10,
        Rarererest = 1
    }
}
