/*
 * Holds a description string and the position it starts at, with separator characters for two
 * nesting levels.
 */
namespace PrideRel.Core.ExtensionMethods
{
    public class QualityDescription
    {
        public const char INNER_LEVEL_DESCRIPTION_SEPARATOR = '|';
        public const char OUTER_LEVEL_DESCRIPTION_SEPARATOR = '~';

        public int DescriptionStartsAt { get; set; }
        public string Description { get; set; }

    }
}
