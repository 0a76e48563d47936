using System;

namespace ch.iterate.mountainduck.windows.i18n {
    /// <summary>
    /// Strings in the "Loginitem" table.
    /// </summary>
    public class LoginitemStrings : Strings {
    	public static String OpenAutomaticallyWhenYouLogInAndDisplayAStatusItemWithinTheSystemWideMenuBar {
    		get {
    			return Localize("Open automatically when you log in and display a status item within the system-wide menu bar.");
    		}
    	} 
    
    	public static String LoginItem {
    		get {
    			return Localize("Login Item");
    		}
    	} 
    
    	public static String EnableLoginItem {
    		get {
    			return Localize("Enable Login Item");
    		}
    	} 
    
    	/// <summary>
    	/// Looks up the "Loginitem" table and falls back to the key when there is no locale or no
    	/// entry.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "Loginitem") ?? localize;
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
