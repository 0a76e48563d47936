// Stand-in for the core program that loads this client layer (a host program, not rebuilt): the
// types of its ch.cyberduck.core packages that the layer is called with or builds. Objects keep
// what they are given and hand it back; Preferences is an in-memory store that the host fills.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ch.cyberduck.core.threading;
using Splat;

namespace ch.cyberduck.core {
    public class Local {
        private readonly string path;

        public Local(string path) {
            this.path = path;
        }

        public string getAbsolute() => path;

        public override string ToString() => path;
    }

    public abstract class AbstractPath {
        public enum Type {
            directory
        }
    }

    /// <summary>A remote path; a path without parent is the root.</summary>
    public class Path : AbstractPath {
        private readonly Path parent;
        private readonly string name;

        /// <summary>
        /// The type set is dropped here, so a stub Path carries no file or directory type, whereas
        /// the core's Path keeps the type it is given and answers type queries from it.
        /// </summary>
        public Path(Path parent, string name, java.util.EnumSet type) {
            this.parent = parent;
            this.name = name;
        }

        public bool isRoot() => parent == null;

        public string getName() => name;

        public string getAbsolute() => isRoot() ? name : $"{parent.getAbsolute().TrimEnd('/')}/{name}";
    }

    public class Host {
    }

    /// <summary>Runs background actions; the host hands it in.</summary>
    public interface Controller {
        void background(BackgroundAction action);
    }

    public class PathContainerService {
    }

    public class DefaultCharsetProvider {
        /// <summary>
        /// Names come from the .NET encoding list, not from Java's charset registry that the core's
        /// provider reads, so the names offered and their spelling can differ.
        /// </summary>
        public string[] availableCharsets() => Encoding.GetEncodings().Select(e => e.Name).ToArray();
    }
}

namespace ch.cyberduck.core.i18n {
    /// <summary>Looks a key up in a string table; the host hands one in.</summary>
    public interface Locale {
        string localize(string key, string table);
    }
}

namespace ch.cyberduck.core.preferences {
    public class Preferences {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public void setProperty(string key, string value) => properties[key] = value;

        public string getProperty(string key) => properties.TryGetValue(key, out var value) ? value : null;

        public bool getBoolean(string key) => Convert.ToBoolean(getProperty(key));

        public int getInteger(string key) => Convert.ToInt32(getProperty(key));
    }

    /// <summary>Preferences of one bookmark; reads through to the host's Preferences.</summary>
    public class HostPreferences {
        /// <summary>
        /// The bookmark is ignored and every key reads the global Preferences, so a bookmark-level
        /// value never shadows the default as it can in the core's HostPreferences.
        /// </summary>
        public HostPreferences(Host host) {
        }

        public string getProperty(string key) => Locator.Current.GetService<Preferences>().getProperty(key);
    }
}

namespace ch.cyberduck.core.features {
    public interface Quota {
        public class Space {
            public readonly java.lang.Long used;
            public readonly java.lang.Long available;

            public Space(java.lang.Long used, java.lang.Long available) {
                this.used = used;
                this.available = available;
            }
        }
    }

    public abstract class Location {
        public static readonly Name unknown = new Name("unknown");

        public abstract java.util.Set getLocations();

        public abstract Name getDefault();

        public class Name {
            private readonly string identifier;

            public Name(string identifier) {
                this.identifier = identifier;
            }

            public string getIdentifier() => identifier;

            public bool equals(object other) => other is Name name && name.identifier == identifier;

            public override string ToString() => identifier;
        }
    }
}

namespace ch.cyberduck.core.exception {
    public class LocalAccessDeniedException : Exception {
        public LocalAccessDeniedException(string message) : base(message) {
        }

        public LocalAccessDeniedException(string message, Exception cause) : base(message, cause) {
        }
    }
}

namespace ch.cyberduck.core.cdn {
    public class Distribution {
        public class Method {
        }
    }

    public interface DistributionConfiguration {
        object getFeature(Type type, Distribution.Method method);
    }
}

namespace ch.cyberduck.core.updater {
    public interface UpdateChecker {
        void check(bool background);

        public interface Handler {
            bool handle(Update update);

            void quit();
        }

        public class Update {
            private readonly string displayVersion;

            public Update(string displayVersion) {
                this.displayVersion = displayVersion;
            }

            public string getDisplayVersionString() => displayVersion;
        }
    }
}

namespace ch.cyberduck.core.threading {
    public interface BackgroundAction {
    }

    public class WorkerBackgroundAction : BackgroundAction {
        public WorkerBackgroundAction(Controller controller, object pool, worker.Worker worker) {
            Controller = controller;
            Pool = pool;
            Worker = worker;
        }

        public Controller Controller { get; }
        public object Pool { get; }
        public worker.Worker Worker { get; }
    }
}

namespace ch.cyberduck.core.vault {
    public class VaultCredentials {
        public VaultCredentials(string passphrase) {
            Passphrase = passphrase;
        }

        public string Passphrase { get; }
        public bool Saved { get; private set; }

        public void setSaved(bool saved) => Saved = saved;
    }

    public class Vault {
        public Vault(Path home, string masterkey, string config, byte[] pepper) {
            Home = home;
            Masterkey = masterkey;
            Config = config;
            Pepper = pepper;
        }

        public Path Home { get; }
        public string Masterkey { get; }
        public string Config { get; }
        public byte[] Pepper { get; }
    }

    public static class VaultFactory {
        public static Vault get(Path home, string masterkey, string config, byte[] pepper) => new Vault(home, masterkey, config, pepper);
    }
}

namespace ch.cyberduck.core.worker {
    public abstract class Worker {
    }
}
