/*
 * Stores per-file metadata as NTFS alternate data streams on the local file, one stream per key,
 * named by the key's string form. Deletes, reads and writes each lock on the Local object, so
 * concurrent calls on the same instance run one at a time. Failures surface as
 * java.io.IOException. When the lock-dump preference is on, FormatMessage, AppendProcessesInUse
 * and FormatProcessesInUse extend error messages with a Restart Manager listing of processes
 * holding the stream or its file. Writes keep the file's timestamps from changing through their
 * handle.
 */
using org.apache.logging.log4j;
using ch.iterate.mountainduck.sync.metadata;
using Microsoft.Win32.SafeHandles;
using System;
using System.Buffers;
using System.CodeDom.Compiler;
using System.Text;
using System.IO;
using ch.cyberduck.core;
using ch.cyberduck.core.preferences;
using Microsoft.Win32;
using Splat;
using static Windows.Win32.PInvoke;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.RestartManager;
using ch.iterate.mountainduck.windows.Extensions;

namespace ch.iterate.mountainduck.windows.Services
{
	public class AlternateStreamMetadataStorage : MetadataStorage
	{
		/// <summary>
		/// Set once in the static constructor; while false, error messages carry no list of locking
		/// processes.
		/// </summary>
		private static readonly bool lockDump = false;

		private static readonly Logger Log = LogManager.getLogger(typeof(AlternateStreamMetadataStorage).FullName);

		static AlternateStreamMetadataStorage()
		{
			// The field initializer runs first and this overwrites it, so Preferences must be
			// registered with the Splat locator before the class is first touched.
			lockDump = Locator.Current.GetService<Preferences>().getBoolean("fs.sync.metadata.cache.experimental.lockdump");
		}

		public void close()
		{
			// no op
		}

		public void delete(Local f, MetadataStorage.Key key)
		{
			lock (f)
			{
				Trinet.Core.IO.Ntfs.AlternateDataStreamInfo? streamInfo = null;
				try
				{
					streamInfo = Trinet.Core.IO.Ntfs.FileSystem.GetAlternateDataStream(f.getAbsolute(), key.ToString());
					streamInfo.Delete();
				}
				catch (Exception e)
				{
					string message = $"Unable to delete metadata {key} for {f}";
					// Once the stream info exists, the failure came from Delete itself, so the
					// message can carry the locking-process dump.
					if(streamInfo is not null) {
						throw new java.io.IOException(FormatMessage(streamInfo, message), e);
					}
					// Only a missing file is no failure, as it holds no metadata to delete.
					if(e is not FileNotFoundException) {
						throw new java.io.IOException(message, e);
					}
				}
			}
		}

		/// <summary>
		/// Returns null when no stream exists for the key; otherwise it copies the whole stream
		/// into a new array wrapped by a ByteBuffer, so an empty stream gives a zero-length buffer.
		/// </summary>
		public java.nio.ByteBuffer get(Local f, MetadataStorage.Key key)
		{
			lock (f)
			{
				Trinet.Core.IO.Ntfs.AlternateDataStreamInfo? streamInfo = null;
				try
				{
					// Checking existence first makes absent metadata a null result instead of an
					// exception.
					if (Trinet.Core.IO.Ntfs.FileSystem.AlternateDataStreamExists(f.getAbsolute(), key.ToString()))
					{
						streamInfo = Trinet.Core.IO.Ntfs.FileSystem.GetAlternateDataStream(f.getAbsolute(), key.ToString());
						using (var stream = new MemoryStream())
						using (var reader = streamInfo.OpenRead())
						{
							reader.CopyTo(stream);
							return java.nio.ByteBuffer.wrap(stream.ToArray());
						}
					}
					return null;
				}
				catch (Exception e)
				{
					string message = $"Unable to retrieve metadata {key} for {f}";
					if(streamInfo is not null) {
						message = FormatMessage(streamInfo, message);
					}
					throw new java.io.IOException(message, e);
				}
			}
		}

		/// <summary>
		/// Creates the stream if needed and replaces its contents with the entire backing array of
		/// value; the buffer's position, limit and array offset are not consulted, so the array
		/// must hold exactly the bytes to store.
		/// </summary>
		public void set(Local f, MetadataStorage.Key key, java.nio.ByteBuffer value)
		{
			lock (f)
			{
				Trinet.Core.IO.Ntfs.AlternateDataStreamInfo? streamInfo = null;
				try
				{
					streamInfo = Trinet.Core.IO.Ntfs.FileSystem.GetAlternateDataStream(f.getAbsolute(), key.ToString(), FileMode.OpenOrCreate);
					using (FileStream writer = streamInfo.OpenWrite())
					{
						// Runs before writing so this handle's write leaves the file's last-access
						// and last-write times as they were.
						this.disableTimestamps(writer.SafeFileHandle);
						// Truncating first matters: writing 3 bytes over a 10-byte value without
						// it would leave the old bytes 4 to 10 in the stream.
						writer.SetLength(0);
						writer.Write(value.array(), 0, value.array().Length);
					}
				}
				catch (Exception e) {
					string message = $"Unable to write metadata {key} for {f}";
					if (streamInfo is not null) {
						message = FormatMessage(streamInfo, message);
					}
					throw new java.io.IOException(message, e);
				}
			}
		}

