/*
 * Reports used and free space of the drive for a local path through DriveInfo, with used computed
 * as total size minus space available to the current user; 500 GB total with 200 GB available
 * gives 300 GB used.
 */
using ch.iterate.mountainduck.service;
using System;
using System.IO;
using ch.cyberduck.core;
using ch.cyberduck.core.features;
using ch.cyberduck.core.exception;

namespace ch.iterate.mountainduck.windows.Services
{
	public class DiskUsageService : ch.iterate.mountainduck.service.DiskUsageService
	{
		public Quota.Space find(Local l)
		{
			try
			{
				var drive = new DriveInfo(l.getAbsolute());
				long free = drive.AvailableFreeSpace;
				return new Quota.Space(new java.lang.Long(drive.TotalSize - free), new java.lang.Long(free));
			}
			catch (Exception e)
			{
				// Any failure is rethrown as LocalAccessDeniedException carrying the original
				// message.
				throw new LocalAccessDeniedException(e.Message, e);
			}
		}

	}
}
