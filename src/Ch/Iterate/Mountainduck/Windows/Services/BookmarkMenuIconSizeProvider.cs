/*
 * Singleton deriving bookmark menu icon sizes from the bookmark.menu.icon.size preference, read
 * anew on each property access; UpdateSizes raises change notifications so bound views re-read
 * every size.
 */
namespace ch.iterate.mountainduck.windows.Services
{
	public class BookmarkMenuIconSizeProvider : NotifyBase
	{
		public static BookmarkMenuIconSizeProvider Instance { get; } = new();

		private BookmarkMenuIconSizeProvider(){ }

		public int MenuIconSize {
			get {
				return Preferences.getInteger("bookmark.menu.icon.size");
			}
		}
		/// <summary>
		/// The three flags are cumulative thresholds: size 64 makes IsSmall, IsMedium and IsLarge
		/// all true, and a size below 16 makes all three false.
		/// </summary>
		public bool IsSmall {
			get {
				return MenuIconSize >= 16;
			}
		}
		public bool IsMedium {
			get {
				return MenuIconSize >= 32;
			}
		}
		public bool IsLarge {
			get {
				return MenuIconSize >= 64;
			}
		}

		/// <summary>
		/// Checks the largest first: 64 or more gives 48, 32 to 63 gives 32, and anything else,
		/// even below 16, gives 16; HostMenuIconWidth maps the same ranges to 40, 24 and 16.
		/// </summary>
		public int ProtocolIconSize {
			get {
				if(IsLarge) {
					return 48;
				}
				if(IsMedium) {
					return 32;
				}
				return 16;
			}
		}
		public int HostMenuIconWidth {
			get {
				if(IsLarge)
				{
					return 40;
				}
				if(IsMedium)
				{
					return 24;
				}
				return 16;
			}
		}

		public void UpdateSizes()
		{
			this.NotifyAll();
		}
	}
}
