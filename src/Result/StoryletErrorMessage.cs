/*
 * Builds a generic error notice with fixed text and image, assigning no Script here.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class StoryletErrorMessage : CoreMessage
    {
        public StoryletErrorMessage()
        {
            _message = "Something went wrong!..but everything's good. Click 'Done' to continue.";
            Image = "bloodstain";
        }
    }
}
