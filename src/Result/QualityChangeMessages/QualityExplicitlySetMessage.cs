/*
 * Builds the message shown when a quality is set directly to a new level. A non-empty description
 * from the quality always wins. Otherwise the wording depends on whether the level is positive,
 * and then on the quality's category and nature. A metaquality note is added when the quality is
 * allowed on the user.
 */
using System;
using PrideRel.Core.Result;

namespace PrideRel.Core.Result.QualityChangeMessages
{
    [Serializable]
    public class QualityExplicitlySetMessage : CoreMessage, IQualityChangeMessage
    {
        public QualityExplicitlySetMessage(Quality q, int newLevel)
            : base()
        {
            this.Image = q.GetImageForLevel(newLevel);
            this.ImageTooltip = q.Description;

            // The quality can supply its own text for this level, which takes priority over any
            // wording built below.
            string desc = q.GetDescriptionForChange(newLevel);

            if(!String.IsNullOrEmpty(desc))
            {
                this.Message = desc;
            }
            else if(newLevel > 0)
            {

                //You accomplished something: improved a Quality.
                if(q.Nature == Enums.Nature.Thing)
                {
                    // Thing-natured qualities are reported as a count, so setting one to 3 gives
                    // "You now have 3 of this".
                    Message = "You now have " + newLevel + " of this: '" + q.Name + "'";
                }
                else
                {
                    // Other natures describe the level through QualityLevelDescription instead of
                    // the raw number.
                    Message = "An occurrence! Your '" + q.Name + "' Quality is now " +
                        q.QualityLevelDescription(newLevel) + "!";
                }
            }
            else
            {
                //If the quality is in the 'Progress' category, resetting to zero
                //is 'a conclusion'
                if(q.Category == Enums.Category.Progress)
                {
                    // Reached only when no custom text exists and newLevel is zero or below.
                    // Progress qualities get this wording whatever their nature.
                    Message = "'" + q.Name +
                                      "' has been reset: a conclusion, or a new beginning?";
                }
                else
                {
                    if(q.Nature == Enums.Nature.Thing)
                    {
                        Message = "You no longer have any of this: '" + q.Name + "'";
                    }
                    else
                    {
                        Message = "Your '" + q.Name + "' Quality has gone!";
                    }
                }
            }

            // This check runs after every branch, including custom text, so the note is appended
            // to whichever message was chosen.
            if(q.AllowedOn == Enums.QualityAllowedOn.User)
            {
                Message += "[This is a metaquality! It will appear on your user profile, and may unlock new starting options in other worlds.]";
            }
        }
    }
}
