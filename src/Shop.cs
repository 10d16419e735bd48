/*
 * Shop is an entity that holds a name, image, description, ordering value, an Exchange,
 * availabilities and unlock-cost requirements, each exposed through a virtual property backed by a
 * private field.
 */
using System.Collections.Generic;
using System.Collections;
using PrideRel.Core.QAssoc;

namespace PrideRel.Core
{
    public class Shop : Entity
    {
        private string name;
        private string image;
        private string description;
        private int ordering;
        private Exchange exchange;
        private IList<Availability> availabilities;
        private IList<ShopQRequirement> unlockCost;

        public Shop()
        {
            // Only UnlockCost gets an empty list here, so callers can add requirements right away;
            // Availabilities stays null until it is assigned.
            UnlockCost = new List<ShopQRequirement>();
        }

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual string Image
        {
            get { return image; }
            set { image = value; }
        }
        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        public virtual int Ordering
        {
            get { return ordering; }
            set { ordering = value; }
        }

        public virtual Exchange Exchange
        {
            get { return exchange; }
            set { exchange = value; }
        }

        /// <summary>
        /// A new Shop starts with this as null, so check it before enumerating or adding to it.
        /// </summary>
        public virtual IList<Availability> Availabilities
        {
            get { return availabilities; }
            set { availabilities = value; }
        }

        public virtual IList<ShopQRequirement> UnlockCost
        {
            get { return unlockCost; }
            set { unlockCost = value; }
        }

    }
}
