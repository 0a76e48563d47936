// Stand-in for the Java class library as the Java bridge exposes it to .NET: small working
// replacements over .NET collections and arrays, with only the members this project calls.
using System.Collections.Generic;

namespace java.lang {
    public sealed class Integer {
        private readonly int value;

        public Integer(int value) {
            this.value = value;
        }

        public int intValue() => value;
    }

    public sealed class Long {
        private readonly long value;

        public Long(long value) {
            this.value = value;
        }

        public long longValue() => value;
    }
}

namespace java.util {
    public interface Iterator {
        bool hasNext();
        object next();
    }

    public interface Collection {
        Iterator iterator();
        int size();
    }

    public interface List : Collection {
    }

    public interface Set : Collection {
    }

    /// <summary>A set of enum constants, kept in the order given.</summary>
    public class EnumSet : Set {
        private readonly List<object> elements = new List<object>();

        /// <summary>
        /// Any objects are accepted and kept in the order given, with repeats dropped; Java's
        /// EnumSet takes enum constants only and always iterates them in declaration order.
        /// </summary>
        public static EnumSet of(params object[] elements) {
            var set = new EnumSet();
            foreach (var element in elements) {
                if (!set.elements.Contains(element)) {
                    set.elements.Add(element);
                }
            }
            return set;
        }

        public Iterator iterator() => new ListIterator(elements.GetEnumerator());

        public int size() => elements.Count;

        private sealed class ListIterator : Iterator {
            private List<object>.Enumerator enumerator;
            private bool ahead;

            public ListIterator(List<object>.Enumerator enumerator) {
                this.enumerator = enumerator;
                ahead = this.enumerator.MoveNext();
            }

            public bool hasNext() => ahead;

            public object next() {
                if (!ahead) {
                    // Java's iterator throws NoSuchElementException here.
                    throw new System.InvalidOperationException("No more elements");
                }
                var current = enumerator.Current;
                ahead = enumerator.MoveNext();
                return current;
            }
        }
    }

    public static class Collections {
        public static Set emptySet() => EnumSet.of();
    }
}

namespace java.nio {
    public class ByteBuffer {
        private readonly byte[] bytes;

        private ByteBuffer(byte[] bytes) {
            this.bytes = bytes;
        }

        public static ByteBuffer wrap(byte[] bytes) => new ByteBuffer(bytes);

        public byte[] array() => bytes;
    }
}

namespace java.io {
    public class IOException : System.Exception {
        public IOException(string message, System.Exception cause) : base(message, cause) {
        }
    }
}
