/*
 * Tests the drive watcher by handing its hidden window synthetic volume removal messages and
 * checking which drive letters raise DriveRemoved. The test reaches private members through
 * reflection. The static constructor gives the sink's shared window parameters a caption before
 * any watcher is built. Removed marshals a volume broadcast structure into unmanaged memory and
 * calls the window's WndProc directly. Mask turns a drive letter into its unit-mask bit.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ch.iterate.mountainduck.windows.Services;
using Windows.Win32.System.SystemServices;
using Xunit;

namespace Tests
{
    /// <summary>Needs a display (Xvfb): the watcher's hidden window is a WinForms NativeWindow.</summary>
    public class DriveWatcherTests
    {
        /// <summary>
        /// Matches both the instance field eventWindow and the static field NotifyWindowParams, so
        /// one constant serves every reflective lookup here.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Runs before the first test constructs a DriveWatcher, so the caption is already in place
        /// when the hidden window is created; CreateParams is a class, so the assignment changes
        /// the stored object itself.
        /// </summary>
        static DriveWatcherTests()
        {
            // Mono's X11 driver cannot create a window without caption.
            var sink = typeof(DriveWatcher).GetNestedType("DeviceChangeSink", Private);
            ((CreateParams) sink.GetField("NotifyWindowParams", Private).GetValue(null)).Caption = "DriveWatcher";
        }

        /// <summary>Hands a device removal message for the drives of the mask to the watcher's window.</summary>
        private static void Removed(DriveWatcher watcher, uint unitmask)
        {
            var window = (NativeWindow) typeof(DriveWatcher).GetField("eventWindow", Private).GetValue(watcher);
            var volume = new DEV_BROADCAST_VOLUME
            {
                dbcv_size = (uint) Marshal.SizeOf<DEV_BROADCAST_VOLUME>(),
                dbcv_devicetype = (uint) DEV_BROADCAST_HDR_DEVICE_TYPE.DBT_DEVTYP_VOLUME,
                dbcv_unitmask = unitmask
            };
            var lParam = Marshal.AllocHGlobal(Marshal.SizeOf<DEV_BROADCAST_VOLUME>());
            try
            {
                // The block is freshly allocated and holds no earlier structure, so nothing needs
                // freeing first.
                Marshal.StructureToPtr(volume, lParam, false);
                // Calling WndProc through reflection delivers the message on the test thread at
                // once, without a message loop.
                var message = Message.Create(window.Handle, 0x0219, (IntPtr) 0x8004, lParam);
                typeof(NativeWindow).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(NativeWindow.FromHandle(window.Handle), new object[] { message });
            }
            finally
            {
                Marshal.FreeHGlobal(lParam);
            }
        }

        /// <summary>
        /// Bit 0 stands for A, so Mask('E') is 1 &lt;&lt; 4 = 16; only upper-case letters give the
        /// intended bit.
        /// </summary>
        private static uint Mask(char letter) => 1u << (letter - 'A');

        [Fact]
        public void RemovalOfAFilteredDriveIsRaised()
        {
            var watcher = new DriveWatcher();
            var removed = new BlockingCollection<string>();
            watcher.DriveRemoved += (sender, e) => removed.Add(e.Drive);
            // The single expected "E:\\" shows that a lower-case letter enables its upper-case
            // drive, and that the later call with false for 'g' cancels the earlier true for 'G'.
            watcher.Filter('e', true);
            watcher.Filter('G', true);
            watcher.Filter('g', false);

            // Exactly one event is expected from these four messages: F has no filter, G's filter
            // was switched off, and the repeated removal of E must not raise a second event.
            Removed(watcher, Mask('F'));
            Removed(watcher, Mask('E') | Mask('F'));
            Removed(watcher, Mask('G'));
            Removed(watcher, Mask('E'));

            // Events may arrive on another thread, so the collection is polled with a timeout; the
            // short final wait only checks that nothing else follows.
            Assert.True(removed.TryTake(out var drive, 5000));
            Assert.Equal("E:\\", drive);
            Assert.False(removed.TryTake(out _, 300));
        }
    }
}
