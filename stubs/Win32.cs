// Stand-in for the Win32 interop that the interop generator makes on Windows: the calls, handles
// and structures (in their Win32 layouts) that this project uses. It calls nothing, reports
// success, and finds no process holding a file.
using System;
using System.Runtime.InteropServices;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;
using Windows.Win32.Foundation;
using Windows.Win32.System.Power;
using Windows.Win32.System.RestartManager;

namespace Windows.Win32 {
    public static unsafe class PInvoke {
        public static bool SetFileTime(SafeHandle file, FILETIME? creationTime, FILETIME? lastAccessTime, FILETIME? lastWriteTime) => true;

        /// <summary>
        /// The recipient window handle itself is handed back as the notification handle, whereas
        /// the Win32 call registers a new notification and returns its own handle, or null on
        /// failure.
        /// </summary>
        public static void* RegisterDeviceNotification(HANDLE recipient, void* filter, POWER_SETTING_REGISTER_NOTIFICATION_FLAGS flags) => (void*) recipient.Value;

        public static bool UnregisterDeviceNotification(void* handle) => true;
    }

    /// <summary>The Restart Manager calls.</summary>
    public static class Cbfs {
        public static uint RmStartSession(out uint sessionHandle, uint sessionFlags, string sessionKey) {
            // The session handle is just the key's hash code, whereas the Win32 call allocates a
            // fresh session.
            sessionHandle = (uint) sessionKey.GetHashCode();
            return 0;
        }

        public static uint RmRegisterResources(uint sessionHandle, Span<PWSTR> fileNames, Span<RM_UNIQUE_PROCESS> applications, Span<PWSTR> serviceNames) => 0;

        public static uint RmGetList(uint sessionHandle, out uint processInfoNeeded, Span<RM_PROCESS_INFO> affectedApps, out uint processInfo) {
            processInfoNeeded = 0;
            processInfo = 0;
            return 0;
        }

        public static uint RmGetList(uint sessionHandle, ref uint processInfoNeeded, ref Span<RM_PROCESS_INFO> affectedApps, ref uint processInfo) {
            processInfoNeeded = 0;
            processInfo = 0;
            return 0;
        }

        public static uint RmEndSession(uint sessionHandle) => 0;
    }
}

namespace Windows.Win32.Foundation {
    public readonly struct HANDLE {
        public readonly IntPtr Value;

        public HANDLE(IntPtr value) {
            Value = value;
        }

        public static explicit operator HANDLE(IntPtr value) => new HANDLE(value);
    }

    public readonly struct PWSTR {
        public readonly string Value;

        public PWSTR(string value) {
            Value = value;
        }

        public static implicit operator PWSTR(string value) => new PWSTR(value);
    }
}

namespace Windows.Win32.System.Power {
    public enum POWER_SETTING_REGISTER_NOTIFICATION_FLAGS : uint {
        DEVICE_NOTIFY_WINDOW_HANDLE = 0
    }
}

namespace Windows.Win32.System.SystemServices {
    public enum DEV_BROADCAST_HDR_DEVICE_TYPE : uint {
        DBT_DEVTYP_VOLUME = 2
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DEV_BROADCAST_HDR {
        public uint dbch_size;
        public DEV_BROADCAST_HDR_DEVICE_TYPE dbch_devicetype;
        public uint dbch_reserved;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DEV_BROADCAST_VOLUME {
        public uint dbcv_size;
        public uint dbcv_devicetype;
        public uint dbcv_reserved;
        public uint dbcv_unitmask;
        public ushort dbcv_flags;
    }
}

namespace Windows.Win32.System.RestartManager {
    public enum RM_APP_STATUS {
        RmStatusUnknown = 0
    }

    public struct RM_UNIQUE_PROCESS {
        public uint dwProcessId;
    }

    public struct RM_PROCESS_INFO {
        public RM_UNIQUE_PROCESS Process;
        public string strAppName;
        public uint AppStatus;
    }
}
