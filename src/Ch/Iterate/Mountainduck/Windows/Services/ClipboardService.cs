/*
 * Copies plain text and URLs to the Windows clipboard on a dedicated single-threaded apartment
 * thread, blocking the caller until the copy is done.
 */
using org.apache.logging.log4j;
using ch.iterate.mountainduck.service;
using System;
using System.Threading;
using System.Windows;
using ch.cyberduck.core.exception;

namespace ch.iterate.mountainduck.windows.Services
{
	/// <summary>
	/// Copy to pasteboard
	/// </summary>
	public class ClipboardService : PasteboardService
	{
		private const uint CLIPBRD_E_CANT_OPEN = 0x800401D0;

		public static Logger Logger { get; } = LogManager.getLogger(typeof(ClipboardService).AssemblyQualifiedName);
		public void add(PasteboardService.Type type, string content)
		{
			// Null, empty or whitespace-only content is ignored silently, whatever the type.
			if (String.IsNullOrWhiteSpace(content)) return;
			if (type == PasteboardService.Type.@string || type == PasteboardService.Type.url)
			{
				var t = new Thread(() =>
				{
					try
					{
						Clipboard.SetText(content);
					}
					catch (Exception e)
					{
						// The error is logged together with the content and not rethrown, so the
						// caller cannot tell a failed copy from a successful one.
						Logger.error("Failed to set clipboard to value " + content, e);
					}
				});
				// The WPF clipboard needs an STA thread, which the caller may not be on; Join then
				// makes add wait for the copy.
				t.SetApartmentState(ApartmentState.STA);
				t.Start();
				t.Join();
			}
			else
			{
				// Any type other than string or url is rejected with this exception.
				throw new LocalAccessDeniedException(string.Format("Unsupported pasteboard type {0}", type));
			}
		}
	}
}
