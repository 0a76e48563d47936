/*
 * Supplies a fixed application user model ID string to the shared desktop notification service
 * base class.
 */
using Ch.Cyberduck.Core.Notifications;
using System;

namespace ch.iterate.mountainduck.windows.Services
{
	public class DesktopNotificationService : AbstractDesktopNotificationService
	{
		protected override String AumID => "net.dorrelor.gmxcloud.DORRELOR Cloud";
	}
}
