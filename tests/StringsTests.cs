/*
 * Checks that each string table reads its own table from the static Strings.locale, and that with
 * no locale the key itself comes back, formatted with any arguments. TableLocale stands in for the
 * host's locale: it is keyed by table and key, and like Strings it returns the key when there is
 * no entry.
 */
using System.Collections.Generic;
using ch.cyberduck.core.i18n;
using ch.iterate.mountainduck.windows.i18n;
using Xunit;

namespace Tests
{
    /// <summary>The string tables look their keys up through the locale the host hands in.</summary>
    public class StringsTests
    {
        /// <summary>The host's locale: a translation per table and key.</summary>
        private sealed class TableLocale : Locale
        {
            public readonly Dictionary<(string, string), string> Entries = new();

            public string localize(string key, string table) =>
                Entries.TryGetValue((table, key), out var value) ? value : key;
        }

        [Fact]
        public void TableLooksUpItsOwnTable()
        {
            var locale = new TableLocale();
            locale.Entries[("Disk", "Sync")] = "Synchronisieren";
            // This is the same key under another table, so DiskStrings.Sync can only yield the
            // expected text by asking the Disk table.
            locale.Entries[("Sync", "Sync")] = "wrong table";
            locale.Entries[("Updater", "Install and Relaunch")] = "Installieren und neu starten";
            locale.Entries[("Localizable", "Default")] = "Standard";
            Strings.locale = locale;
            try
            {
                Assert.Equal("Synchronisieren", DiskStrings.Sync);
                Assert.Equal("Installieren und neu starten", UpdaterStrings.InstallAndRelaunch);
                Assert.Equal("Standard", LocalizableStrings.Default);
            }
            finally
            {
                // The locale is shared static state, so it is cleared even when an assert fails;
                // otherwise the test without a locale would see translations.
                Strings.locale = null;
            }
        }

        [Fact]
        public void WithoutLocaleTheKeyComesBack()
        {
            Assert.Equal("Version {0} is now available", UpdaterStrings.VersionP1IsNowAvailable);
            // With no locale the key serves as the format, so {0} is replaced by the argument:
            // "Updated on {0}" with "1.1.2026" gives "Updated on 1.1.2026".
            Assert.Equal("Updated on 1.1.2026", DiskStrings.Localize("Updated on {0}", "1.1.2026"));
            Assert.Equal("30 Days", DiskStrings.Localize(DiskStrings.P1Days, "30"));
        }
    }
}
