/*
 * Supplies texts from the Open table, looked up on each property read, with the English key
 * returned when there is no locale or no translation.
 */
using System;

namespace ch.iterate.mountainduck.windows.i18n {
    public class OpenStrings : Strings {
    	public static String ConnectMode {
    		get {
    			return Localize("Connect Mode:");
    		}
    	} 
    
    	public static String Nickname {
    		get {
    			return Localize("Nickname:");
    		}
    	} 
    
    	public static String ClientCertificate {
    		get {
    			return Localize("Client Certificate:");
    		}
    	} 
    
    	public static String Server {
    		get {
    			return Localize("Server:");
    		}
    	} 
    
    	public static String Delete {
    		get {
    			return Localize("Delete");
    		}
    	} 
    
    	/// <summary>
    	/// Same key as DiskStrings.ReadOnly, but it is resolved in the Open table.
    	/// </summary>
    	public static String ReadOnly {
    		get {
    			return Localize("Read only");
    		}
    	} 
    
    	/// <summary>
    	/// LoginStrings has the same key in the Login table, and each class resolves its own copy.
    	/// </summary>
    	public static String AnonymousLogin {
    		get {
    			return Localize("Anonymous Login");
    		}
    	} 
    
    	public static String Timezone {
    		get {
    			return Localize("Timezone:");
    		}
    	} 
    
    	public static String URL {
    		get {
    			return Localize("URL:");
    		}
    	} 
    
    	/// <summary>
    	/// Shares the key "Options:" with DiskStrings, again in a different table.
    	/// </summary>
    	public static String Options {
    		get {
    			return Localize("Options:");
    		}
    	} 
    
    	public static String Encoding {
    		get {
    			return Localize("Encoding:");
    		}
    	} 
    
    	public static String Connect {
    		get {
    			return Localize("Connect");
    		}
    	} 
    
    	public static String Disconnect {
    		get {
    			return Localize("Disconnect");
    		}
    	} 
    
    	public static String Labels {
    		get {
    			return Localize("Labels:");
    		}
    	} 
    
    	public static String SSHPrivateKey {
    		get {
    			return Localize("SSH Private Key:");
    		}
    	} 
    
    	public static String Path {
    		get {
    			return Localize("Path:");
    		}
    	} 
    
    	public static String Port {
    		get {
    			return Localize("Port:");
    		}
    	} 
    
    	public static String EditBookmark {
    		get {
    			return Localize("Edit Bookmark");
    		}
    	} 
    
    	/// <summary>
    	/// Fixes the table to "Open". Because of new, calls inside this class never reach the base
    	/// Localize.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "Open") ?? localize;
    	}
    
    /**
     * Replacing placeholders in format with args. E.g, if format contains "{0}", it will be replaced with args[0].
     *
     * @return A copy of format in which the format specification has been replaced with args
     */
    	new public static string Localize(string format, params string[] args) {
    		// No property in this class contains a placeholder, so args only matter for patterns a
    		// caller passes in directly.
    		return String.Format(Localize(format), args);
    	}
    
    }
}
