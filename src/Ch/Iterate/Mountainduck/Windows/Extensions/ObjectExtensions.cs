/*
 * Cast helpers; a mismatched type throws InvalidCastException at the cast.
 */
namespace ch.iterate.mountainduck.windows.Extensions {
    public static class ObjectExtensions {
        public static TResult As<TResult>(this object source) {
            return (TResult) source;
        }

        public static TResult As<TSource, TResult>(this TSource source) where TResult : TSource {
            return (TResult) source;
        }
    }
}
