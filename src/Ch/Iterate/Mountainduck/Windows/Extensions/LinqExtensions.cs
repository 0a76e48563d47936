/*
 * Small LINQ helpers, where SingleOrDefaultNoThrow builds on HasMoreThan to tell one element from
 * several without throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ch.iterate.mountainduck.windows.Extensions {
    public static class LinqExtensions {
        /// <summary>
        /// The null check sits inside the loop, so a null action still walks the whole source and
        /// does nothing with it.
        /// </summary>
        public static void ForAll<T>(this IEnumerable<T> source, Action<T> action) {
            foreach (var element in source)
                if (action != null) {
                    action(element);
                }
        }

        public static Boolean HasMoreThan(this IEnumerable source, Int32 max) {
            var count = 0;
            foreach (var x in source)
                if (count++ >= max) {
                    return true;
                }

            return false;
        }
        
        /// <summary>
        /// Empty gives default, one element gives that element, and two or more give default; the
        /// source is walked up to three times, so it must yield the same elements on each pass.
        /// </summary>
        public static T SingleOrDefaultNoThrow<T>(this IEnumerable<T> source) {
            if (source.Any()) {
                return ((source.HasMoreThan(1))
                    ? default(T)
                    : source.SingleOrDefault());
            }
            else {
                return default(T);
            }
        }
    }
}
