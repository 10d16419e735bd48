using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssocExtensions
{
    public static class QAssocListExtensions
    {
        /// <summary>
        /// Sets the level of the entry for q, adding a new one when there is none, and returns it.
        /// </summary>
        public static T AddQuality<T>(this IList<T> list, Quality q, int level = 0) where T : class, IQPossession, new()
        {
            var entry = list.FirstOrDefault(x => x.AssociatedQuality == q);
            if (entry == null)
            {
                entry = new T { AssociatedQuality = q };
                list.Add(entry);
            }
            entry.Level = level;
            return entry;
        }

        /// <summary>
        /// Removes every entry for q; true when one was removed.
        /// </summary>
        public static bool RemoveQuality<T>(this IList<T> list, Quality q) where T : IQAssoc
        {
            var entries = list.Where(x => x.AssociatedQuality == q).ToList();
            foreach (var entry in entries)
                list.Remove(entry);
            return entries.Any();
        }
    }
}
