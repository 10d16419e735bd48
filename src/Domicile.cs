/*
 * Holds a domicile of a world: its name, description and image, plus a maximum hand size and a
 * defence bonus, all as overridable properties.
 */
namespace PrideRel.Core
{
    using Interfaces;

    public class Domicile : Entity, IWorldContained
    {
        public virtual string Name { get; set; }

        public virtual string Description { get; set; }

        public virtual string ImageName { get; set; }

        public virtual int MaxHandSize { get; set; }

        public virtual int DefenceBonus { get; set; }

        public virtual World World { get; set; }
    }
}
