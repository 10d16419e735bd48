/*
 * Builds the message for a quality held through a possession that may have a relationship. The
 * level comes from the relationship when one is given, and otherwise from the possession. A custom
 * description for that level wins. Otherwise the text is the quality name, then the related
 * object's name if there is one, then the level description in brackets.
 */
using System;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.Result.QualityChangeMessages
{
	public class RelationshipQualityChangeMessage : QualityChangeMessage
	{
		public RelationshipQualityChangeMessage(IQPossessionWithRelationship qPossession, Relationship relationship)
		{
			StoreQualityInfo(qPossession.AssociatedQuality);

            // Only the custom-description branch sets _shareMessage; the other branches leave it
            // unset.
            string description = qPossession.AssociatedQuality.GetDescriptionForChange(relationship == null ? qPossession.Level : relationship.Level);
            if (!String.IsNullOrEmpty(description))
            {
                _message = description;
                _shareMessage = description;
            }
            else if (relationship == null)
            {
                _message = qPossession.AssociatedQuality.Name + " (" + qPossession.AssociatedQuality.QualityLevelDescription(qPossession.Level) + ")";
            }
            else
            {
                _message = qPossession.AssociatedQuality.Name + " "
                           + relationship.Object.Name + " (" + qPossession.AssociatedQuality.QualityLevelDescription(relationship.Level) + ")";

            }
		}
	}
}
