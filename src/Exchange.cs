using System.Collections.Generic;

namespace PrideRel.Core {
    /// <summary>
    /// A place Characters can gather and trade Items under certain circumstances
    /// </summary>
    public class Exchange : EntityWithName {
        public override string Name { get; set; }
        public virtual string Image { get; set; }
        public virtual string Description { get; set; }
        
        public virtual IList<Shop> Shops { get; set; }

        public virtual List<int> SettingIds { get; set; }

        /// <summary>
        /// Shops and SettingIds stay null until assigned, so callers must check before iterating
        /// them.
        /// </summary>
        public Exchange()
        {

        }
    }
}
