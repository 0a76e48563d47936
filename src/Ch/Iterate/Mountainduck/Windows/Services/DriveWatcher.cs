using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Windows.Win32;
using Windows.Win32.System.Power;
using Windows.Win32.System.SystemServices;
using EventArgs = System.EventArgs;
using Object = System.Object;
using MountainDuck.Core.Services.Interfaces;
using org.apache.logging.log4j;
using MountainDuck.Core.Events;
using ByteBuffer = java.nio.ByteBuffer;
using Windows.Win32.Foundation;

namespace ch.iterate.mountainduck.windows.Services;

/// <summary>Provide notices of logical device arrival and removal.</summary>
public sealed class DriveWatcher : IDriveService, IDisposable {
	/// <summary>
	/// Watches volume removals through a hidden message-only window. Events are raised only for
	/// drive letters turned on with Filter.
	/// </summary>
	public static readonly Logger Log = LogManager.getLogger("DriveWatcher");
	private readonly Object sync = new();
	private int filterMask;
	private DeviceChangeSink? eventWindow;

	public DriveWatcher() => this.eventWindow = new DeviceChangeSink(this);

	/// <summary>Arrival or removal of logical device</summary>
	public event EventHandler<DriveChangedEventArgs>? DriveRemoved;

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Each letter A to Z maps to one bit of filterMask. For example, 'c' becomes 'C', which is
	/// offset 2 and mask 0b100.
	/// </summary>
	public void Filter(char letter, bool filter)
	{
		letter = Char.ToUpper(letter);
		var offset = letter - 'A';
		var letterMask = 1 << offset;
		lock (this.sync)
		{
			if (filter)
			{
				this.filterMask = (this.filterMask | letterMask);
			}
			else
			{
				this.filterMask = (this.filterMask & ~letterMask);
			}
		}
	}

	/// <summary>
	/// Read without the lock. An int read is atomic, so a concurrent Filter call can at worst be
	/// seen late.
	/// </summary>
	internal bool Filtered(char letter)
	{
		letter = Char.ToUpper(letter);
		var offset = letter - 'A';
		var letterMask = 1 << offset;
		return (this.filterMask & letterMask) != 0;
	}

	/// <summary>Raise DriveRemoved event on dedicated thread.</summary>
	internal void OnDriveRemoved(object? args) => this.DriveRemoved?.Invoke(this, (DriveChangedEventArgs) args!);

	#region IDisposable Support

	private bool disposedValue;

	private void Dispose(bool disposing)
	{
		if (!this.disposedValue)
		{
			if (disposing)
			{
				this.eventWindow!.Dispose();
			}
			this.eventWindow = null;

			this.disposedValue = true;
		}
	}

	#endregion

	/// <summary>Forms NativeWindow for notify message loop hook.</summary>
	private sealed class DeviceChangeSink : NativeWindow, IDisposable {
		unsafe private readonly void* notifyHandle;

		/// <summary>Handles Device Change notifications</summary>
		private readonly DriveWatcher watcher;

		static readonly CreateParams NotifyWindowParams = new();

		unsafe public DeviceChangeSink(DriveWatcher watcher)
		{
			this.watcher = watcher;
			// Creates a hidden window so that WM_DEVICECHANGE (0x0219) messages reach WndProc.
			base.CreateHandle(DeviceChangeSink.NotifyWindowParams);

			var notifyDevice = new DEV_BROADCAST_VOLUME {
				dbcv_size = (uint) Marshal.SizeOf<DEV_BROADCAST_VOLUME>(),
				dbcv_devicetype = (uint) DEV_BROADCAST_HDR_DEVICE_TYPE.DBT_DEVTYP_VOLUME,
			};

			// register for device-change notifications
			this.notifyHandle = PInvoke.RegisterDeviceNotification(
				(HANDLE) base.Handle,
				&notifyDevice,
				POWER_SETTING_REGISTER_NOTIFICATION_FLAGS.DEVICE_NOTIFY_WINDOW_HANDLE
			);
		}

		~DeviceChangeSink()
		{
			// Finalizer calls Dispose(false)
			this.Dispose(false);
		}

		public void Dispose()
		{
			// Take this object off the finalization queue and prevent finalization code for this object
			// from executing a second time.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>Dispatches WM_DEVICECHANGE messages.</summary>
		protected override void WndProc(ref Message m)
		{
			// 0x0219 is WM_DEVICECHANGE. These messages are handled here and not passed to the
			// default procedure.
			if (m.Msg == 0x0219)
			{
				this.OnDeviceChanged(m.WParam, m.LParam);
				return;
			}
			base.WndProc(ref m);
		}

		/// <summary>Convert the 32bit mask to its corresponding drive letter</summary>
		/// <remarks>
		///     For single drive letters matches, this is the drive letter.
		///     For multiple mask bits, we return '\0' which should be handled by the caller.
		/// </remarks>
		/// <param name="mask">Drive letter bit mask</param>
		/// <returns>Corresponding drive letter, or '\0'</returns>
		private static char DriveLetter(uint mask)
		{
			// Only bits 0 to 25 (drives A to Z) count.
			if ((mask & 0x3FFFFFF) == 0) {
				return '\0';
			}

			sbyte first = 26;
			// Scans from Z down to A. The first bit found is kept, and a second one sets first to
			// -1, which ends the loop. For example, a mask of 0x4 gives 'C', and 0x6 gives '\0'.
			for (sbyte index = 25; first != -1 && index >= 0; index--)
			{
				if (((mask >> index) & 1) == 1)
				{
					first = first==26 ? index : (sbyte)(-1);
				}
			}

			if (first == -1 && DriveWatcher.Log.isDebugEnabled()) {
				DriveWatcher.Log.warn(String.Format("Device Changed Drive Letter Mask: {0:X}", mask));
			}

			return first==-1 ? '\0' : (char)('A' + first);
		}

		#region IDisposable Support
		private bool disposedValue = false;

		unsafe private void Dispose(bool disposing)
		{
			if (!this.disposedValue)
			{
				if (disposing)
				{
					this.DestroyHandle();
				}

				// Unregistered on the finalizer path as well, because the notification handle is
				// native.
				PInvoke.UnregisterDeviceNotification(this.notifyHandle);

				this.disposedValue = true;
			}
		}

		#endregion

		/// <summary>Responds to Device Change notifications.</summary>
		unsafe private void OnDeviceChanged(nint WParam, nint LParam)
		{
			// Check we have a device removal complete event
			if (WParam == 0x8004)
			{
				var pHeader = (DEV_BROADCAST_HDR*)LParam;

				// Check we have a hardware/volume change (Other events include device loaded/unloaded)
				if (pHeader->dbch_devicetype != DEV_BROADCAST_HDR_DEVICE_TYPE.DBT_DEVTYP_VOLUME) {
					return;
				}

				// Convert generic data as Volume description and obtain drive
				var pVolume = (DEV_BROADCAST_VOLUME*) LParam;
				var driveLetter = DriveLetter(pVolume->dbcv_unitmask);

				// Skip if multiple drive letters, or drive is not watched
				if (driveLetter is not ('\0')) {
					if (this.watcher.Filtered(driveLetter)) {
						// Ok, so fire the event handler
						var removalArgs = new DriveChangedEventArgs(String.Format("{0}:\\", driveLetter));

						// Raise the event out-of-band on the thread-pool
						_ = ThreadPool.QueueUserWorkItem(watcher.OnDriveRemoved, removalArgs);
					}
				}
			}
		}
	}
}
