/*
 * Keeps a menu item hidden until the update checker reports an update, then shows it with the new
 * version and an install-and-relaunch prompt; clicking it calls the checker's check with false.
 */
using System.Windows;
using System.Windows.Controls;
using ch.cyberduck.core.updater;
using I18n = ch.iterate.mountainduck.windows.i18n.UpdaterStrings;

#nullable enable

namespace Ch.Iterate.Mountainduck.Windows.Controls {
    internal class UpdaterMenuItem : MenuItem, UpdateChecker.Handler {
        private readonly UpdateChecker updater;

        public UpdaterMenuItem(UpdateChecker updater) {
            this.updater = updater;
            // Stays collapsed until handle receives an update.
            Visibility = Visibility.Collapsed;
            AddHandler(ClickEvent, new RoutedEventHandler(OnClicked));
        }

        public bool handle(UpdateChecker.Update update) {
            // Dispatcher.Invoke runs WithUpdate on the control's UI thread and waits for it, so
            // handle can be called from any thread.
            Dispatcher.Invoke(() => WithUpdate(update));
            return false;
        }

        public void quit() {
        }

        private void WithUpdate(UpdateChecker.Update update) {
            Header = $"{string.Format(I18n.VersionP1IsNowAvailable, update.getDisplayVersionString())}. {I18n.InstallAndRelaunch}…";
            Visibility = Visibility.Visible;
        }

        private void OnClicked(object sender, RoutedEventArgs e) {
            updater.check(false);
        }
    }
}
