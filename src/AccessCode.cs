using System;
using System.Collections.Generic;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc;
using PrideRel.Core.GameEntities.Geography;

namespace PrideRel.Core
{
    /// <summary>
    /// Grants the qualities in QualitiesAffected and the Tag to a player who uses the code, and
    /// records each use in AccessCodeUses.
    /// </summary>
    public class AccessCode : Entity, IWorldContained, ITagged
    {
        public AccessCode()
        {
            // Both lists start empty rather than null, so Remaining can count uses and callers can
            // add effects without a null check.
            QualitiesAffected = new List<AccessCodeQEffect>();
            AccessCodeUses = new List<AccessCodeUse>();
        }

        /// <summary>
        /// The quality effects applied when this code is used.
        /// </summary>
        public virtual IList<AccessCodeQEffect> QualitiesAffected { get; set; }

	/// <summary>
	/// The name by which the building will be known in-game.
	/// </summary>
        public virtual string Name { get; set; }

	/// <summary>
	/// The name of the image file, if any, that will be used to illustrate the building.
	/// </summary>
        public virtual string ImageName { get; set; }

	/// <summary>
	/// The message that appears when the player clicks on building.
	/// </summary>
        public virtual string InitialMessage { get; set; }

	/// <summary>
	/// The message that appears when the qualities are successfully applied to the player.
	/// </summary>
        public virtual string CompletedMessage { get; set; }

	/// <summary>
	/// The tooltip of the button and the title of the dialog shown on populated building
	/// </summary>
        public virtual string ItemName { get; set; }

	/// <summary>
	/// The tag that will be applied to the player when the code is successfully applied.
	/// </summary>
	public virtual string Tag { get; set; }

	/// <summary>
	/// The number of times a player may use this code (usually)
	/// </summary>
	public virtual int? Uses { get; set; }

	/// <summary>
	/// Describes a time before which this building will be activatable, and after which it will be deactivatable.
	/// </summary>
	public virtual DateTime? ExpiresAt { get; set; }	

	/// <summary>
	/// A user whose Personae should adopt this Access Code. 
	/// </summary>
	public virtual AppliesTo AppliesTo { get; set; }

	/// <summary>
	/// The number of times this access code has applied to persons.
	/// </summary>
	public virtual int TimesUsed { get; set; }

	/// <summary>
	/// The various users who have used this bit of shared content.
	/// </summary>
	public virtual IList<AccessCodeUse> AccessCodeUses { get; set; }

	/// <summary>
	/// The world from which this encountertype originates.
	/// </summary>
	public virtual World World { get; set; }

        /// <summary>
        /// The Act associated with this EncounterCode
        /// </summary>
        public virtual Act Act { get; set; }

	/// <summary>
	/// If this code should trigger the adoption of an alternate persona, a tag will have to be added
	/// to the players identity list to ensure the user can identify the content.
	/// </summary>
	public virtual AccessCodeVisibility Visibility { get; set; }

	public virtual User Inviter { get; set; }

	/// <summary>
	/// How many times this code can be used again, given its @Uses@ and how many times it
	/// has already occurred; could return negative ints.
	/// </summary>
	public virtual int? Remaining
	{
		get
		{
			// A null Uses means no limit, so there is no remaining count to give.
			if (Uses == null)
				return null;
			else
			{
				// Only recorded AccessCodeUses are counted, not TimesUsed; for example, Uses 3
				// with 4 recorded uses gives -1.
				return Uses - AccessCodeUses.Count;
			}
		}
	}
    }
}
