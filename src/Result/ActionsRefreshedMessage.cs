/*
 * Builds a fixed refresh notice whose client script carries the new current and daily action
 * levels, e.g. setActionsLevel(3,10).
 */
using System;
using PrideRel.Core.Result;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class ActionsRefreshedMessage : CoreMessage
    {

        public ActionsRefreshedMessage(Int32 newCurrentLevel, Int32 newDailyLevel)
        {

            _message = "Your actions have been refreshed!";
            Image = "running";
            Script = "setActionsLevel(" + newCurrentLevel + "," + newDailyLevel + ")";
        }
     
    }
}
