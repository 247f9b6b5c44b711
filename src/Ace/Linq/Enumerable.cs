namespace Ace.Linq
{
    using System;
    using System.Collections.Generic;

    public static class Enumerable
    {
        /// <summary>
        /// Returns the first item that the predicate accepts, else the given default value.
        /// </summary>
        public static T FirstOrDefault<T>(IEnumerable<T> source, T defaultValue, Func<T, bool> predicate)
        {
            foreach (T item in source)
            {
                if (predicate(item))
                {
                    return item;
                }
            }

            return defaultValue;
        }
    }
}
