/*
 * Converts between quality levels and experience points, where the cost of each next level grows
 * by one point until the grind cap and then stays at the cap. The public cost methods all derive
 * from GetCostForIncreaseFromZero by taking differences of cumulative totals.
 * SetNewLevelForXPChange mutates a possession's Level and XP in place, spending gains level by
 * level upwards or drawing losses from XP and then whole levels downwards.
 */
using System;
using System.Linq;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.Strategies
{
    public class XPChangeStrategy
    {
        public int GetCostForIncreaseFromTo(int from, int to, int grindCap)
        {
            int costFromZeroToFrom = GetCostForIncreaseFromZero(from, grindCap);
            int costFromZeroToTo = GetCostForIncreaseFromZero(to, grindCap);

            return costFromZeroToTo - costFromZeroToFrom;
        }

        public int GetCostForIncreaseFromZero(int to, int grindCap)
        {
            int cost;

            if (to <= grindCap)
            {
                // This is the triangular number to(to+1)/2; for to = 3 it gives (16 - 4) / 2 = 6,
                // the sum 1 + 2 + 3.
                cost = (int)(Math.Pow((to + 1), 2) - (to + 1)) / 2;
            }
            else
            {
                //The level is equal to the grind's cap times Level minus grind cap, add to the cost for increase from zero to grindcap
                cost = (int)(Math.Pow((grindCap + 1), 2) - (grindCap + 1)) / 2;
                // Each level past the cap costs exactly grindCap; with grindCap 5 and to 7 the
                // total is 15 + 5 * 2 = 25.
                cost += grindCap * (to - grindCap);
            }

            return cost;
        }

        public int GetCostForIncreaseFromToWithSpareXp(int from, int to, int spareXp, int grindCap)
        {
            return this.GetCostForIncreaseFromTo(from, to, grindCap) - spareXp;
        }

        /// <summary>
        /// Gives the cumulative points a possession represents, e.g. level 3 with 1 spare XP below
        /// the cap is 6 + 1 = 7.
        /// </summary>
        public int GetTotalChangePoints(int level, int spareXp, int grindCap)
        {
            return GetCostForIncreaseFromZero(level, grindCap) + spareXp;
        }

        public void SetNewLevelForXPChange(IQPossession qp, int xpChange)
        {
            if (xpChange > 0)
            {
                PositiveChange(qp, xpChange);
            }
            else if (xpChange < 0)
            {
                NegativeChange(qp, xpChange);
            }
        }


        #region Positive xp

        private void PositiveChange(IQPossession qp, int xpChange)
        {
            // At level 2 with XP 1 and a gain of 5, the step costs 3 - 1 = 2, leaving 3 at level 3
            // with XP 0; the next step costs 4, so the loop stops.
            while (this.CostForChangeUpOneLevel(qp) <= xpChange && (qp.AssociatedQuality.Cap == null || qp.Level < qp.AssociatedQuality.Cap))
            {
                xpChange -= this.CostForChangeUpOneLevel(qp);
                qp.Level++;
                qp.XP = 0;
            }

            // At the quality's Cap the leftover gain is discarded rather than stored as XP.
            if (qp.AssociatedQuality.Cap == null || qp.Level < qp.AssociatedQuality.Cap)
                qp.XP += xpChange;
        }

        #endregion

        #region Negative xp

        private void NegativeChange(IQPossession qp, int xpChangeAsNegative)
        {
            int xpChange = -xpChangeAsNegative;

            // Losses no larger than the current XP never lower the level.
            if (xpChange <= qp.XP)
            {
                qp.XP -= xpChange;
                return;
            }

            xpChange -= qp.XP;
            qp.XP = 0;

            // A zero step cost, as at level 0, ends the loop so the level cannot drop further; the
            // strict comparison leaves an exact match to the final branch.
            while (xpChange > this.CostForChangeDownOneLevel(qp) && this.CostForChangeDownOneLevel(qp) > 0)
            {
                xpChange -= this.CostForChangeDownOneLevel(qp);
                qp.Level--;
                qp.XP = 0;
            }

            // Drops one more level and keeps the unspent part of that step as XP; from level 3
            // with XP 1 and a loss of 5 this ends at level 1 with XP 1, seven points down to two.
            if (xpChange > 0 && this.CostForChangeDownOneLevel(qp) > 0)
            {
                qp.XP += this.CostForChangeDownOneLevel(qp) - xpChange;
                qp.Level--;
            }
            else if (xpChange > 0)
            {
                qp.XP = Math.Max(qp.XP - xpChange, 0);
            }        
        }
        #endregion

        #region qpXPChange Helper Methods

        /// <summary>
        /// For quickly getting costs from changing up one level
        /// </summary>
        /// <param name="qp"></param>
        /// <returns></returns>
        private int CostForChangeUpOneLevel(IQPossession qp)
        {
            // Subtracts the XP already held, so a level needs only its remaining points.
            return this.GetCostForIncreaseFromToWithSpareXp(qp.Level, qp.Level + 1, qp.XP, qp.AssociatedQuality.PyramidNumberIncreaseLimit);
        }
        private int CostForChangeDownOneLevel(IQPossession qp)
        {
            int costForChangeFromPreviousLevel = 
                (this.GetCostForIncreaseFromTo(qp.Level - 1, qp.Level, qp.AssociatedQuality.PyramidNumberIncreaseLimit)
                - qp.XP); 
            return costForChangeFromPreviousLevel;
        }

        #endregion

    }
}
