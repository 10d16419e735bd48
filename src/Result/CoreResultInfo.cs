/*
 * Collects a result's primary and secondary messages with a success flag; both lists start empty,
 * and AddMessage and AddSecondaryMessage never put null into them.
 */
using System.Collections.Generic;
using System.Linq;

namespace PrideRel.Core.Result
{
    /// <summary>
    /// Gathers the messages of one action and whether it succeeded. Null messages are skipped,
    /// since a quality change can answer with none.
    /// </summary>
    public class CoreResultInfo
    {
        /// <summary>
        /// With no argument, a result starts as a success.
        /// </summary>
        public CoreResultInfo() : this(true)
        {
        }

        public CoreResultInfo(bool success)
        {
            Success = success;
            Messages = new List<ICoreMessage>();
            SecondaryMessages = new List<ICoreMessage>();
        }

        public bool Success { get; set; }
        public IList<ICoreMessage> Messages { get; set; }
        public IList<ICoreMessage> SecondaryMessages { get; set; }

        public void AddMessage(ICoreMessage message)
        {
            if (message != null)
                Messages.Add(message);
        }

        public void AddSecondaryMessage(ICoreMessage message)
        {
            if (message != null)
                SecondaryMessages.Add(message);
        }

        /// <summary>
        /// Copies messages only; other.Success is ignored, so the caller decides the combined flag.
        /// </summary>
        public void Append(CoreResultInfo other)
        {
            foreach (var message in other.Messages)
                AddMessage(message);
            foreach (var message in other.SecondaryMessages)
                AddSecondaryMessage(message);
        }

        public string GetMessagesAsString()
        {
            // Joins only the primary messages, with single spaces; with none it returns an empty
            // string.
            return string.Join(" ", Messages.Select(x => x.ToString()).ToArray());
        }
    }
}
