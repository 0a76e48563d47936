/*
 * Opens the info window for selected files on the WPF UI thread, wiring an InfoController to it
 * with services from the Splat locator, and lets a native window handle supplied through
 * withWindow act as the window's owner.
 */
using org.apache.logging.log4j;
using ch.cyberduck.core;
using ch.iterate.mountainduck.fs;
using ch.iterate.mountainduck.service;
using ch.iterate.mountainduck.windows.Controller;
using ch.iterate.mountainduck.windows.Extensions;
using ch.iterate.mountainduck.windows.Views;
using ch.cyberduck.core.preferences;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading;
using System.Windows;
using java.lang;
using java.util;
using Splat;

namespace ch.iterate.mountainduck.windows.Services
{
	/// <summary>
	/// Browse cloud storage information and allow edit
	/// </summary>
	public class ExplorerInfoService : InfoService, WindowAwareService
	{
		private IntPtr? windowParent = null;

		public void open(ch.cyberduck.core.Controller controller, Filesystem filesystem, List selected, InfoService.Reload callback)
		{
			// Called from another thread, open re-enters itself synchronously on the dispatcher
			// thread, so the caller blocks until the window has been shown.
			if (!System.Threading.Thread.CurrentThread.Equals(System.Windows.Application.Current.Dispatcher.Thread))
			{
				System.Windows.Application.Current.Dispatcher.Invoke(() => this.open(controller, filesystem, selected, callback));
				return;
			}
			var dialog = new InfoWindow();

			var locator = Locator.Current;
			// The null-forgiving operators only silence warnings; a service missing from the
			// locator reaches the controller as null.
			InfoController dataContext = new(
				controller,
				dialog,
				filesystem,
				selected,
				callback,
				locator.GetService<PathContainerService>()!,
				locator.GetService<TaskDialogService>()!,
				locator.GetService<Ch.Cyberduck.Core.Refresh.Services.WpfIconProvider>()!,
				locator.GetService<Preferences>()!
			);

			// The window is shown first and gets its DataContext afterwards, so its bindings
			// resolve only once it is on screen.
			dialog.ShowWithOwner(windowParent);
			dialog.DataContext = dataContext;
		}

		/// <summary>
		/// Accepts a Java Integer or Long handle; any other value, null included, leaves the
		/// previous parent in place.
		/// </summary>
		void WindowAwareService.withWindow(object window)
		{
			if (window is Integer intValue)
			{
				this.windowParent = new IntPtr(intValue.intValue());
			}
			if (window is Long longValue)
			{
				this.windowParent = new IntPtr(longValue.longValue());
			}
		}
	}
}
