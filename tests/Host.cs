using ch.cyberduck.core.preferences;
using Splat;
using Xunit;

// The string tables' locale and the registered Preferences are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The host's part: the Preferences it registers with Splat before it loads the services.</summary>
    internal static class Host
    {
        public static Preferences Preferences { get; } = Register();

        private static Preferences Register()
        {
            var preferences = new Preferences();
            Locator.CurrentMutable.RegisterConstant(preferences);
            return preferences;
        }
    }
}
