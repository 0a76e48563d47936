/*
 * Supplies texts from the Sync table, looked up on every read, with the English key returned when
 * there is no locale or no translation.
 */
using System;

namespace ch.iterate.mountainduck.windows.i18n {
    public class SyncStrings : Strings {
    	public static String MountLocation {
    		get {
    			return Localize("Mount Location");
    		}
    	} 
    
    	public static String IndexFiles {
    		get {
    			return Localize("Index files");
    		}
    	} 
    
    	public static String Locking {
    		get {
    			return Localize("Locking");
    		}
    	} 
    
    	/// <summary>
    	/// This key has no colon, unlike OpenStrings.ConnectMode ("Connect Mode:"), so the two are
    	/// different keys even apart from their tables.
    	/// </summary>
    	public static String ConnectMode {
    		get {
    			return Localize("Connect Mode");
    		}
    	} 
    
    	public static String LockFilesOnServerWhenEditingPreventEditingWhenLockOwnerFileIsFoundOnServer {
    		get {
    			return Localize("Lock files on server when editing. Prevent editing when lock owner file is found on server.");
    		}
    	} 
    
    	public static String IndexFilesAndStoreMetadataForDisplayWhenServerIsNotReachable {
    		get {
    			return Localize("Index files and store metadata for display when server is not reachable.");
    		}
    	} 
    
    	public static String FilesSelectedToAlwaysKeepOfflineWillNotBeRemovedAutomaticallyFromTheCache {
    		get {
    			return Localize("Files selected to always keep offline will not be removed automatically from the cache.");
    		}
    	} 
    
    	public static String ChooseLocationOnDiskForCachedFiles {
    		get {
    			return Localize("Choose location on disk for cached files.");
    		}
    	} 
    
    	/// <summary>
    	/// Contains no placeholder, so any value shown beside this text is not inserted by
    	/// Localize.
    	/// </summary>
    	public static String PurgeFilesInCacheNotOpenedAfter {
    		get {
    			return Localize("Purge files in cache not opened after");
    		}
    	} 
    
    	/// <summary>
    	/// Likewise has no slot for the size value. Only the label itself is translated.
    	/// </summary>
    	public static String LimitCacheSizeTo {
    		get {
    			return Localize("Limit cache size to");
    		}
    	} 
    
    	public static String EnableBuffering {
    		get {
    			return Localize("Enable buffering");
    		}
    	} 
    
    	public static String Cache {
    		get {
    			return Localize("Cache");
    		}
    	} 
    
    	public static String ChooseLocationOnDiskForMountedVolume {
    		get {
    			return Localize("Choose location on disk for mounted volume.");
    		}
    	} 
    
    	public static String LockFiles {
    		get {
    			return Localize("Lock Files");
    		}
    	} 
    
    	public static String BufferFileContentsInTemporaryLocationForFasterRandomReadAccess {
    		get {
    			return Localize("Buffer file contents in temporary location for faster random read access.");
    		}
    	} 
    
    	new public static string Localize(string localize) {
    		// Passes "Sync" as the table. Because of new, every property above binds to this
    		// overload.
    		return Strings.locale?.localize(localize, "Sync") ?? localize;
    	}
    
    /**
     * Replacing placeholders in format with args. E.g, if format contains "{0}", it will be replaced with args[0].
     *
     * @return A copy of format in which the format specification has been replaced with args
     */
    	new public static string Localize(string format, params string[] args) {
    		// Formats after translating. The keys in this class have no braces, so args only
    		// matter for patterns a caller supplies.
    		return String.Format(Localize(format), args);
    	}
    
    }
}
