using System;

namespace PrideRel.Core.Result
{
    /// <summary>
    /// Every shorter constructor chains into the four-argument one. The headline always equals the
    /// message unless one is passed explicitly. The image defaults to "exclamation" and the tooltip
    /// to "A thing has happened!".
    /// </summary>
    [Serializable]
    public class InfoMessage : CoreMessage
    {
        // A string message for issues in which no icon is required.
        public InfoMessage(string message)
            : this(
                message, // message
                "exclamation", // image
                "A thing has happened!", // imageTooltip
                message // headline
                ) {}

        // When no image tooltip nor headline is specified, let's just reuse the message we currently have
        public InfoMessage(string message, string image)
            : this(
                message, // message
                image, // image
                "A thing has happened!", // imageTooltip
                message // headline
                ) { }


        // When only no headline is specified, let's just reuse the message that we currently have
        public InfoMessage(string message, string image, string imageTooltip)
            : this(
                message, // message
                image, // image
                imageTooltip, // imageTooltip
                message // headline
                ) { }

        // Constructor that takes explicit everything
        public InfoMessage(string message, string image, string imageTooltip, string headline)
            : base() {
            // Writes the backing field directly, as the other messages in this namespace do.
            _message = message;
            this.Image = image;
            this.ImageTooltip = imageTooltip;
            this.Headline = headline;
        }
    }
}
