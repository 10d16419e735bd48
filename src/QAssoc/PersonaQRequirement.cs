/*
 * Marker subclass of BaseQRequirement that adds no members of its own.
 */
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc {

    public class PersonaQRequirement : BaseQRequirement {
    }
}
