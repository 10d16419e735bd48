namespace PrideRel.Core.Help
{
    /// <summary>
    /// This tooltip can be used as a helper, linking to some
    /// stock help text, or as the object that gets output as
    /// the "hover-over help" on an entity.cs / config field.
    /// </summary>
    public class HelpTooltip
    {
        private string _message;
        private string _inner;
        private string _script;
        private string _cssClass;

        public HelpTooltip(string message)
        {
            Message = message;
            // Only this constructor supplies the "[?]" marker; the others take Inner as given,
            // even null.
            Inner = "[?]";
        }

        public HelpTooltip(string message, string inner)
        {
            Message = message;
            Inner = inner;
        }

        public HelpTooltip(string message, string inner, string script)
        {
            Message = message;
            Inner = inner;
            Script = script;
        }

        public string Script
        {
            get { return _script; }
            set { _script = value; }
        }

        public string Inner
        {
            get { return _inner; }
            set { _inner = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// No constructor sets this, so it stays null until assigned.
        /// </summary>
        public string Css_class
        {
            get { return _cssClass; }
            set { _cssClass = value; }
        }

        /// <summary>
        /// Uses Message only, so a null Message gives a newline followed by "()".
        /// </summary>
        public override string ToString()
        {
            return "\n(" + Message + ")";
        }
    }
}
