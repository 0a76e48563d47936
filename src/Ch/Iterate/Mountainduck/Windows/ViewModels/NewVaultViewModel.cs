using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using ch.cyberduck.core.features;
using ch.iterate.mountainduck.windows.Extensions;

namespace ch.iterate.mountainduck.windows.ViewModels
{
	/// <summary>
	/// Data context of the new vault dialog: the vault's name and passphrase, and the region
	/// chosen when regions are offered.
	/// </summary>
	public class NewVaultViewModel : NotifyBase
	{
		private bool useRegions;
		private Location.Name selectedRegion;

		public string Name { get; set; }

		public string Passphrase { get; set; }

		/// <summary>
		/// The regions that the filesystem offers, as the Java collection it hands out.
		/// </summary>
		public JavaCollectionView<Location.Name> JavaRegions { get; } = new();

		/// <summary>
		/// What the region choice binds to. Reset it after JavaRegions.Source changes.
		/// </summary>
		public JavaCollectionView<Location.Name> Regions => JavaRegions;

		public bool UseRegions
		{
			get => useRegions;
			set
			{
				useRegions = value;
				NotifyAll();
			}
		}

		public Location.Name SelectedRegion
		{
			get => selectedRegion;
			set
			{
				selectedRegion = value;
				NotifyAll();
			}
		}
	}

	/// <summary>
	/// A bindable view of a Java collection. Reset tells the bindings to enumerate Source again.
	/// </summary>
	public class JavaCollectionView<T> : IEnumerable<T>, INotifyCollectionChanged
	{
		public event NotifyCollectionChangedEventHandler CollectionChanged;

		public java.util.Collection Source { get; set; } = java.util.Collections.emptySet();

		public int Count => Source.size();

		public void Reset()
		{
			CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}

		public IEnumerator<T> GetEnumerator() => Source.AsEnumerable<T>().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
