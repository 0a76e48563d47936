using System.Windows;
using System.Windows.Controls;
using ch.iterate.mountainduck.windows.ViewModels;

namespace ch.iterate.mountainduck.windows.Views
{
	/// <summary>
	/// Asks for the name, passphrase and region of a new vault. Its DataContext is a
	/// NewVaultViewModel; Create closes it with the dialog result true.
	/// </summary>
	public partial class CreateVaultWindow : Window
	{
		public CreateVaultWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A PasswordBox does not bind its password, so it is handed to the view model here.
		/// </summary>
		private void OnPasswordChanged(object sender, RoutedEventArgs e)
		{
			((NewVaultViewModel) DataContext).Passphrase = ((PasswordBox) sender).Password;
		}

		private void OnCreate(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}
	}
}
