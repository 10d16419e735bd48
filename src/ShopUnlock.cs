/*
 * Entity recording which user unlocked which shop and when.
 */
using System;

namespace PrideRel.Core
{
    public class ShopUnlock:Entity
    {
        public virtual User ForUser { get; set; }
        public virtual Shop ForShop { get; set; }
        public virtual DateTime UnlockedAt { get; set; }
    }
}
