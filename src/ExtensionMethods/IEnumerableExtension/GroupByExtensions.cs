using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Interfaces;

namespace PrideRel.Core.ExtensionMethods.IEnumerableExtension
{
	public static class GroupByExtensions
	{
		/// <summary>
		/// Groups and orders items in an IEnumerable by their tag convention.
		/// 
		/// Items without tags appear in the dictionary as string.empty
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="taggedItems"></param>
		/// <returns></returns>
		public static Dictionary<string, List<T>> GroupByTag<T>(this IEnumerable<T> taggedItems) where T : ITagged
		{
			// Items are sorted by Name before grouping, so each list keeps name order. Tags that
			// differ only in case or surrounding spaces share one key.
			return taggedItems
				.OrderBy(x => x.Name)
				.GroupBy(x => (x.Tag ?? string.Empty).ToUpper().Trim())
				.OrderBy(x => x.Key)
				.ToDictionary(y => y.Key, y => y.ToList());

		}
	}
}
