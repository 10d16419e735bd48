/*
 * Maps a Genre value to its display text: four values get hand-written wording with spaces or
 * punctuation, and every other value falls back to its enum name.
 */
using PrideRel.Core.Enums;

namespace PrideRel.Core.ExtensionMethods.EnumExtensionMethods
{
    public static class GenreExtensionMethods
    {
        public static string DisplayText(this Genre genre)
        {
            switch (genre)
            {
                case Genre.NotYetSpecified:
                    return "Not Yet Specified";
                case Genre.SF:
                    return "Science Fiction";
                case Genre.PostApocalyptic:
                    return "Post-Apocalyptic";
                case Genre.YouCantLabelMe:
                    return "You Can't Label Me";
                // Any value without a case, including a number not declared in Genre, returns the
                // raw ToString result.
                default:
                    return genre.ToString();
            }
        }
    }
}
