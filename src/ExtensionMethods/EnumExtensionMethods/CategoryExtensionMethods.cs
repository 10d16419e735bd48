/*
 * Maps Category values to display strings and sorts them into fixed sets that callers test for
 * membership. Names come from Enum.GetName, with overrides for one site in DisplayName and a
 * plural for Curiosity in DisplayNameSunless. The Is… and ShouldDisplayLevel checks each build a
 * fresh array and search it with LINQ Contains.
 */
using System;
using System.Linq;
using PrideRel.Core.Enums;

namespace PrideRel.Core.ExtensionMethods.EnumExtensionMethods
{
    public static class CategoryExtensionMethods
    {
        /// <summary>
        /// For a value with no defined member, Enum.GetName returns null, so this returns null.
        /// </summary>
        public static string AsString(this Category category)
        {
            return Enum.GetName(category.GetType(), category);
        }

        /// <summary>
        /// Reads world.SpecificSite, so world must not be null; on any other site this gives the
        /// same result as AsString.
        /// </summary>
        public static string DisplayName(this Category category, World world)
        {
            // Only Story, Accomplishment and Circumstance are renamed here; every other category
            // falls through to its enum name.
            if ((world.SpecificSite == SpecificSite.BlackCrown))
            {
                if (category == Category.Story)
                    return "Performance";

                if (category == Category.Accomplishment)
                    return "Personal";

                if (category == Category.Circumstance)
                    return "Triangulation";
            }
            
            return Enum.GetName(category.GetType(), category);
        }

        public static bool IsForStatus(this Category category)
        {
            return
                new[]
                {
                    Category.MajorLateral, Category.MinorLateral, Category.Objective, Category.Circumstance,
                    Category.Accomplishment, Category.Quest, Category.Story, Category.BasicAbility,
                    Category.SidebarAbility, Category.Menace, Category.Progress, Category.Avatar
                }.Contains
                    (category);
        }

        public static bool IsForThing(this Category category)
        {
            return
                new[] { Category.Curiosity, Category.Companion, Category.Goods, Category.Currency, Category.Ship}.
                    Contains(
                        category);
        }

        public static bool IsNamable(this Category category)
        {
            return
                new[]
                {
                    Category.Companion, Category.ConstantCompanion, Category.Ship, Category.Affiliation
                }.
                    Contains(
                        category);
        }

        /// <summary>
        /// Inverted check: true for every category outside the five listed, including values not
        /// defined in the enum.
        /// </summary>
        public static bool ShouldDisplayLevel(this Category category)
        {
            return
                !new[]
                {
                    Category.Accomplishment, Category.MajorLateral, Category.MinorLateral, Category.Circumstance,
                    Category.Quest
                }.
                    Contains(category);
        }

        public static string DisplayNameSunless(this Category category)
        {
            if (category == Category.Curiosity)
                return "Curiosities";
            
            return Enum.GetName(category.GetType(), category);
        }
    }
}
