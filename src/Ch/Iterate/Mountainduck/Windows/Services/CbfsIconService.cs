/*
 * Implements the icon service interface by keeping the WPF icon provider passed to its
 * constructor, alongside a class logger.
 */
using org.apache.logging.log4j;
using Ch.Cyberduck.Core.Refresh.Services;
using ch.iterate.mountainduck.fs;
using ch.iterate.mountainduck.service;
using Ch.Iterate.Mountainduck.Fs.Cbfs;

namespace ch.iterate.mountainduck.windows.Services
{
	public class CbfsIconService : ICbfsIconService
	{
		private static readonly Logger Log = LogManager.getLogger(typeof(CbfsIconService).FullName);

		private readonly WpfIconProvider iconProvider;

		public CbfsIconService(WpfIconProvider iconProvider)
		{
			this.iconProvider = iconProvider;
		}
	}
}
