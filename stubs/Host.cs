// Stand-in for the core program's own service interfaces (a host program, not rebuilt): the types
// in its ch.iterate.mountainduck, Ch.Cyberduck.Core, Ch.Iterate.Mountainduck.Fs.Cbfs and
// MountainDuck.Core namespaces that this layer implements or is handed.
using System;
using ch.cyberduck.core;
using ch.cyberduck.core.features;
using ch.cyberduck.core.vault;
using ch.cyberduck.core.worker;
using ch.iterate.mountainduck.service;

namespace ch.iterate.mountainduck.fs {
    public interface Filesystem {
        object getFeature(Type type);

        object getPool();

        object getOperations();

        Host getHost();
    }

    public class FilesystemCreateVaultWorker : Worker {
        /// <summary>
        /// This stub only keeps its arguments and has no run step, so building it creates no vault,
        /// whereas the host's worker creates the vault when it runs.
        /// </summary>
        public FilesystemCreateVaultWorker(object operations, string region, VaultCredentials credentials, Vault vault, VaultService.Callback callback) {
            Operations = operations;
            Region = region;
            Credentials = credentials;
            Vault = vault;
            Callback = callback;
        }

        public object Operations { get; }
        public string Region { get; }
        public VaultCredentials Credentials { get; }
        public Vault Vault { get; }
        public VaultService.Callback Callback { get; }
    }
}

namespace ch.iterate.mountainduck.service {
    public interface PasteboardService {
        void add(Type type, string content);

        public enum Type {
            @string,
            url
        }
    }

    public interface DiskUsageService {
        Quota.Space find(Local local);
    }

    public interface InfoService {
        void open(Controller controller, fs.Filesystem filesystem, java.util.List selected, Reload callback);

        public interface Reload {
        }
    }

    public interface VaultService {
        void create(Controller controller, fs.Filesystem fs, Path selected, Callback callback);

        public interface Callback {
        }
    }

    public interface WindowAwareService {
        void withWindow(object window);
    }

    public interface TaskDialogService {
    }
}

namespace ch.iterate.mountainduck.sync.metadata {
    public interface MetadataStorage {
        void close();

        void delete(Local f, Key key);

        java.nio.ByteBuffer get(Local f, Key key);

        void set(Local f, Key key, java.nio.ByteBuffer value);

        public class Key {
            private readonly string name;

            public Key(string name) {
                this.name = name;
            }

            public override string ToString() => name;
        }
    }
}

namespace Ch.Cyberduck.Core.Refresh.Services {
    public class WpfIconProvider {
    }
}

namespace Ch.Cyberduck.Core.Notifications {
    /// <summary>Shows desktop notifications for the application user model ID given.</summary>
    public abstract class AbstractDesktopNotificationService {
        protected abstract String AumID { get; }
    }
}

namespace Ch.Iterate.Mountainduck.Fs.Cbfs {
    public interface ICbfsIconService {
    }
}

namespace MountainDuck.Core.Events {
    public class DriveChangedEventArgs : EventArgs {
        public DriveChangedEventArgs(string drive) {
            Drive = drive;
        }

        public string Drive { get; }
    }
}

namespace MountainDuck.Core.Services.Interfaces {
    public interface IDriveService {
        event EventHandler<Events.DriveChangedEventArgs> DriveRemoved;

        void Filter(char letter, bool filter);
    }
}
