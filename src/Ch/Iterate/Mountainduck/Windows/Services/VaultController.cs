/*
 * Shows the create-vault dialog on the WPF UI thread, fills its region choices from the
 * filesystem's Location feature, and, once the user confirms, starts a background worker that
 * creates an encrypted vault directory under the selected path. Vault file names and the pepper
 * come from host preferences. The dialog can be owned by a native window handle set through
 * withWindow.
 */
using org.apache.logging.log4j;
using ch.iterate.mountainduck.fs;
using ch.iterate.mountainduck.service;
using ch.iterate.mountainduck.windows.ViewModels;
using ch.iterate.mountainduck.windows.Views;
using ch.cyberduck.core;
using ch.cyberduck.core.exception;
using ch.cyberduck.core.features;
using ch.cyberduck.core.preferences;
using ch.cyberduck.core.threading;
using ch.cyberduck.core.vault;
using ch.cyberduck.core.worker;
using ch.iterate.mountainduck.windows.Extensions;
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using java.lang;

namespace ch.iterate.mountainduck.windows.Services
{
    /// <summary>
    /// Password creation and vault management
    /// </summary>
    public class VaultController : VaultService, WindowAwareService
    {
        private IntPtr? windowParent = null;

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

		/// <summary>
		/// Create a new passphrase container
		/// </summary>
		/// <param name="controller">Background action controller</param>
		/// <param name="fs">Filesystem to create vault in</param>
		/// <param name="selected">Selected container</param>
		/// <param name="callback">Callback for refresh handling</param>
        public void create(ch.cyberduck.core.Controller controller, Filesystem fs, Path selected, VaultService.Callback callback)
        {
            // Called from another thread, create re-enters itself synchronously on the dispatcher
            // thread and the caller waits for it.
            if (!System.Threading.Thread.CurrentThread.Equals(System.Windows.Application.Current.Dispatcher.Thread))
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() => this.create(controller, fs, selected, callback));
                return;
            }
            var window = new CreateVaultWindow();
            var context = (NewVaultViewModel) window.DataContext;

            var location = (Location) fs.getFeature(typeof(Location));
            // Without a Location feature the source is an empty set, which turns region choice
            // off.
            context.JavaRegions.Source = location?.getLocations() ?? java.util.Collections.emptySet();
            // Regions are offered only at the root and only when at least one exists; vaults below
            // the root get none.
            context.UseRegions = context.JavaRegions.Count > 0 && selected.isRoot();
            context.Regions.Reset();
            if (context.UseRegions)
            {
                var defaultRegion = location?.getDefault() ?? Location.unknown;
                // Takes the first region when none is selected yet, then switches to the one equal
                // to the default: regions a, b, c with default b end on b, and an unmatched
                // default leaves a.
                foreach (Location.Name n in context.JavaRegions)
                {
                    if (context.SelectedRegion == null)
                    {
                        context.SelectedRegion = n;
                    }
                    if (defaultRegion.equals(n))
                    {
                        context.SelectedRegion = n;
                    }
                }
            }

            window.ShowWithOwnerDialog(windowParent)
                .ContinueWith(
                    task =>
                    {
                        // The continuation runs only when the dialog task completes normally; a
                        // false or null result, such as a cancelled dialog, creates nothing.
                        if (task.Result != true)
                        {
                            return;
                        }
                        // The vault is a new directory, named by the entered name, directly below
                        // the selected path.
                        Path container = new Path(selected, context.Name,
                            java.util.EnumSet.of(AbstractPath.Type.directory));
                        var credentials = new VaultCredentials(context.Passphrase);
                        // The passphrase is marked not to be saved.
                        credentials.setSaved(false);
                        // A region identifier is passed only when regions were offered; the
                        // masterkey and config file names and the pepper, encoded as UTF-8, are
                        // read from the host's preferences.
                        controller.background(new WorkerBackgroundAction(
                            controller,
                            fs.getPool(),
                            new FilesystemCreateVaultWorker(fs.getOperations(),
                                context.UseRegions ? context.SelectedRegion.getIdentifier() : null,
                                credentials,
                                ch.cyberduck.core.vault.VaultFactory.get(
                                    container,
                                    new HostPreferences(fs.getHost()).getProperty("cryptomator.vault.masterkey.filename"),
                                    new HostPreferences(fs.getHost()).getProperty("cryptomator.vault.config.filename"),
                                    Encoding.UTF8.GetBytes(new HostPreferences(fs.getHost()).getProperty("cryptomator.vault.pepper"))),
                                callback)));
                    },
                    TaskContinuationOptions.OnlyOnRanToCompletion
                );
        }
    }

}
