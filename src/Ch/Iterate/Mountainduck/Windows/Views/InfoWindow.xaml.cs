using System.Windows;

namespace ch.iterate.mountainduck.windows.Views
{
	/// <summary>
	/// Shows the selected files. Its DataContext is an InfoController.
	/// </summary>
	public partial class InfoWindow : Window
	{
		public InfoWindow()
		{
			InitializeComponent();
		}
	}
}
