using System;

namespace ch.iterate.mountainduck.windows.i18n {
    /// <summary>
    /// Strings in the "Goto" table. Each literal doubles as its lookup key.
    /// </summary>
    public class GotoStrings : Strings {
    	public static String ChangeDirectory {
    		get {
    			return Localize("Change directory");
    		}
    	} 
    
    	public static String GoToFolder {
    		get {
    			return Localize("Go to folder");
    		}
    	} 
    
    	public static String Go {
    		get {
    			return Localize("Go");
    		}
    	} 
    
    	public static String Cancel {
    		get {
    			return Localize("Cancel");
    		}
    	} 
    
    	public static String EnterThePathnameToList {
    		get {
    			return Localize("Enter the pathname to list:");
    		}
    	} 
    
    	/// <summary>
    	/// Looks up the "Goto" table and falls back to the key when there is no locale or no entry.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "Goto") ?? localize;
    	}
    
    /**
     * Replacing placeholders in format with args. E.g, if format contains "{0}", it will be replaced with args[0].
     *
     * @return A copy of format in which the format specification has been replaced with args
     */
    	new public static string Localize(string format, params string[] args) {
    		return String.Format(Localize(format), args);
    	}
    
    }
}
