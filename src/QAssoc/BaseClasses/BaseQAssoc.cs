/*
 * A base class for quality associations: an Entity implementing IQAssoc that holds a linked
 * Quality and its id, plus its own name, description and image strings and nullable nature,
 * category and allowed-on values.
 */
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc.Interfaces;


namespace PrideRel.Core.QAssoc.BaseClasses
{
    public class BaseQAssoc : Entity, IQAssoc
    {
        public virtual Quality AssociatedQuality { get; set; }
        public virtual int AssociatedQualityId { get; set; }
        public virtual string QualityName { get; set; }
        public virtual string QualityDescription { get; set; }
        public virtual string QualityImage { get; set; }
        public virtual Nature? QualityNature { get; set; }
        public virtual Category? QualityCategory { get; set; }
        public virtual QualityAllowedOn? QualityAllowedOn { get; set; }

        public override string ToString()
        {
            // Takes the name from the linked Quality rather than QualityName, so AssociatedQuality
            // must be set or this throws NullReferenceException.
            return AssociatedQuality.Name;
        }
    }
}
