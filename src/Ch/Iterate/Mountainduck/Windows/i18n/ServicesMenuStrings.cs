using System;

namespace ch.iterate.mountainduck.windows.i18n {
    /// <summary>
    /// Strings in the "ServicesMenu" table. The slash in "Cyberduck/Upload" is part of the key.
    /// </summary>
    public class ServicesMenuStrings : Strings {
    	public static String UploadFileWithCyberduck {
    		get {
    			return Localize("Upload file with Cyberduck");
    		}
    	} 
    
    	public static String CyberduckUpload {
    		get {
    			return Localize("Cyberduck/Upload");
    		}
    	} 
    
    	/// <summary>
    	/// Looks up the "ServicesMenu" table and falls back to the key when there is no locale or
    	/// no entry.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "ServicesMenu") ?? localize;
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
