/*
 * Genres are numbered implicitly from NotYetSpecified at 0 to YouCantLabelMe at 12; inserting a
 * member shifts later values.
 */
namespace PrideRel.Core.Enums {
    public enum Genre {
        NotYetSpecified,
        Experimental,
        Drama,
        Romance,
        Fantasy,
        SF,
        PostApocalyptic,
        Historical,
        Educational,
        Comedy,
        Crime,
        Horror,
        YouCantLabelMe
    }
}
