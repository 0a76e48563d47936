using System.Collections;
using System.Linq;
using System.Windows;
using ch.cyberduck.core;
using ch.cyberduck.core.preferences;
using ch.iterate.mountainduck.fs;
using ch.iterate.mountainduck.service;
using ch.iterate.mountainduck.windows.Extensions;
using Ch.Cyberduck.Core.Refresh.Services;

namespace ch.iterate.mountainduck.windows.Controller
{
	/// <summary>
	/// Data context of the info window: the name and path of each selected file. It takes what
	/// ExplorerInfoService hands over; the window shows the selection only.
	/// </summary>
	public class InfoController
	{
		public InfoController(ch.cyberduck.core.Controller controller, Window window, Filesystem filesystem,
			java.util.List selected, InfoService.Reload callback, PathContainerService containerService,
			TaskDialogService taskDialogService, WpfIconProvider iconProvider, Preferences preferences)
		{
			Files = selected.AsEnumerable<Path>()
				.Select(file => new { Name = file.getName(), Path = file.getAbsolute() })
				.ToList();
		}

		public IEnumerable Files { get; }
	}
}
