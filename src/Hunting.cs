/*
 * Tracks one character hunting another from a start time, and turns the minutes since then into a
 * bonus based on one of the hunter's qualities. The constructor stamps the start time from the
 * shared clock, and the bonus method reads that clock again to measure elapsed time.
 */
using System;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
    public class Hunting : Entity 
    {
        private Character _hunter;
        private Character _hunted;
        private DateTime _fromDateTime;

        #region Persistent Properties

        public virtual Character Hunter
        {
            get { return this._hunter; }
            set { this._hunter = value; }
        }
        public virtual Character Hunted
        {
            get { return this._hunted; }
            set { this._hunted = value; }
        }
        public virtual System.DateTime FromDateTime
        {
            get { return this._fromDateTime; }
            set { this._fromDateTime = value; }
        }

        #endregion


        public Hunting()
        {
            FromDateTime = Clock.Instance.Now();
        }

	    public virtual int CurrentBonusFrom(string bonusBasedOnQuality)
	    {
	        var elapsedTime = Clock.Instance.Now().Subtract(FromDateTime);
	        double ticks = elapsedTime.TotalMinutes / 15;
            // One tick per full 15 minutes: 47 minutes gives 3.13, floored to 3 ticks.
            var numTicks = (int) Math.Floor(ticks);
	        double itemToHuntLevel = Hunter.GetEffectiveQualityLevel(bonusBasedOnQuality);
	        double percentageMatchForCapitalCityQualities = itemToHuntLevel / 50;
	        double rawBonus = numTicks * percentageMatchForCapitalCityQualities;
	        // With an effective level of 20, each tick adds 0.4, so 3 ticks give 1.2, rounded up
	        // to 2; the result never exceeds the level itself.
	        var roundedUpBonus = (int) Math.Ceiling(rawBonus);

            //Max bonus is at that level
            if (roundedUpBonus > itemToHuntLevel) return (int)itemToHuntLevel;
            else return roundedUpBonus;
	    }
    }
}
