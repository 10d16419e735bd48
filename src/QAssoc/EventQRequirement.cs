/*
 * Declares a requirement subclass that adds nothing to BaseQRequirement but a parameterless
 * constructor.
 */
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    public class EventQRequirement : BaseQRequirement
    {
        public EventQRequirement() {}
    }
}
