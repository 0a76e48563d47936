/*
 * Menu item whose content comes from its XAML markup, loaded at construction.
 */
using System.Windows.Controls;

namespace Ch.Iterate.Mountainduck.Windows.Controls {
    public partial class SyncQueueMenuItem : MenuItem {
        public SyncQueueMenuItem() {
            InitializeComponent();
        }
    }
}
