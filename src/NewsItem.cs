/*
 * Holds one news entry: its heading, image, timestamp, HTML body and a premium flag, each stored
 * in a plain backing field. Every property is virtual and does nothing beyond get and set.
 */
using System;

namespace PrideRel.Core {
    public class NewsItem : Entity {
        private string _heading;
        private string _image;
        private DateTime _atDateTime;
        private string _html;
        /// <summary>
        /// Nullable, so the premium flag can be absent as well as true or false.
        /// </summary>
        private bool? _isForPremium;
        public virtual string Heading {
            get { return _heading; }
            set { _heading = value; }
        }
        public virtual string Image {
            get { return _image; }
            set { _image = value; }
        }
        public virtual DateTime AtDateTime {
            get { return _atDateTime; }
            set { _atDateTime = value; }
        }
        public virtual string Html {
            get { return _html; }
            set { _html = value; }
        }
        public virtual bool? IsForPremium {
            get { return _isForPremium; }
            set { _isForPremium = value; }
        }
    }
}
