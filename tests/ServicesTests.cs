/*
 * Tests several platform services against the real environment. It covers alternate-stream
 * metadata storage on a temporary file and the dispatcher wrapper running work on a dedicated
 * dispatcher thread. It also covers bookmark menu icon sizes derived from a preference, the
 * clipboard's handling of blank and unsupported content, disk usage of the temp folder's volume,
 * and the encoding list. The icon size test writes to the shared Host.Preferences and reads back
 * through a shared singleton provider.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using ch.cyberduck.core;
using ch.cyberduck.core.exception;
using ch.iterate.mountainduck.service;
using ch.iterate.mountainduck.sync.metadata;
using ch.iterate.mountainduck.windows.i18n;
using ch.iterate.mountainduck.windows.Services;
using Xunit;
using DiskUsageService = ch.iterate.mountainduck.windows.Services.DiskUsageService;

namespace Tests
{
    public class ServicesTests
    {
        [Fact]
        public void MetadataStorageOffNtfsThrowsIOExceptionNamingKeyAndFile()
        {
            // The value is discarded; the read only ensures Host.Preferences is set up before the
            // storage is created.
            _ = Host.Preferences;
            var path = System.IO.Path.GetTempFileName();
            try
            {
                var file = new Local(path);
                var key = new MetadataStorage.Key("etag");
                var storage = new AlternateStreamMetadataStorage();

                // The temp file is expected to live where alternate streams are unavailable, so
                // get, set and delete each fail, and every message must name both the key and the
                // full path.
                var get = Assert.Throws<java.io.IOException>(() => storage.get(file, key));
                Assert.Equal($"Unable to retrieve metadata etag for {path}", get.Message);
                var set = Assert.Throws<java.io.IOException>(() => storage.set(file, key, java.nio.ByteBuffer.wrap(new byte[] { 1 })));
                Assert.Equal($"Unable to write metadata etag for {path}", set.Message);
                var delete = Assert.Throws<java.io.IOException>(() => storage.delete(file, key));
                Assert.Equal($"Unable to delete metadata etag for {path}", delete.Message);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AppDispatcherRunsOnTheDispatcherThread()
        {
            // Patch is applied before the dispatcher thread is started and its dispatcher is
            // created.
            MonoDispatcher.Patch();
            Dispatcher dispatcher = null;
            using var ready = new ManualResetEventSlim();
            // The thread records its own CurrentDispatcher and then blocks in Dispatcher.Run to
            // process queued work; being a background thread, it does not keep the test process
            // alive.
            var thread = new Thread(() =>
            {
                dispatcher = Dispatcher.CurrentDispatcher;
                ready.Set();
                Dispatcher.Run();
            }) { IsBackground = true };
            thread.Start();
            // Waits until dispatcher has been assigned, since AppDispatcher is built from it on
            // the next line.
            ready.Wait();
            var app = new AppDispatcher(dispatcher);

            Thread ranOn = null;
            using var done = new ManualResetEventSlim();
            app.InvokeAsync(() =>
            {
                ranOn = Thread.CurrentThread;
                done.Set();
            });
            Assert.True(done.Wait(5000));
            Assert.Same(thread, ranOn);

            string invoked = null;
            // Invoke is synchronous, so invoked is already set when it returns and no event is
            // needed.
            app.Invoke(new Action<string>(s => invoked = s), "sync");
            Assert.Equal("sync", invoked);

            // Clearing done ensures that the next wait observes only the second asynchronous call.
            done.Reset();
            app.InvokeAsync(new Action<string, int>((s, i) =>
            {
                invoked = s + i;
                done.Set();
            }), "async", 2);
            Assert.True(done.Wait(5000));
            Assert.Equal("async2", invoked);

            // Null delegates, with or without arguments, are expected to be ignored rather than
            // throw.
            app.Invoke(null, "ignored");
            app.InvokeAsync((Action) null);
            app.InvokeAsync(null, "ignored");
        }

        [Theory]
        [InlineData(16, false, false, 16, 16)]
        [InlineData(32, true, false, 32, 24)]
        [InlineData(64, true, true, 48, 40)]
        public void BookmarkMenuIconSizes(int size, bool medium, bool large, int protocolIconSize, int hostMenuIconWidth)
        {
            Host.Preferences.setProperty("bookmark.menu.icon.size", size.ToString());
            // Instance is shared across rows, so the preference must be set before UpdateSizes for
            // each row to see its own value.
            var provider = BookmarkMenuIconSizeProvider.Instance;
            string changed = null;
            provider.PropertyChanged += (sender, e) => changed = e.PropertyName;
            provider.UpdateSizes();

            // UpdateSizes raises PropertyChanged with an empty name, which data binding treats as
            // all properties having changed.
            Assert.Equal(string.Empty, changed);
            Assert.Equal(size, provider.MenuIconSize);
            // IsSmall holds for every row, including 64, so the flags are not mutually exclusive.
            Assert.True(provider.IsSmall);
            Assert.Equal(medium, provider.IsMedium);
            Assert.Equal(large, provider.IsLarge);
            Assert.Equal(protocolIconSize, provider.ProtocolIconSize);
            Assert.Equal(hostMenuIconWidth, provider.HostMenuIconWidth);
        }

        [Fact]
        public void ClipboardIgnoresBlankContentAndRefusesOtherTypes()
        {
            var clipboard = new ClipboardService();
            // Whitespace-only text must be accepted without an exception.
            clipboard.add(PasteboardService.Type.@string, " \t");
            // The cast produces a type value the service does not handle, and the exception
            // message carries its raw number.
            var e = Assert.Throws<LocalAccessDeniedException>(() => clipboard.add((PasteboardService.Type) 2, "content"));
            Assert.Equal("Unsupported pasteboard type 2", e.Message);
        }

        [Fact]
        public void DiskUsageOfTheFoldersVolume()
        {
            var folder = System.IO.Path.GetTempPath();
            var space = new DiskUsageService().find(new Local(folder));
            // Used plus available space must add up to the total size that DriveInfo reports for
            // the same volume.
            Assert.Equal(new DriveInfo(folder).TotalSize, space.used.longValue() + space.available.longValue());
            // An empty path has no volume to measure and must be refused with this exception.
            Assert.Throws<LocalAccessDeniedException>(() => new DiskUsageService().find(new Local("")));
        }

        [Fact]
        public void EncodingsStartWithTheDefault()
        {
            var encodings = new EncodingsProvider().Encodings;
            // Index 0 is the localized default entry; the remaining entries must equal the
            // available charsets in the same order.
            Assert.Equal(LocalizableStrings.Default, encodings[0]);
            Assert.Equal(new DefaultCharsetProvider().availableCharsets(), encodings.Skip(1));
        }
    }
}
