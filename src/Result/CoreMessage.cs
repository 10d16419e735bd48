using System;

namespace PrideRel.Core.Result
{
    /// <summary>
    /// The base of every message for the player. Subclasses write the text, tooltip and
    /// visualisation through their protected fields.
    /// </summary>
    [Serializable]
    public class CoreMessage : ICoreMessage
    {
        protected string _message;
        protected string _imagetooltip;
        protected string _visualization;

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public string ImageTooltip
        {
            get { return _imagetooltip; }
            set { _imagetooltip = value; }
        }

        public string Visualization
        {
            get { return _visualization; }
        }

        public string Image { get; set; }
        public string Headline { get; set; }
        public string CombatMessage { get; set; }
        public string RelevantQualityName { get; set; }
        public int? RelevantQualityId { get; set; }
        public string Script { get; protected set; }

        public string MessageType
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// The script inside a script element, or an empty string when there is none.
        /// </summary>
        public string RenderScript()
        {
            if (string.IsNullOrEmpty(Script))
                return string.Empty;
            return "<script type=\"text/javascript\">" + Script + "</script>";
        }

        public override string ToString()
        {
            return _message;
        }

        protected void StoreQualityInfo(Quality q)
        {
            RelevantQualityName = q.Name;
            RelevantQualityId = q.Id;
        }
    }
}
