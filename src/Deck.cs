/*
 * Describes a deck belonging to a world, with its name, image, description, ordering position,
 * availability frequency, draw size and maximum card count.
 */
namespace PrideRel.Core
{
    using Enums;
    using Interfaces;

    public class Deck : Entity, IWorldContained
    {
        public virtual World World { get; set; }

        public virtual string Name { get; set; }

        public virtual string ImageName { get; set; }

        public virtual int Ordering { get; set; }

        public virtual string Description { get; set; }

        public virtual Frequency Availability { get; set; }

        public virtual int DrawSize { get; set; }

        public virtual int MaxCards { get; set; }
    }
}
