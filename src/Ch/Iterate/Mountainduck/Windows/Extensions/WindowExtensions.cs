using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;

namespace ch.iterate.mountainduck.windows.Extensions {
    public static class WindowExtensions {
        /// <summary>
        /// Shows the window modeless, owned by the native window whose handle is given, if any.
        /// </summary>
        public static void ShowWithOwner(this Window window, IntPtr? owner) {
            SetOwner(window, owner);
            window.Show();
        }

        /// <summary>
        /// Shows the window modal, owned by the native window whose handle is given, if any. The
        /// task completes with the dialog result once the window is closed.
        /// </summary>
        public static Task<bool?> ShowWithOwnerDialog(this Window window, IntPtr? owner) {
            SetOwner(window, owner);
            return Task.FromResult(window.ShowDialog());
        }

        private static void SetOwner(Window window, IntPtr? owner) {
            if (owner.HasValue) {
                new WindowInteropHelper(window).Owner = owner.Value;
            }
        }
    }
}
