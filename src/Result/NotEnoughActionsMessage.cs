/*
 * Builds a fixed message for a player who lacks actions, setting its HTML text, an image key and a
 * tooltip; the bracketed tokens stay verbatim in the text.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class NotEnoughActionsMessage : CoreMessage
    {

        public NotEnoughActionsMessage() 
        {
            _message = @"<p>You don't have enough actions for that! Your options:
<br/>&nbsp;&nbsp;- Wait patiently for your action candle to refresh.
<br/>&nbsp;&nbsp;- [fatelink] to use
<br/>&nbsp;&nbsp;- [sharelink]

</p>";
            this.Image = "exclamation";
            this.ImageTooltip = "You need more actions!";
        }
    }
}
