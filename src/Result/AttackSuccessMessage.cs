/*
 * Builds an attack-success notice: one of ten fixed texts naming the defender is picked at random,
 * while the image, tooltip and client script are fixed. Every text needs defender.Name, and two
 * also need the defender's Gender.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class AttackSuccessMessage: CoreMessage
    {
        public AttackSuccessMessage(Character defender)
        {
            Random rand = new Random();
            // Next's upper bound is exclusive, so msgNum runs 1 to 10 and every value matches a
            // case, leaving _message always set.
            int msgNum = rand.Next(1, 11);
            
            switch (msgNum) {
                case 1:
                    _message = "You have murdered " + defender.Name + " with style and distinction. Well done.";
                    break;
                case 2:
                    _message = defender.Name + " spotted you at the last second, but too late!";
                    break;
                case 3:
                    _message = "You stepped from the shadows and did something appalling to " + defender.Name + ". Well done.";
                    break;
                case 4:
                    _message = "Your attack on " + defender.Name + " succeeded. There are some distressing screams, but only briefly.";
                    break;
                case 5:
                    _message = "There was no hiding place for " + defender.Name + "! Your attack was inescapable!";
                    break;
                case 6:
                    // The pronoun text comes from DescriptiveText.ObjectPronoun for the defender's
                    // gender, as in case 8.
                    _message = defender.Name + " evaded your knife. So you shot " + DescriptiveText.ObjectPronoun(defender.Gender) + "! And the peanut gallery can stop complaining. Strictly speaking, it's within the rules.";
                    break;
                case 7:
                    _message = defender.Name + " tripped and fell on your knife. Silly thing.";
                    break;
                case 8:
                    _message = defender.Name + " scurried like a rat! But you were everywhere! You have defeated " + DescriptiveText.ObjectPronoun(defender.Gender) + " handily.";
                    break;
                case 9:
                    _message = "Murder most foul. If also most elegant. At " + defender.Name + "'s expense";
                    break;
                case 10:
                    _message = "Let us drink a toast to the memory of " + defender.Name + ", who knew no better than to tangle with you.";
                    break;
            }

         
            Image = "knifeting";
            ImageTooltip = "You are cunning, and ferocious. Well done.";

            // The script names decrementRemainingActions; the string keeps its leading space.
            Script = " decrementRemainingActions();";
        }
    }
}
