using System;
using PrideRel.Core.Interfaces;

namespace PrideRel.Core
{
	//This class represents a payment made to a "Creator" as a recompense for having written game content.
	public class CreatorPayment : Entity, IWorldContained
	{
		/// <summary>
		/// The user who was paid. The World property ties each payment to one world.
		/// </summary>
		public virtual User Creator {get;set;}
		public virtual DateTime DateTimePaid {get;set;}
		public virtual string ToEmailAddress {get;set;}
		/// <summary>
		/// The amount is stored as a decimal in pounds sterling.
		/// </summary>
		public virtual decimal GBPAmount {get;set;}
		public virtual World World {get;set;}
	}
}
