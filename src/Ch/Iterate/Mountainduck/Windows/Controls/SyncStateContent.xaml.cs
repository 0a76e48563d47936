/*
 * User control whose layout comes from its XAML markup, loaded at construction.
 */
using System.Windows.Controls;

namespace Ch.Iterate.Mountainduck.Windows.Controls {
    public partial class SyncStateContent : UserControl {
        public SyncStateContent() {
            InitializeComponent();
        }
    }
}
