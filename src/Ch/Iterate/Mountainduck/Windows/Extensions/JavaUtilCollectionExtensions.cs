/*
 * Lazily walks a Java collection's iterator and casts each element to T as it is yielded.
 */
using System.Collections.Generic;

namespace ch.iterate.mountainduck.windows.Extensions {
	public static class JavaUtilCollectionExtensions {
		public static IEnumerable<T> AsEnumerable<T>(this java.util.Collection collection) {
			var iterator = collection.iterator();
			while (iterator.hasNext()) {
				yield return (T) iterator.next();
			}
		}
	}
}