		/// <summary>
		/// Does nothing unless lockDump is set; otherwise it starts a new line and writes the
		/// process listing into the same builder through an indented writer, so listed lines sit
		/// indented under the message.
		/// </summary>
		private static void AppendProcessesInUse(Trinet.Core.IO.Ntfs.AlternateDataStreamInfo streamInfo, StringBuilder resultText)
		{
			if(!lockDump) {
				return;
			}
			if(Log.isDebugEnabled()) {
				Log.debug($"{resultText} - collect information about locking processes");
			}
			resultText.AppendLine();
			using var resultWriter = new StringWriter(resultText);
			using var resultDocument = new IndentedTextWriter(resultWriter) {
				Indent = 4
			};
			FormatProcessesInUse(streamInfo, resultDocument);
		}

		/// <summary>
		/// Returns message unchanged while lockDump is off, otherwise message followed by the
		/// locking-process listing.
		/// </summary>
		private static string FormatMessage(Trinet.Core.IO.Ntfs.AlternateDataStreamInfo streamInfo, string message)
		{
			StringBuilder builder = new(message);
			AppendProcessesInUse(streamInfo, builder);
			return builder.ToString();
		}

		/// <summary>
		/// Opens a Restart Manager session, registers the stream and file paths, and writes one
		/// line per holding process, "No locks found.", or a failure line with the error code in
		/// hexadecimal.
		/// </summary>
		private static void FormatProcessesInUse(Trinet.Core.IO.Ntfs.AlternateDataStreamInfo streamInfo, TextWriter resultText)
		{
			const uint ERROR_MORE_DATA = 234;
			uint result;
			uint sessionId;

			// The session key is the full path's hash code written as eight hexadecimal digits.
			string sessionKey = streamInfo.FullPath.GetHashCode().ToString("X8");
			result = Cbfs.RmStartSession(out sessionId, 0, sessionKey);
			// When the session cannot start there is nothing to end, so this returns before the
			// try whose finally ends the session.
			if (result != 0)
			{
				resultText.WriteLine($"Failure starting RestartManager session: {result:X8}");
				return;
			}

			try
			{
				using var resources = MemoryPool<PWSTR>.Shared.Rent(2);

				Span<PWSTR> resourceFilePaths = resources.Memory.Span;
				resourceFilePaths[0] = streamInfo.FullPath;
				// Registering both the stream path and its host file path reports a process
				// holding either one.
				resourceFilePaths[1] = streamInfo.FilePath;

				result = Cbfs.RmRegisterResources(sessionId, resources.Memory.Slice(0, 2).Span, default, default);

				if (result != 0)
				{
					resultText.WriteLine($"Failure registering RestartManager resources: {result:X8}");
					return;
				}

				// The first call only asks for the needed count. A return of 0 means no process
				// holds the resources. ERROR_MORE_DATA means there are processInfoNeeded entries to
				// fetch.
				result = Cbfs.RmGetList(sessionId, out uint processInfoNeeded, default, out uint bufferSize);
				if (result == 0)
				{
					resultText.WriteLine("No locks found.");
				}
				if (result == ERROR_MORE_DATA)
				{
					// The pool may hand back a larger buffer than was asked for, so only the first
					// processInfoNeeded entries are listed.
					using var results = MemoryPool<RM_PROCESS_INFO>.Shared.Rent((int) processInfoNeeded);
					Span<RM_PROCESS_INFO> affectedApps = results.Memory.Span;
					// The count from the first call is passed as the buffer size; if more
					// processes appeared in between, this call fails and the failure line is
					// written.
					result = Cbfs.RmGetList(sessionId, ref processInfoNeeded, ref affectedApps, ref bufferSize);

					if (result != 0)
					{
						resultText.WriteLine($"Failure getting list: {result:X8}");
						return;
					}
					foreach (var info in affectedApps.Slice(0, (int) processInfoNeeded))
					{
						resultText.WriteLine($"App: {info.strAppName} (#{info.Process.dwProcessId}, {(RM_APP_STATUS)info.AppStatus})");
					}
					return;
				}
				else if (result != 0)
				{
					resultText.WriteLine($"Failure getting list size: {result:X8}");
					return;
				}
			}
			finally
			{
				Cbfs.RmEndSession(sessionId);
			}
		}

		/// <summary>
		/// A FILETIME with both halves set to -1 (all bits set) for last-access and last-write
		/// tells SetFileTime to stop updating those times for later operations on this handle;
		/// creation time is passed as default and stays unchanged.
		/// </summary>
		private void disableTimestamps(SafeFileHandle handle)
		{
			System.Runtime.InteropServices.ComTypes.FILETIME disableTimestamps = new(){
				dwHighDateTime = -1,
				dwLowDateTime = -1
			};
			SetFileTime(handle, default, disableTimestamps, disableTimestamps);
		}
	}
}
