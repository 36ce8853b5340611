using System.Collections.Generic;
using Common.Extensions;

namespace Common.Utils.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// True for a null sequence or one with no items.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source.IsEmpty();
        }
    }
}
