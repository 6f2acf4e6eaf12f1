/*
 * Adds AddMany, which appends any number of items to a List<T> in one call, in argument order,
 * through AddRange.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.IO;
using global::System.Threading;

#region "MINEA.PORTABLE_CROSS_PLATFORM"
namespace ZALRINIX
{
    public static class ListExtenstions
    {
        public static void AddMany<T>(this List<T> list, params T[] elements)
        {
            list.AddRange(elements);
        }
    }
}
#endregion
