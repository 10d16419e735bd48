/*
 * Stores leveled descriptions as one string: each entry is a start level and text joined by an
 * inner separator, and entries are joined by an outer separator. GetLevelDescriptions parses that
 * string and GetLevelDescriptionText writes it back. The lookup, add and remove methods each parse
 * the whole string, then search it or change it and rewrite it.
 */
using System.Collections.Generic;
using System.Linq;

namespace PrideRel.Core.ExtensionMethods
{
    public static class QualityDescriptionHelper
    {
        /// <summary>
        /// Picks the entry with the highest start not above level. With starts 0 and 5, level 7
        /// yields the 5 entry and level -1 yields null. Entries with equal starts keep their text
        /// order, so the first one wins.
        /// </summary>
        public static T GetQualityDescription<T>(string descriptionLevelText, int level) where T : QualityDescription, new ()
        {
            var orderedDescriptions = 
                from x in GetLevelDescriptions<T>(descriptionLevelText)
                where level >= x.DescriptionStartsAt
                orderby x.DescriptionStartsAt descending
                select x;

            return orderedDescriptions.FirstOrDefault();
        }

        /// <summary>
        /// Drops every entry matching both start and text, duplicates included; a null Description
        /// matches empty text.
        /// </summary>
        public static string RemoveLevelDescriptionFromLevelDescriptions<T>(string levelDescriptionText, T qualityDescription) where T : QualityDescription, new ()
        {
            var levelDescriptions = GetLevelDescriptions<T>(levelDescriptionText);
            return GetLevelDescriptionText(from l in levelDescriptions
                                           where l.Description != (qualityDescription.Description ?? string.Empty) || l.DescriptionStartsAt != qualityDescription.DescriptionStartsAt
                                           select l);
        }

        public static string AddLevelDescription<T>(string levelDescriptionText, T qualityDescription) where T : QualityDescription, new()
        {
            // Appends at the end without sorting or checking for duplicates.
            var levelDescriptions = GetLevelDescriptions<T>(levelDescriptionText).ToList();
            levelDescriptions.Add(qualityDescription);
            return GetLevelDescriptionText(levelDescriptions);
        }

        public static string GetLevelDescriptionText<T>(IEnumerable<T> levelDescriptions) where T : QualityDescription, new()
        {
            return string.Join(QualityDescription.OUTER_LEVEL_DESCRIPTION_SEPARATOR.ToString(), levelDescriptions.Select(x => x.DescriptionStartsAt + QualityDescription.INNER_LEVEL_DESCRIPTION_SEPARATOR.ToString() + x.Description).ToArray());
        }

        public static IEnumerable<T> GetLevelDescriptions<T> (string levelDescriptionText) where T : QualityDescription, new()
        {
            // Null or empty input yields an empty sequence, and nothing is parsed until the result
            // is enumerated.
            if (!string.IsNullOrEmpty(levelDescriptionText))
            {
                // Segments without the inner separator, or with a non-integer start, are skipped
                // silently. Only the part before any second inner separator becomes the
                // description.
                string[] levelDescriptionTextSplit = levelDescriptionText.Split(QualityDescription.OUTER_LEVEL_DESCRIPTION_SEPARATOR);
                var results = from level in levelDescriptionTextSplit
                              where level.Contains(QualityDescription.INNER_LEVEL_DESCRIPTION_SEPARATOR)
                              select level.Split(QualityDescription.INNER_LEVEL_DESCRIPTION_SEPARATOR);

                foreach (var result in results)
                {
                    int number;
                    if (int.TryParse(result[0], out number))
                    {
                        yield return new T { Description = result[1], DescriptionStartsAt = number };
                    }
                }
            }
        }
    }
}
