/*
 * Tagged objects expose read-only Tag and Name strings.
 */
namespace PrideRel.Core.Interfaces {
    public interface ITagged {
        string Tag { get; }
        string Name { get; }
    }
}
