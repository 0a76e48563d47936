/*
 * Supplies texts from the Disk table. Each property calls Localize on every read, so its result
 * follows the locale set at that moment, and the English key comes back when there is no locale or
 * no translation.
 */
using System;

namespace ch.iterate.mountainduck.windows.i18n {
    /// <summary>
    /// Both Localize overloads are declared new and hide the base ones, so every property here
    /// resolves against the Disk table.
    /// </summary>
    public class DiskStrings : Strings {
    	public static String FilesystemUnmounted {
    		get {
    			return Localize("Filesystem unmounted");
    		}
    	} 
    
    	public static String SmartSynchronization {
    		get {
    			return Localize("Smart Synchronization");
    		}
    	} 
    
    	public static String UpToDate {
    		get {
    			return Localize("Up to date");
    		}
    	} 
    
    	/// <summary>
    	/// The result still holds the {0} placeholder. Pass the key to the two-argument Localize
    	/// instead: with no translation, Localize("Updated on {0}", "today") gives "Updated on
    	/// today".
    	/// </summary>
    	public static String UpdatedOnP1 {
    		get {
    			return Localize("Updated on {0}");
    		}
    	} 
    
    	public static String Online {
    		get {
    			return Localize("Online");
    		}
    	} 
    
    	public static String DeleteCopyOnDiskAndDownloadFilesOnDemandWhenOpened {
    		get {
    			return Localize("Delete copy on disk and download files on demand when opened.");
    		}
    	} 
    
    	public static String KeepOfflineCopyAndUploadChangesWhenServerIsReachable {
    		get {
    			return Localize("Keep offline copy and upload changes when server is reachable.");
    		}
    	} 
    
    	public static String Offline {
    		get {
    			return Localize("Offline");
    		}
    	} 
    
    	/// <summary>
    	/// The trailing colon belongs to the literal, so "Drive Letter:" and "Drive Letter" are
    	/// different keys.
    	/// </summary>
    	public static String DriveLetter {
    		get {
    			return Localize("Drive Letter:");
    		}
    	} 
    
    	public static String KeepOfflineOnLocalDisk {
    		get {
    			return Localize("Keep Offline on Local Disk");
    		}
    	} 
    
    	public static String ExtendQuota {
    		get {
    			// The key ends in a single ellipsis character, not three dots. The literal is both
    			// the lookup key and the fallback text, so retyping it changes both.
    			return Localize("Extend Quota…");
    		}
    	} 
    
    	/// <summary>
    	/// Renaming the property does not touch the lookup, because only the literal sentence is
    	/// passed as the key.
    	/// </summary>
    	public static String KeepAllOpenedFilesOnYourComputerAndUploadChangesWhenServerIsReachableSelectFilesAndFoldersToKeepAlwaysOfflineInTheFileExplorer {
    		get {
    			return Localize("Keep all opened files on your computer and upload changes when server is reachable. Select files and folders to keep always offline in the file explorer.");
    		}
    	} 
    
    	public static String Options {
    		get {
    			return Localize("Options:");
    		}
    	} 
    
    	public static String SyncError {
    		get {
    			return Localize("Sync Error");
    		}
    	} 
    
    	/// <summary>
    	/// The caller fills {0}. With no translation, Localize("{0} Days", "30") yields "30 Days".
    	/// </summary>
    	public static String P1Days {
    		get {
    			return Localize("{0} Days");
    		}
    	} 
    
    	public static String ResumeSync {
    		get {
    			return Localize("Resume Sync");
    		}
    	} 
    
    	public static String SyncConflict {
    		get {
    			return Localize("Sync Conflict");
    		}
    	} 
    
    	public static String EnableFinderExtension {
    		get {
    			return Localize("Enable Finder Extension");
    		}
    	} 
    
    	public static String OpenSystemPreferences {
    		get {
    			return Localize("Open System Preferences");
    		}
    	} 
    
    	public static String FileAdded {
    		get {
    			return Localize("File Added");
    		}
    	} 
    
