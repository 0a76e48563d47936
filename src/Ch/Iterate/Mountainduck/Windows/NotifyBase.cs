using System.ComponentModel;
using ch.cyberduck.core.preferences;
using Splat;

namespace ch.iterate.mountainduck.windows
{
	/// <summary>
	/// Base of the bindable services and view models.
	/// </summary>
	public abstract class NotifyBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The host's preferences, as registered with the service locator.
		/// </summary>
		protected Preferences Preferences => Locator.Current.GetService<Preferences>();

		/// <summary>
		/// An empty property name tells bindings that every property has changed.
		/// </summary>
		protected void NotifyAll()
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
		}
	}
}
