using System;

namespace ch.iterate.mountainduck.windows.i18n {
    /// <summary>
    /// Strings in the "Notifications" table.
    /// </summary>
    public class NotificationsStrings : Strings {
    	public static String OpenSystemPreferences {
    		get {
    			return Localize("Open System Preferences");
    		}
    	} 
    
    	public static String Notifications {
    		get {
    			return Localize("Notifications");
    		}
    	} 
    
    	/// <summary>
    	/// Looks up the "Notifications" table and falls back to the key when there is no locale or
    	/// no entry.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "Notifications") ?? localize;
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
