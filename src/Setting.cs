/*
 * A setting within a world, owned by a user identified by name. It groups personae, instances, a
 * starting area and domicile, an exchange, and whether items may be used there. The constructor
 * gives both collections empty lists, so callers can add to them without null checks. Edit and
 * view rights are both decided by an exact string match against OwnerName.
 */
using System.Collections.Generic;
using PrideRel.Core.GameEntities;
using PrideRel.Core.Interfaces;

namespace PrideRel.Core
{
    public class Setting : Entity, IWorldContained
    {
        #region Fields
        private World _world;
        private string _name;
        private string _ownerName;
        private IList<Persona> _personae;
        private Area _startingArea;
        private Domicile _startingDomicile;
        private IList<Instance> _instances;
        private bool _canUseItemsHere;
        private Exchange _exchange;
        private string _description;
        
        #endregion

        #region Properties

        public virtual World World
        {
            get { return _world; }
            set { _world = value; }
        }

        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public virtual string OwnerName
        {
            get { return _ownerName; }
            set { _ownerName = value; }
        }

        public virtual IList<Persona> Personae
        {
            get { return _personae; }
            set { _personae = value; }
        }

        public virtual Area StartingArea
        {
            get { return _startingArea; }
            set { _startingArea = value; }
        }

        public virtual Domicile StartingDomicile
        {
            get { return _startingDomicile; }
            set { _startingDomicile = value; }
        }

        public virtual IList<Instance> Instances
        {
            get { return _instances; }
            set { _instances = value; }
        }

        public virtual bool ItemsUsableHere
        {
            get { return _canUseItemsHere; }
            set { _canUseItemsHere = value; }
        }

        public virtual Exchange Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }

        #endregion

        #region Constructors

        public Setting()
        {
            Personae = new List<Persona>();
            Instances = new List<Instance>();
        }

        #endregion

        /// <summary>
        /// The match is ordinal and case-sensitive, so an owner named "Owner" and a user named
        /// "owner" give false. If OwnerName and userName are both null, the equality returns true.
        /// </summary>
        public virtual bool CanEdit(string userName)
        {
            return OwnerName == userName;
        }

        /// <summary>
        /// This uses the same rule as CanEdit, so anyone who can view can also edit, but a change
        /// to one method does not carry over to the other.
        /// </summary>
        public virtual bool CanView(string userName)
        {
            return OwnerName == userName;
        }

        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Returns Name, which is null until it is set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
