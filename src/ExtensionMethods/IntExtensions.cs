using System;
namespace PrideRel.Core.ExtensionMethods
{
    public static class IntExtensions
    {

        /// <summary>
        /// Calls block with indices 0 to count-1 in order; zero or a negative count never calls it.
        /// </summary>
        public static void Times(this int count, Action<int> block)
        {
            for (int time = 0; time < count; time++)
            {
                block(time);
            }
        }
        /// <summary>
        /// Extension method, so you can do (3).Between(1, 5)
        /// Inclusive bounds.
        /// </summary>
        public static bool Between(this int item, int lower, int higher)
        {
            // Both bounds inclusive; when lower exceeds higher this is always false.
            return item >= lower && item <= higher;
        }
    }
}
