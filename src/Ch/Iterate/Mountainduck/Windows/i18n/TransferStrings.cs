/*
 * Supplies texts from the Transfer table. Each property looks up its English key on every read and
 * falls back to that key when there is no locale or no translation.
 */
using System;

namespace ch.iterate.mountainduck.windows.i18n {
    public class TransferStrings : Strings {
    	/// <summary>
    	/// Worded differently from RenameExistingFilesWithTimestampAppendedToFilename, so the two
    	/// are separate keys that are translated independently.
    	/// </summary>
    	public static String RenameTransferredFilesWithATimestampAppendedToTheFilename {
    		get {
    			return Localize("Rename transferred files with a timestamp appended to the filename");
    		}
    	} 
    
    	public static String UploadChangedAndMissingFiles {
    		get {
    			return Localize("Upload changed and missing files");
    		}
    	} 
    
    	public static String Connections {
    		get {
    			return Localize("Connections");
    		}
    	} 
    
    	public static String PromptForActionOnEveryFile {
    		get {
    			return Localize("Prompt for action on every file");
    		}
    	} 
    
    	public static String UseBrowserConnection {
    		get {
    			return Localize("Use browser connection");
    		}
    	} 
    
    	public static String DownloadChangedAndMissingFiles {
    		get {
    			return Localize("Download changed and missing files");
    		}
    	} 
    
    	public static String RenameExisting {
    		get {
    			return Localize("Rename existing");
    		}
    	} 
    
    	public static String SkipFilesThatMatchSizeModificationDateOrChecksum {
    		get {
    			return Localize("Skip files that match size, modification date or checksum");
    		}
    	} 
    
    	/// <summary>
    	/// Same key as OpenStrings.URL, but it is resolved in the Transfer table.
    	/// </summary>
    	public static String URL {
    		get {
    			return Localize("URL:");
    		}
    	} 
    
    	public static String Skip {
    		get {
    			return Localize("Skip");
    		}
    	} 
    
    	public static String Move {
    		get {
    			return Localize("Move");
    		}
    	} 
    
    	public static String OpenMultipleConnections {
    		get {
    			return Localize("Open multiple connections");
    		}
    	} 
    
    	public static String OpenSingleConnection {
    		get {
    			return Localize("Open single connection");
    		}
    	} 
    
    	/// <summary>
    	/// The caller fills {0}. With no translation, Localize("{0} Connections", "4") returns "4
    	/// Connections".
    	/// </summary>
    	public static String P1Connections {
    		get {
    			return Localize("{0} Connections");
    		}
    	} 
    
    	public static String OverwriteAllFiles {
    		get {
    			return Localize("Overwrite all files");
    		}
    	} 
    
    	public static String LocalFile {
    		get {
    			return Localize("Local File:");
    		}
    	} 
    
    	public static String Rename {
    		get {
    			return Localize("Rename");
    		}
    	} 
    
    	public static String Resume {
    		get {
    			return Localize("Resume");
    		}
    	} 
    
    	public static String AppendExistingFiles {
    		get {
    			return Localize("Append existing files");
    		}
    	} 
    
    	public static String Overwrite {
    		get {
    			return Localize("Overwrite");
    		}
    	} 
    
    	public static String MoveFilesThatAlreadyExistToTheTrash {
    		get {
    			return Localize("Move files that already exist to the Trash");
    		}
    	} 
    
    	/// <summary>
    	/// A distinct key from RenameTransferredFilesWithATimestampAppendedToTheFilename, even
    	/// though both mention timestamps.
    	/// </summary>
    	public static String RenameExistingFilesWithTimestampAppendedToFilename {
    		get {
    			return Localize("Rename existing files with timestamp appended to filename");
    		}
    	} 
    
    	public static String SkipTransferOfFilesThatAlreadyExist {
    		get {
    			return Localize("Skip transfer of files that already exist");
    		}
    	} 
    
    	public static String Mirror {
    		get {
    			return Localize("Mirror");
    		}
    	} 
    
    	public static String Compare {
    		get {
    			return Localize("Compare");
    		}
    	} 
    
    	public static String DownloadAndUpload {
    		get {
    			return Localize("Download and Upload");
    		}
    	} 
    
    	/// <summary>
    	/// Shares the key "Log" with SupportStrings, looked up here in the Transfer table.
    	/// </summary>
    	public static String Log {
    		get {
    			return Localize("Log");
    		}
    	} 
    
    	public static String UnlimitedBandwidth {
    		get {
    			return Localize("Unlimited Bandwidth");
    		}
    	} 
    
    	public static String Trash {
    		get {
    			return Localize("Trash");
    		}
    	} 
    
    	/// <summary>
    	/// The table name is "Transfer". The ?? fallback returns the key itself when there is no
    	/// translation.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "Transfer") ?? localize;
    	}
    
    /**
     * Replacing placeholders in format with args. E.g, if format contains "{0}", it will be replaced with args[0].
     *
     * @return A copy of format in which the format specification has been replaced with args
     */
    	new public static string Localize(string format, params string[] args) {
    		// Translation happens before formatting, so a translated "{0} Connections" must keep
    		// its {0} slot, or the count disappears from the output.
    		return String.Format(Localize(format), args);
    	}
    
    }
}
