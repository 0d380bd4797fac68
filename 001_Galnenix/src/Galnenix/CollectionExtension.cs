using System.Collections.Generic;

namespace Galnenix
{
    public static class CollectionExtension
    {
        /// <summary>
        /// True for a null array or list and for one without entries.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this ICollection<T> collection)
        {
            return collection == null || collection.Count == 0;
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