    	public static String SyncOptions {
    		get {
    			return Localize("Sync Options");
    		}
    	} 
    
    	public static String UpdatedByYou {
    		get {
    			return Localize("Updated by You");
    		}
    	} 
    
    	public static String KeepNoOfflineCopyAndDownloadFilesOnDemand {
    		get {
    			return Localize("Keep no offline copy and download files on demand.");
    		}
    	} 
    
    	public static String Retry {
    		get {
    			return Localize("Retry");
    		}
    	} 
    
    	public static String RetryFailedSyncOperation {
    		get {
    			return Localize("Retry failed sync operation.");
    		}
    	} 
    
    	public static String Indexing {
    		get {
    			return Localize("Indexing");
    		}
    	} 
    
    	/// <summary>
    	/// Like UpdatedOnP1, this returns the unformatted pattern with {0} still in place.
    	/// </summary>
    	public static String DeletedOnP1 {
    		get {
    			return Localize("Deleted on {0}");
    		}
    	} 
    
    	public static String FileUpdated {
    		get {
    			return Localize("File Updated");
    		}
    	} 
    
    	public static String SaveAllMountedVolumesWhenQuittingAndRestoreTheConnectionsUponRelaunch {
    		get {
    			return Localize("Save all mounted volumes when quitting and restore the connections upon relaunch.");
    		}
    	} 
    
    	public static String DeletedByYou {
    		get {
    			return Localize("Deleted by You");
    		}
    	} 
    
    	public static String SyncPaused {
    		get {
    			return Localize("Sync Paused");
    		}
    	} 
    
    	public static String DeleteOnLocalDisk {
    		get {
    			return Localize("Delete on Local Disk");
    		}
    	} 
    
    	/// <summary>
    	/// Same key as OpenStrings.ReadOnly, but it is looked up in the Disk table, so the two can
    	/// resolve to different translations.
    	/// </summary>
    	public static String ReadOnly {
    		get {
    			return Localize("Read only");
    		}
    	} 
    
    	public static String InSync {
    		get {
    			return Localize("In Sync");
    		}
    	} 
    
    	public static String FileUncached {
    		get {
    			return Localize("File Uncached");
    		}
    	} 
    
    	public static String PauseSync {
    		get {
    			return Localize("Pause Sync");
    		}
    	} 
    
    	public static String FileDeleted {
    		get {
    			return Localize("File Deleted");
    		}
    	} 
    
    	/// <summary>
    	/// There is one {0} slot. Formatting this pattern with no arguments makes String.Format
    	/// throw FormatException.
    	/// </summary>
    	public static String OpenSystemPreferencesToEnableTheP1FinderExtension {
    		get {
    			return Localize("Open System Preferences to enable the {0} Finder Extension.");
    		}
    	} 
    
    	public static String SyncInProgress {
    		get {
    			return Localize("Sync in Progress");
    		}
    	} 
    
    	public static String RecentFiles {
    		get {
    			return Localize("Recent Files");
    		}
    	} 
    
    	public static String FilesystemMounted {
    		get {
    			return Localize("Filesystem mounted");
    		}
    	} 
    
    	public static String Ignored {
    		get {
    			return Localize("Ignored");
    		}
    	} 
    
    	public static String Sync {
    		get {
    			return Localize("Sync");
    		}
    	} 
    
    	/// <summary>
    	/// Passes "Disk" as the table name. The null-conditional and ?? return the English key when
    	/// locale is null or when localize returns null.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "Disk") ?? localize;
    	}
    
    /**
     * Replacing placeholders in format with args. E.g, if format contains "{0}", it will be replaced with args[0].
     *
     * @return A copy of format in which the format specification has been replaced with args
     */
    	new public static string Localize(string format, params string[] args) {
    		// Localizes the pattern first and then formats the translation, so the placeholders
    		// must survive in the translated text. Extra args are ignored, and too few throw
    		// FormatException.
    		return String.Format(Localize(format), args);
    	}
    
    }
}
