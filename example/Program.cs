/*
 * Registers one Preferences object with the Splat locator, with the menu icon size taken from the
 * command line. It then prints a folder's used and free bytes, the encodings on offer and three
 * icon sizes. Registration comes before any service is created, so lookups through the locator
 * find it. Exit code 0 means success, 1 that the folder could not be read and 2 a missing
 * argument.
 */
using System;
using ch.cyberduck.core;
using ch.cyberduck.core.exception;
using ch.cyberduck.core.preferences;
using ch.iterate.mountainduck.windows.Services;
using Splat;

namespace Example
{
    /// <summary>
    /// Does the host's part and no more: registers the Preferences that the services read, then
    /// prints a folder's disk usage, the encodings offered and the menu icon sizes.
    /// Usage: Example.exe FOLDER [MENU-ICON-SIZE]
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: Example.exe FOLDER [MENU-ICON-SIZE]");
                return 2;
            }
            var preferences = new Preferences();
            // Without a second argument the size is "16"; any given value is stored as the string
            // it is.
            preferences.setProperty("bookmark.menu.icon.size", args.Length > 1 ? args[1] : "16");
            Locator.CurrentMutable.RegisterConstant(preferences);

            try
            {
                // Only LocalAccessDeniedException is caught here; any other failure ends the
                // program with an exception.
                var space = new DiskUsageService().find(new Local(args[0]));
                Console.WriteLine($"Used: {space.used.longValue()} bytes");
                Console.WriteLine($"Free: {space.available.longValue()} bytes");
            }
            catch (LocalAccessDeniedException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }

            Console.WriteLine("Encodings:");
            foreach (var encoding in new EncodingsProvider().Encodings)
            {
                Console.WriteLine(encoding);
            }

            var sizes = BookmarkMenuIconSizeProvider.Instance;
            Console.WriteLine($"Menu icon size: {sizes.MenuIconSize}");
            Console.WriteLine($"Protocol icon size: {sizes.ProtocolIconSize}");
            Console.WriteLine($"Host menu icon width: {sizes.HostMenuIconWidth}");
            return 0;
        }
    }
}
