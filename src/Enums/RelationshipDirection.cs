/*
 * AsObject, AsSubject or NoDirection, numbered 0 to 2, with AsObject as the default.
 */
namespace PrideRel.Core.Enums {
    public enum RelationshipDirection {
        AsObject,
        AsSubject,
        NoDirection
    }
}
