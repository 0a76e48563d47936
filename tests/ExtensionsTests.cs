/*
 * Tests the helper extension methods: Lock on wait handles returning a disposable guard, the LINQ
 * helpers, the checked casts As and Feature, and the conversion of a Java collection into a typed
 * sequence. Each test pins down behaviour that callers rely on. Examples are a second Lock
 * blocking until the first guard is disposed, and a wrong target type failing with
 * InvalidCastException instead of yielding null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ch.cyberduck.core;
using ch.cyberduck.core.cdn;
using ch.iterate.mountainduck.windows.Extensions;
using Xunit;

namespace Tests
{
    public class ExtensionsTests
    {
        [Fact]
        public void LockOnAutoResetEventRunsActionsAndExcludesASecondLock()
        {
            var calls = new List<string>();
            using var handle = new AutoResetEvent(true);
            // The event starts signaled, so Lock succeeds at once and auto-reset leaves it
            // unsignaled; the first action runs on acquiring and the second only when the guard is
            // disposed.
            var first = handle.Lock(() => calls.Add("constructed"), () => calls.Add("disposed"));
            Assert.Equal(new[] { "constructed" }, calls);

            var second = new Thread(() => handle.Lock().Dispose());
            second.Start();
            // An expired 200 ms join shows that the second thread is still blocked in Lock while
            // the first guard is held.
            Assert.False(second.Join(200));
            first.Dispose();
            Assert.True(second.Join(5000));
            Assert.Equal(new[] { "constructed", "disposed" }, calls);
        }

        [Fact]
        public void LockOnManualResetEventSlimResetsAndDisposeSets()
        {
            using var resetEvent = new ManualResetEventSlim(true);
            // Lock resets the slim event and Dispose sets it again, so IsSet reflects whether a
            // guard is outstanding.
            var guard = resetEvent.Lock();
            Assert.False(resetEvent.IsSet);
            guard.Dispose();
            Assert.True(resetEvent.IsSet);

            // Threads that find the event signaled at once still enter one at a time.
            var inside = 0;
            var overlapped = false;
            // Runs up to 200 rounds of four threads, released together by the barrier, and stops
            // early once an overlap is seen; the 1 ms sleep widens the window in which two holders
            // could be observed.
            for (var round = 0; round < 200 && !overlapped; round++)
            {
                using var start = new Barrier(4);
                var threads = Enumerable.Range(0, 4).Select(_ => new Thread(() =>
                {
                    start.SignalAndWait();
                    using (resetEvent.Lock())
                    {
                        // Increment returning more than 1 means another thread is inside the
                        // guarded block at the same moment.
                        overlapped |= Interlocked.Increment(ref inside) > 1;
                        Thread.Sleep(1);
                        Interlocked.Decrement(ref inside);
                    }
                })).ToList();
                threads.ForEach(thread => thread.Start());
                threads.ForEach(thread => thread.Join());
            }
            Assert.False(overlapped);
        }

        [Fact]
        public void LinqExtensions()
        {
            Assert.True(new[] { 1, 2 }.HasMoreThan(1));
            Assert.False(new[] { 1 }.HasMoreThan(1));

            // SingleOrDefaultNoThrow yields the default, 0 for int, both for an empty sequence and
            // for one with two elements, where Enumerable.SingleOrDefault would throw on the
            // second.
            Assert.Equal(0, new int[0].SingleOrDefaultNoThrow());
            Assert.Equal(7, new[] { 7 }.SingleOrDefaultNoThrow());
            Assert.Equal(0, new[] { 7, 8 }.SingleOrDefaultNoThrow());

            var enumerated = 0;
            // Select is lazy, so enumerated only reaches 3 if ForAll walks the whole sequence even
            // though the action passed is null.
            Enumerable.Range(0, 3).Select(i => enumerated++).ForAll(null);
            Assert.Equal(3, enumerated);
        }

        /// <summary>
        /// Minimal configuration whose getFeature returns a string naming the requested type, so
        /// Feature&lt;T&gt; can be checked with both a matching and a mismatched T.
        /// </summary>
        private sealed class Configuration : DistributionConfiguration
        {
            public object getFeature(Type type, Distribution.Method method) => "feature of " + type.Name;
        }

        [Fact]
        public void CastsThrowOnAWrongType()
        {
            object text = "text";
            Assert.Equal("text", text.As<string>());
            // As throws when the object is not of the requested type, unlike the C# as operator,
            // which would give null.
            Assert.Throws<InvalidCastException>(() => text.As<Uri>());

            var configuration = new Configuration();
            Assert.Equal("feature of String", configuration.Feature<string>(new Distribution.Method()));
            Assert.Throws<InvalidCastException>(() => configuration.Feature<Uri>(new Distribution.Method()));
        }

        [Fact]
        public void JavaCollectionAsEnumerable()
        {
            var types = java.util.EnumSet.of(AbstractPath.Type.directory);
            Assert.Equal(AbstractPath.Type.directory, Assert.Single(types.AsEnumerable<AbstractPath.Type>()));
            // ToList forces enumeration inside the lambda, so an exception raised while elements
            // are yielded is caught by Assert.Throws.
            Assert.Throws<InvalidCastException>(() => types.AsEnumerable<string>().ToList());
        }
    }
}
